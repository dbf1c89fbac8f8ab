/*
 * Paints on the form with the mouse: a button press starts a stroke, moves draw straight onto the
 * form through a short-lived Graphics, and release ends it. The menu picks between two modes that
 * share the pen and mouse fields: a rubber-band line from the press point, or freehand segments
 * joining each pair of successive pointer positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Paint_CS {
	/// <summary>
	/// Сводка для Form1
	/// </summary>
	public class Form1 : System.Windows.Forms.Form {
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mnuSettings;
		private System.Windows.Forms.MenuItem mnuClear;
		private System.Windows.Forms.MenuItem mnuLines;
		private System.Windows.Forms.MenuItem mnuPaint;
		private System.Windows.Forms.MenuItem mnuPens;
		private System.Windows.Forms.MenuItem mnuRedPen;
		private System.Windows.Forms.MenuItem mnuGreenPen;

		/// <summary>
		/// In freehand mode, the last pointer position; each move draws from here to the new point
		/// and then overwrites it.
		/// </summary>
		int  x_md, y_md;
		bool bPaint;

		Graphics g;

		Pen myPen = new Pen (Color.LightBlue);

		/// <summary>
		/// Pen in the background colour, used to paint over the previous rubber-band line.
		/// </summary>
		Pen erasePen;

		Point ptsStart;
		Point ptsPrevious;
		Point ptsCurrent;

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
            components.Dispose();
         }
         base.Dispose( disposing );
		}

		private void InitializeComponent()        {
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mnuSettings = new System.Windows.Forms.MenuItem();
			this.mnuClear = new System.Windows.Forms.MenuItem();
			this.mnuLines = new System.Windows.Forms.MenuItem();
			this.mnuPaint = new System.Windows.Forms.MenuItem();
			this.mnuPens = new System.Windows.Forms.MenuItem();
			this.mnuRedPen = new System.Windows.Forms.MenuItem();
			this.mnuGreenPen = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuSettings,
																						 this.mnuPens});
			// 
			// mnuSettings
			// 
			this.mnuSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuClear,
																						 this.mnuLines,
																						 this.mnuPaint});
			this.mnuSettings.Text = "Настройки";
			// 
			// mnuClear
			// 
			this.mnuClear.Text = "Очистить";
			this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
			// 
			// mnuLines
			// 
			this.mnuLines.Checked = true;
			this.mnuLines.Text = "Линия";
			// 
			// mnuPaint
			// 
			this.mnuPaint.Text = "Карандаш";
			this.mnuPaint.Click += new System.EventHandler(this.mnuPaint_Click);
			// 
			// mnuPens
			// 
			this.mnuPens.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuRedPen,
																					  this.mnuGreenPen});
			this.mnuPens.Text = "Перо";
			// 
			// mnuRedPen
			// 
			this.mnuRedPen.Text = "Красное";
			this.mnuRedPen.Click += new System.EventHandler(this.mnuRedPen_Click);
			// 
			// mnuGreenPen
			// 
			this.mnuGreenPen.Text = "Зеленое";
			this.mnuGreenPen.Click += new System.EventHandler(this.mnuGreenPen_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Юный художник";
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		private System.ComponentModel.IContainer components = null;

		public Form1() {
			//
			// Требуется для поддержки конструктора форм Windows
			//
			InitializeComponent();
			MinimizeBox = false;
		}

		private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			bPaint = true;
			if (mnuLines.Checked) {
				ptsStart.X = e.X;
				ptsStart.Y = e.Y;
				ptsPrevious = ptsStart;
			}
			if (mnuPaint.Checked) {
				x_md = e.X;
				y_md = e.Y;
			}
		}

		private void Form1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			int x, y;

			if (bPaint) {
				if (mnuLines.Checked) {
					ptsCurrent.X = e.X;
					ptsCurrent.Y = e.Y;

					g = CreateGraphics();

					// For example, a press at (10,10) and moves to (50,20) then (60,40): the
					// second move paints (10,10)-(50,20) in background colour, then draws
					// (10,10)-(60,40).
					g.DrawLine(erasePen, ptsStart.X, ptsStart.Y,
						ptsPrevious.X, ptsPrevious.Y);

					g.DrawLine(myPen, ptsStart.X, ptsStart.Y,
						ptsCurrent.X, ptsCurrent.Y);

					ptsPrevious = ptsCurrent;
					g.Dispose();
				}

				if (mnuPaint.Checked) {
					g = CreateGraphics();

					x = e.X;
					y = e.Y;

					g.DrawLine(myPen, x_md, y_md, x, y);

					x_md = x;
					y_md = y;

					g.Dispose();
				}
			}
		}

		private void Form1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			bPaint = false;
		}

		private void mnuClear_Click(object sender, System.EventArgs e) {
			g = CreateGraphics();
			g.Clear(this.BackColor);
			g.Dispose();
		}

		private void Form1_Load(object sender, System.EventArgs e) {
			// Must exist before the first line-mode move, since MouseMove draws with it.
			erasePen = new Pen(this.BackColor);
		}

		private void mnuPaint_Click(object sender, System.EventArgs e) {
			// Both flags flip, and mnuLines starts checked, so exactly one mode stays active.
			mnuPaint.Checked = !mnuPaint.Checked;
			mnuLines.Checked = !mnuLines.Checked;			
		}

		private void mnuGreenPen_Click(object sender, System.EventArgs e) {
			myPen.Color = Color.Green;
		}

		private void mnuRedPen_Click(object sender, System.EventArgs e) {
			myPen.Color = Color.Red;
		}
	}
}
