/*
 * Each test gets a fresh Form1 built before it and disposed after it. The tests read the form's
 * private fields by reflection and raise Click through Control's protected OnClick, so no mouse
 * input is needed. Tiles are the form's PictureBoxes: the menu tile is the one tagged "menu", and
 * each bubble is tagged "row/column". Calls that block, such as showing the context menu and the
 * About box, are ended from inside by a queued callback or a timer, so each test can get past them
 * and check what was shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace wBubblesWrap.Tests
{
    // Drives Form1 as Program starts it, through its tiles' Click events and its menu items.
    [TestFixture]
    public class Form1Tests
    {
        private Form1 form;

        [SetUp]
        public void CreateForm()
        {
            form = new Form1();
        }

        [TearDown]
        public void DisposeForm()
        {
            form.Dispose();
        }

        /// <summary>
        /// Reads a private instance field of Form1 by name. GetField returns null for an unknown
        /// name, so a renamed field shows up as a NullReferenceException rather than a clear
        /// failure.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T) typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(Control c)
        {
            // Invoking the protected OnClick raises the control's Click handlers just as a real
            // click would, even when the form has never been shown.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        private PictureBox[] Tiles()
        {
            return form.Controls.OfType<PictureBox>().ToArray();
        }

        private PictureBox MenuTile()
        {
            // Single throws unless exactly one tile is tagged "menu", so a missing or duplicated
            // menu tile fails here.
            return Tiles().Single(b => (string) b.Tag == "menu");
        }

        private PictureBox[] Bubbles()
        {
            return Tiles().Where(b => (string) b.Tag != "menu").ToArray();
        }

        private MenuItem Item(string text)
        {
            return Field<ContextMenu>("contextMenu1").MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
        }

        [Test]
        public void StartTilesTheFormWithBubblesAndOneMenuTile()
        {
            Assert.AreEqual("wBubbleWrap", form.Text);
            Assert.AreEqual(FormBorderStyle.None, form.FormBorderStyle);
            Assert.AreEqual(new Size(240, 320), form.ClientSize);
            // The 30 PictureBoxes include the menu tile, so bubbles alone number 29.
            Assert.AreEqual(30, Tiles().Length);
            PictureBox menu = MenuTile();
            Assert.AreEqual(new Point(0, 0), menu.Location);
            List<Image> up = Field<List<Image>>("upImageList");
            Assert.IsFalse(up.Contains(menu.Image));
            foreach (PictureBox b in Bubbles())
            {
                string[] rowColumn = ((string) b.Tag).Split('/');
                int row = int.Parse(rowColumn[0]), column = int.Parse(rowColumn[1]);
                // Odd rows shift left by 37 pixels, about half a tile. For example, tag "1/2"
                // gives x = 2*75 - 37 = 113 and y = 75, while "0/0" would be (0, 0), the menu
                // tile's spot.
                Assert.AreEqual(new Point(column * 75 - (row % 2 != 0 ? 37 : 0), row * 75), b.Location, b.Tag.ToString());
                Assert.AreEqual(new Size(75, 75), b.Size);
                Assert.IsTrue(up.Contains(b.Image));
            }
        }

        [Test]
        public void PopPlaysASoundAndStaysPoppedAndSilent()
        {
            SoundPlayer player = Field<SoundPlayer>("player");
            PictureBox bubble = Bubbles()[0];
            Click(bubble);
            Assert.IsTrue(Field<List<Image>>("downImageList").Contains(bubble.Image));
            Assert.IsNotNull(player.Stream);
            Image popped = bubble.Image;
            System.IO.Stream sound = player.Stream;
            // AreSame checks reference identity, so a popped bubble must neither take a new image
            // nor load another sound stream on later clicks.
            for (int i = 0; i < 10; i++)
            {
                Click(bubble);
            }
            Assert.AreSame(popped, bubble.Image);
            Assert.AreSame(sound, player.Stream);
        }

        [Test]
        public void MenuTileOpensTheContextMenu()
        {
            ContextMenu menu = Field<ContextMenu>("contextMenu1");
            Control shownOn = null;
            // Show tracks the menu until it is dismissed: the popup queues Mono's internal Hide.
            menu.Popup += delegate
            {
                shownOn = menu.SourceControl;
                // BeginInvoke runs the hide only after Show has entered its tracking loop, so Show
                // returns instead of waiting forever.
                form.BeginInvoke((MethodInvoker) delegate { typeof(ContextMenu).GetMethod("Hide", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, null); });
            };
            form.Show();
            Click(MenuTile());
            // The menu is shown with the form as its source control, not the menu tile that was
            // clicked.
            Assert.AreSame(form, shownOn);
            CollectionAssert.AreEqual(new[] { "Reset Bubbles", "-", "About", "Exit" }, menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray());
        }

        [Test]
        public void ResetUnpopsEveryBubbleButTheMenuTile()
        {
            PictureBox menu = MenuTile();
            Image menuImage = menu.Image;
            foreach (PictureBox b in Bubbles())
            {
                Click(b);
            }
            Item("Reset Bubbles").PerformClick();
            Assert.AreSame(menuImage, menu.Image);
            List<Image> up = Field<List<Image>>("upImageList");
            List<Image> down = Field<List<Image>>("downImageList");
            foreach (PictureBox b in Bubbles())
            {
                Assert.IsTrue(up.Contains(b.Image), b.Tag.ToString());
                Click(b);
                Assert.IsTrue(down.Contains(b.Image), b.Tag.ToString());
            }
        }

        [Test]
        public void AboutShowsTheVersionAndAuthor()
        {
            string title = null, text = null;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                // The forms are copied with ToArray first because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                {
                    title = f.Text;
                    // Mono's message box keeps its text in this field.
                    text = (string) f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.Close();
                }
            };
            timer.Start();
            Item("About").PerformClick();
            // PerformClick returns only after the timer has closed the message box, so the timer
            // can be disposed here.
            timer.Dispose();
            Assert.AreEqual("About", title);
            Assert.AreEqual("wBubbleWrap v 1.1\nAuthor: DalroRel", text);
        }

        [Test]
        public void ExitClosesTheForm()
        {
            form.Show();
            Item("Exit").PerformClick();
            // Because the form was shown, its Exit handler leaves it disposed.
            Assert.IsTrue(form.IsDisposed);
        }
    }
}
