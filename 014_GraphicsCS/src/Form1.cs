using System;
using System.Drawing;
using System.Windows.Forms;

namespace Graphics_CS
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		#region Windows Form Code
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.MinimizeBox = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();

			this.SuspendLayout();
			this.mainMenu1.MenuItems.Add(this.menuItemExit);
			this.mainMenu1.MenuItems.Add(this.menuItemSave);
			this.menuItemExit.Text = "Выход";
			this.menuItemSave.Text = "Сохранить...";

			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Основы графики";

			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form1_Paint);
			this.ResumeLayout(false);
		}
		#endregion

		#region Windows Code

		// required designer variable
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemSave;

		#endregion
        #region DrawingGraphics

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            #region Drawing Lines & Figures
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Blue); //creation of Pen with modes of stroke
            Pen pen2 = new Pen(Color.Red, 5);
            g.DrawLine(pen, 10, 10, 230, 10);//printing a line
            g.DrawLine(pen2, 10, 20, 230, 20);//printing a line in line
            SolidBrush brush = new SolidBrush(Color.Green);
            g.FillEllipse(brush, 10, 30, 30, 30);//drawing a ellipse with current parameters of bruh
            // The same brush is recoloured and reused, so each fill takes the colour set just
            // before it; the text below is drawn in violet for the same reason.
            brush.Color = Color.Yellow;
            g.FillRectangle(brush, 50, 30, 50, 25);//drawing a rectangle with current parameters of bruh
            #endregion
            #region Drawing bitmap
            // The bitmap is read from a fixed device path on every repaint; the call fails if the
            // file is absent.
            Image image = new Bitmap("\\Windows\\msn.bmp");
            TextureBrush brush2 = new TextureBrush(image);
            
            // The texture tiles the picture across a 120 by 120 circle whose top-left corner is at
            // (10, 60).
            g.FillEllipse(brush2, 10, 60, 120, 120);
            #endregion
            #region Color methods
            Color c1 = Color.Red;
            // Building red from components (255, 0, 0) matches Color.Red, so the two lines below
            // should look identical.
            Color c2 = Color.FromArgb(255, 0, 0);
            Pen p1 = new Pen(c1);
            Pen p2 = new Pen(c2);
            g.DrawLine(p1, 10, 190, 100, 190);
            g.DrawLine(p2, 10, 195, 100, 195);
            #endregion
            #region Font methods
            Font font = new Font("Tahoma", 9, FontStyle.Italic);
            brush.Color = Color.Violet;
            g.DrawString("Мобильное устройство", font,brush, 14, 200);
            #endregion
            #region Path drawing methods
            // The first point is repeated at the end. The result is a diamond centred on (150,
            // 100), 100 pixels wide and tall.
            Point[] points = 
            {
                new Point(150,50),
                new Point(200,100),
                new Point(150,150),
                new Point(100,100),
                new Point(150,50)
            };

            g.DrawPolygon(pen, points);
            #endregion
            #region Drawing an image and part of an image <-- interesting stuff
            // This is drawn after the first two lines, so the picture paints over them where they
            // overlap.
            g.DrawImage(image, 10, 10);
            Bitmap banner = new Bitmap("\\windows\\banner.gif");
            Rectangle srcRect = new Rectangle(1, 1, 150, 25); //rectangle from which we will take
            // Only the 150 by 25 region starting at (1, 1) is copied, so it covers x 20 to 170 and
            // y 220 to 245.
            g.DrawImage(banner, 20, 220, srcRect, GraphicsUnit.Pixel); //putting what we have taken
            #endregion
            
            // The Graphics stays the paint event's; what was made here is released.
            foreach (IDisposable made in new IDisposable[] { pen, pen2, brush, image, brush2, p1, p2, font, banner })
                made.Dispose();
        }
        #endregion

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            Bitmap bm = new Bitmap("\\Windows\\msn.bmp");
            // The system picture is re-encoded as JPEG at a fixed path.
            bm.Save("\\My documents\\msn.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            bm.Dispose();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
	}
}
