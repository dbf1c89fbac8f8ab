namespace DeviceApplication1
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Implement an example that shows how to use scroll bars.
    /// </summary>
    public class Form1 : Form    
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Label lblScroll;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.MinimizeBox = false;
        }

        /// <summary>
        /// Handler for ValueChanged event fired from vertical scrollbar.
        /// This code captures the current value of scrollbar and updates label.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">EventArgs object.</param>
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            // Fires on every change, from the user or from code, so the label always matches the
            // bar.
            lblScroll.Text = vScrollBar1.Value.ToString();
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // The handler is attached only after Value is set to 50, so that first value never
            // reaches the label. This fills it when the window opens.
            lblScroll.Text = this.vScrollBar1.Value.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in InitializeComponent creates components, so it stays null here and the
            // check skips disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Always call the base so the form and its controls release their own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.lblScroll = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // vScrollBar1
            //
            this.vScrollBar1.Location = new System.Drawing.Point(0, 70);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(13, 198);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Value = 50;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // lblScroll
            // 
            this.lblScroll.BackColor = System.Drawing.SystemColors.Info;
            this.lblScroll.Location = new System.Drawing.Point(0, 16);
            this.lblScroll.Name = "lblScroll";
            this.lblScroll.Size = new System.Drawing.Size(237, 43);
            // 
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblScroll);
            this.Controls.Add(this.vScrollBar1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "ScrollBar";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
