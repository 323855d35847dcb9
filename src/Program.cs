using System;
using System.Windows.Forms;

namespace wBubblesWrap
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs until the form closes, which the Exit menu item does.
            Application.Run(new Form1());
        }
    }
}
