/*
 * Shows a vertical and a horizontal track bar that mirror each other: moving either one copies its
 * value into the other through their ValueChanged handlers.
 */
using System;
using System.Windows.Forms;

namespace TrackBar_CS
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MinimizeBox = false;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.trackVert = new System.Windows.Forms.TrackBar();
            this.trackHoriz = new System.Windows.Forms.TrackBar();
            this.SuspendLayout();
            // 
            // trackVert
            // 
            this.trackVert.Location = new System.Drawing.Point(12, 14);
            this.trackVert.Name = "trackVert";
            this.trackVert.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackVert.Size = new System.Drawing.Size(39, 226);
            this.trackVert.TabIndex = 0;
            this.trackVert.ValueChanged += new System.EventHandler(this.trackVert_ValueChanged);
            // 
            // trackHoriz
            // 
            this.trackHoriz.Location = new System.Drawing.Point(57, 14);
            this.trackHoriz.Name = "trackHoriz";
            this.trackHoriz.Size = new System.Drawing.Size(180, 56);
            this.trackHoriz.TabIndex = 1;
            this.trackHoriz.ValueChanged += new System.EventHandler(this.trackHoriz_ValueChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.trackHoriz);
            this.Controls.Add(this.trackVert);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "TrackBar";
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TrackBar trackVert;
        private System.Windows.Forms.TrackBar trackHoriz;

        private void trackVert_ValueChanged(object sender, EventArgs e)
        {
            // Both bars keep the default 0 to 10 range, so the copied value always fits, and the
            // echoed assignment raises no second event because the values already match.
            trackHoriz.Value = trackVert.Value;
        }

        private void trackHoriz_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the vertical handler, so either bar can lead.
            trackVert.Value = trackHoriz.Value;
        }
    }
}
