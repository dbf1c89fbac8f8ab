namespace CreateShortcut_CS {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button butCreateShortcut;
        private System.Windows.Forms.Button butGetShortcutPath;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butCreateShortcut = new System.Windows.Forms.Button();
            this.butGetShortcutPath = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butCreateShortcut
            // 
            this.butCreateShortcut.Location = new System.Drawing.Point(31, 26);
            this.butCreateShortcut.Name = "butCreateShortcut";
            this.butCreateShortcut.Size = new System.Drawing.Size(174, 38);
            this.butCreateShortcut.TabIndex = 0;
            this.butCreateShortcut.Text = "Создать ярлык";
            this.butCreateShortcut.Click += new System.EventHandler(this.butCreateShortcut_Click);
            // 
            // butGetShortcutPath
            // 
            this.butGetShortcutPath.Location = new System.Drawing.Point(32, 93);
            this.butGetShortcutPath.Name = "butGetShortcutPath";
            this.butGetShortcutPath.Size = new System.Drawing.Size(173, 36);
            this.butGetShortcutPath.TabIndex = 1;
            this.butGetShortcutPath.Text = "Путь к приложению";
            this.butGetShortcutPath.Click += new System.EventHandler(this.butGetShortcutPath_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butGetShortcutPath);
            this.Controls.Add(this.butCreateShortcut);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Создание ярлыков";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
