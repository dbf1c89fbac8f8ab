namespace SendSMS_CS
{
	partial class Form1
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button butSendSMS;
		private System.Windows.Forms.Button butSendSMS2;
		private System.ComponentModel.IContainer components = null;
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butSendSMS = new System.Windows.Forms.Button();
            this.butSendSMS2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butSendSMS
            // 
            this.butSendSMS.Location = new System.Drawing.Point(53, 52);
            this.butSendSMS.Name = "butSendSMS";
            this.butSendSMS.Size = new System.Drawing.Size(140, 32);
            this.butSendSMS.TabIndex = 0;
            this.butSendSMS.Text = "Послать SMS";
            this.butSendSMS.Click += new System.EventHandler(this.butSendSMS_Click);
            // 
            // butSendSMS2
            // 
            this.butSendSMS2.Location = new System.Drawing.Point(53, 136);
            this.butSendSMS2.Name = "butSendSMS2";
            this.butSendSMS2.Size = new System.Drawing.Size(140, 34);
            this.butSendSMS2.TabIndex = 1;
            this.butSendSMS2.Text = "Послать SMS-2";
            this.butSendSMS2.Click += new System.EventHandler(this.butSendSMS2_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butSendSMS2);
            this.Controls.Add(this.butSendSMS);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "SMS";
            this.ResumeLayout(false);
		}
		#endregion
	}
}
