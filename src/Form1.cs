/*
 * A full-screen bubble-wrap toy that fills the form with a staggered grid of picture tiles, each
 * showing a random unpopped image. Clicking a tile plays one of nine sound byte arrays, swaps in a
 * random popped image and unhooks the tile's click handler, so each bubble pops once. The
 * constructor must call InitializeComponent before the loaders, because LoadImages reads the
 * ImageLists it fills and LoadBubbles draws from the lists LoadImages builds. The first tile
 * created opens the context menu instead. That menu's Reset item restores every other tile, and
 * its Exit item closes the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Imaging;

namespace wBubblesWrap
{
	public class Form1 : System.Windows.Forms.Form
	{
	        private IContainer components;
	        private ImageList upImages;
	        private ImageList downImages;
	        private ContextMenu contextMenu1;
	        private MenuItem miExit;
	        private MenuItem miAbout;
	        private MenuItem miReset;
	        private MenuItem miSeparator;
	
	        private List<Byte[]> sounds;
	        private List<Image> upImageList;
	        private List<Image> downImageList;
	        private SoundPlayer player;
	        /// <summary>
	        /// Every tile and every resized image uses this size, and LoadBubbles also uses it as
	        /// the grid spacing.
	        /// </summary>
	        private Size ImgSize = new Size(75, 75);
	        private Size BgSize = new Size(100, 100);
	        private Random rnd = new Random();
	        /// <summary>
	        /// These offsets are added to every tile position in LoadBubbles.
	        /// </summary>
	        private int startx;
	        private int starty;
	        
	        private ImageAttributes imgAttr = new ImageAttributes();
	

		public Form1()
		{
	            InitializeComponent();
	            loadAudio();
	            LoadImages();
	            LoadBubbles();
		}
		
		void LoadImages()
		{
	            upImageList = new List<Image>();
	            downImageList = new List<Image>();
	            foreach(Image img in upImages.Images)
	            {
	                upImageList.Add(ResizeImage(img, ImgSize));
	            }
	            foreach(Image img in downImages.Images)
	            {
	                downImageList.Add(ResizeImage(img, ImgSize));
	            }
		}

	        /// <summary>
	        /// The whole source is stretched onto a new bitmap of the requested size, without
	        /// keeping its aspect ratio.
	        /// </summary>
	        private Image ResizeImage(Image orig, Size size)
	        {      	
			Image imgDest = new Bitmap(size.Width, size.Height);
	                Graphics g = Graphics.FromImage(imgDest);
	                Rectangle destRect = new Rectangle(0,0,size.Width, size.Height);
	                g.DrawImage(orig, destRect, 0, 0, orig.Width, orig.Height, GraphicsUnit.Pixel, imgAttr);
	                g.Dispose();
	                return imgDest;
	        }


		void loadAudio()
		{
	            player = new SoundPlayer();
	            sounds = new List<Byte[]>();  
	            sounds.Add(Audio.Sound_1);
	            sounds.Add(Audio.Sound_2);
	            sounds.Add(Audio.Sound_3);
	            sounds.Add(Audio.Sound_4);
	            sounds.Add(Audio.Sound_5);
	            sounds.Add(Audio.Sound_6);
	            sounds.Add(Audio.Sound_7);
	            sounds.Add(Audio.Sound_8);
	            sounds.Add(Audio.Sound_9);
		}
		
	        void LoadBubbles()
	        {
	            bool isMenu = true;
	            double width = ImgSize.Width;
	            double height = ImgSize.Height;
	
	
	            // For a form 240 wide, 240 / 75 = 3.2 rounds to 3, plus 1 gives 4. The inclusive
	            // loop then makes five columns (0 to 4), so the grid runs past the right edge
	            // instead of leaving a gap.
	            int i_max = (int) Math.Round(this.Width / width) + 1;
	            int j_max = (int) Math.Round(this.Height / height) + 1;
	
	            for (int i = 0; i <= i_max; i++)
	            {
	                for (int j = 0; j <= j_max; j++)
	                {
	                    PictureBox b = new PictureBox();
	                    int x = (int) (i * width + startx);
	                    // Odd rows shift left by half a tile (37 px) to stagger the bubbles. In
	                    // those rows the first column starts at -37 when startx is 0.
	                    if (j % 2 != 0)
	                    {
	                        x -= (int) (width / 2);
	                    }
	                    int y = (int) (j * height + starty);
	                        
	                    // isMenu is cleared after the first pass, so only the tile at i = 0, j = 0
	                    // becomes the menu button.
	                    if (isMenu)
	                    {
	                        b.Click += new EventHandler(MenuClick);
	                        b.Tag = "menu";
	                        b.Image = ResizeImage(Audio.Menu, ImgSize);
	                        isMenu = false;
	                    } else 
	                    {                    
	                        // Tiles share these bitmaps.
	                        b.Image = upImageList[rnd.Next(upImageList.Count)];
	                        b.Click += new EventHandler(Bubble_Click);
	                        // Bubble tiles are tagged "row/column". miReset_Click relies on the
	                        // "menu" tag instead to skip the menu tile.
	                        b.Tag = j.ToString() + "/" + i.ToString();
	                                        
	                    }
	                    b.Location = new System.Drawing.Point(x, y);
	                    b.Size = ImgSize;	                        
	                    b.BackColor = Color.Transparent;
	                    this.Controls.Add(b);
	                }
	            }
	        }
	
	        void MenuClick(Object sender, EventArgs e)
	        {
		        contextMenu1.Show(this, new Point(10, 10));
	        }
	

	        void Bubble_Click(Object sender, EventArgs e)
	        {
	            // Any exception is discarded. If it happens before the image swap, such as a
	            // failed playback or a sender that is not a PictureBox, the tile stays unpopped.
	            try
	            {
	                PictureBox b = sender as PictureBox;
	
	                player.Stream = new MemoryStream(sounds[rnd.Next(sounds.Count)]);
	                player.Play();	
	                
	                
	                b.Image = downImageList[rnd.Next(downImageList.Count)];            
	                // With its handler removed, a popped tile ignores further clicks until Reset
	                // hooks it again.
	                b.Click -= Bubble_Click;
	            }
	            catch
	            {
	            }
	        }
	       
	
	        void miExit_Click(System.Object sender, System.EventArgs e)
	        {
		       this.Close();
	        }

	        void miAbout_Click(System.Object sender, System.EventArgs e)
	        {
	                MessageBox.Show("wBubbleWrap v 1.1\nAuthor: DalroRel", "About");
	        }
	
	        void miReset_Click(System.Object sender, System.EventArgs e)
	        {
	            foreach(Control c in this.Controls)
	            {
	                PictureBox b = c as PictureBox;
	                if (b != null)
	                {
	                    // The handler is removed before it is added, so each tile ends with
	                    // exactly one handler whether or not it was popped. Adding it alone would
	                    // give unpopped tiles two handlers, and one click would run Bubble_Click
	                    // twice.
	                    if (b.Tag == null || b.Tag.ToString() != "menu")
	                    {   
	                        b.Image = upImageList[rnd.Next(upImageList.Count)];
	                        b.Click -= Bubble_Click;
	                        b.Click += new EventHandler(Bubble_Click);                
	                    } 
	                }
	            }
	        }
	
	        protected override void Dispose(bool disposing)
	        {
	            if (disposing && (components != null))
	            {
	                components.Dispose();
	            }
	            base.Dispose(disposing);
	        }
	        private void InitializeComponent()
	        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
		        this.upImages = new System.Windows.Forms.ImageList();
		        this.downImages = new System.Windows.Forms.ImageList();
		        this.contextMenu1 = new System.Windows.Forms.ContextMenu();
		        this.miReset = new System.Windows.Forms.MenuItem();
		        this.miSeparator = new System.Windows.Forms.MenuItem();
		        this.miAbout = new System.Windows.Forms.MenuItem();
		        this.miExit = new System.Windows.Forms.MenuItem();
		        this.SuspendLayout();
		        //
		        // upImages
		        //
		        this.upImages.Images.Clear();
		        this.upImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
		        this.upImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
		        this.upImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
		        this.upImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
		        this.upImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
		        this.upImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
		        //
		        // downImages
		        //
		        this.downImages.Images.Clear();
		        this.downImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
		        this.downImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
		        this.downImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
		        this.downImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
		        this.downImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
		        this.downImages.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
		        //
		        // contextMenu1
		        //
		        this.contextMenu1.MenuItems.Add(this.miReset);
		        this.contextMenu1.MenuItems.Add(this.miSeparator);
		        this.contextMenu1.MenuItems.Add(this.miAbout);
		        this.contextMenu1.MenuItems.Add(this.miExit);
		        //
		        // miReset
		        //
		        this.miReset.Text = "Reset Bubbles";
		        this.miReset.Click += new System.EventHandler(this.miReset_Click);
		        //
		        // miSeparator
		        //
		        this.miSeparator.Text = "-";
		        //
		        // miAbout
		        //
		        this.miAbout.Text = "About";
		        this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
		        //
		        // miExit
		        //
		        this.miExit.Text = "Exit";
		        this.miExit.Click += new System.EventHandler(this.miExit_Click);
		        //
		        // Form1
		        //
		        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		        this.ClientSize = new System.Drawing.Size(240, 320);
		        this.ControlBox = false;
		        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		        this.Location = new System.Drawing.Point(0, 0);
		        this.MinimizeBox = false;
		        this.Name = "Form1";
		        this.Text = "wBubbleWrap";
		        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
	            this.ResumeLayout(false);
	        }
	}
}
