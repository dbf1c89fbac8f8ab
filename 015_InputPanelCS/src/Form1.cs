/*
 * Shows the Windows CE input panel while either text box has focus and hides it otherwise. The
 * focus handlers only toggle inputPanel1.Enabled, and the panel's EnabledChanged event then moves
 * txtJump so it stays above the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace InputPanel_CS
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.TextBox txtTest;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox txtJump;
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			InitializeComponent();
			MinimizeBox=false; //remove minimize box from titlebar
		}
		private void txtTest_GotFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled=true; //show inputpanel
		}
		private void txtTest_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled=false; //hide inputpanel
		}
		private void inputPanel1_EnabledChanged(object sender, System.EventArgs e)
		{
			// The panel's Bounds height is read when the event fires, so a panel 80 pixels tall
			// puts txtJump at 120. The fixed 200 matches txtJump's Location in
			// InitializeComponent, so both must change together.
			if (inputPanel1.Enabled) 
                txtJump.Top=200 - inputPanel1.Bounds.Height; //move txtJump above the inputpanel
            else 
                txtJump.Top=200;
				
		}
		private void txtJump_GotFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled=true;//show inputpanel
		}
		private void txtJump_LostFocus(object sender, System.EventArgs e)
		{
			inputPanel1.Enabled=false;//hide inputpanel
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.txtTest = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtJump = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // inputPanel1
            // 
            this.inputPanel1.EnabledChanged += new System.EventHandler(this.inputPanel1_EnabledChanged);
            // 
            // txtTest
            // 
            this.txtTest.Location = new System.Drawing.Point(18, 15);
            this.txtTest.Name = "txtTest";
            this.txtTest.Size = new System.Drawing.Size(209, 25);
            this.txtTest.TabIndex = 1;
            this.txtTest.LostFocus += new System.EventHandler(this.txtTest_LostFocus);
            this.txtTest.GotFocus += new System.EventHandler(this.txtTest_GotFocus);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(18, 46);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(209, 28);
            this.button1.TabIndex = 0;
            this.button1.Text = "Просто кнопка";
            // 
            // txtJump
            // 
            this.txtJump.Location = new System.Drawing.Point(18, 200);
            this.txtJump.Name = "txtJump";
            this.txtJump.Size = new System.Drawing.Size(209, 25);
            this.txtJump.TabIndex = 2;
            this.txtJump.Text = "Прыг-скок";
            this.txtJump.LostFocus += new System.EventHandler(this.txtJump_LostFocus);
            this.txtJump.GotFocus += new System.EventHandler(this.txtJump_GotFocus);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtJump);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtTest);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "InputPanel";
            this.ResumeLayout(false);

		}
	}
}
