namespace GetLineCount_CS
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button butGetNumber;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.StatusBar sbInfo;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butGetNumber = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.sbInfo = new System.Windows.Forms.StatusBar();
            this.SuspendLayout();
            // 
            // butGetNumber
            // 
            this.butGetNumber.Location = new System.Drawing.Point(67, 185);
            this.butGetNumber.Name = "butGetNumber";
            this.butGetNumber.Size = new System.Drawing.Size(72, 20);
            this.butGetNumber.TabIndex = 0;
            this.butGetNumber.Text = "button1";
            this.butGetNumber.Click += new System.EventHandler(this.butGetNumber_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(19, 18);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(195, 144);
            this.textBox1.TabIndex = 1;
            // 
            // sbInfo
            // 
            this.sbInfo.Location = new System.Drawing.Point(0, 242);
            this.sbInfo.Name = "sbInfo";
            this.sbInfo.Size = new System.Drawing.Size(240, 26);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.sbInfo);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.butGetNumber);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
