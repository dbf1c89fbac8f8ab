namespace Taskbar_CS
{
    partial class Form1
    {
        private System.Windows.Forms.Button butHideTaskbar;
        private System.Windows.Forms.Button butShowTaskbar;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button butDisableTaskbar;
        private System.Windows.Forms.Button butEnableTaskbar;

        private System.ComponentModel.IContainer components = null;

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
            this.butHideTaskbar = new System.Windows.Forms.Button();
            this.butShowTaskbar = new System.Windows.Forms.Button();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butDisableTaskbar = new System.Windows.Forms.Button();
            this.butEnableTaskbar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butHideTaskbar
            // 
            this.butHideTaskbar.Location = new System.Drawing.Point(3, 20);
            this.butHideTaskbar.Name = "butHideTaskbar";
            this.butHideTaskbar.Size = new System.Drawing.Size(234, 35);
            this.butHideTaskbar.TabIndex = 0;
            this.butHideTaskbar.Text = "Скрыть панель задач";
            this.butHideTaskbar.Click += new System.EventHandler(this.butHideTaskbar_Click);
            // 
            // butShowTaskbar
            // 
            this.butShowTaskbar.Location = new System.Drawing.Point(3, 61);
            this.butShowTaskbar.Name = "butShowTaskbar";
            this.butShowTaskbar.Size = new System.Drawing.Size(234, 30);
            this.butShowTaskbar.TabIndex = 1;
            this.butShowTaskbar.Text = "Показать панель задач";
            this.butShowTaskbar.Click += new System.EventHandler(this.butShowTaskbar_Click);
            // 
            // butDisableTaskbar
            // 
            this.butDisableTaskbar.Location = new System.Drawing.Point(3, 97);
            this.butDisableTaskbar.Name = "butDisableTaskbar";
            this.butDisableTaskbar.Size = new System.Drawing.Size(234, 35);
            this.butDisableTaskbar.TabIndex = 2;
            this.butDisableTaskbar.Text = "Заблокировать";
            this.butDisableTaskbar.Click += new System.EventHandler(this.butDisableTaskbar_Click);
            // 
            // butEnableTaskbar
            // 
            this.butEnableTaskbar.Location = new System.Drawing.Point(3, 138);
            this.butEnableTaskbar.Name = "butEnableTaskbar";
            this.butEnableTaskbar.Size = new System.Drawing.Size(233, 35);
            this.butEnableTaskbar.TabIndex = 3;
            this.butEnableTaskbar.Text = "Разблокировать";
            this.butEnableTaskbar.Click += new System.EventHandler(this.butEnableTaskbar_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butEnableTaskbar);
            this.Controls.Add(this.butDisableTaskbar);
            this.Controls.Add(this.butShowTaskbar);
            this.Controls.Add(this.butHideTaskbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Панель задач";
            this.ResumeLayout(false);

        }
    }
}
