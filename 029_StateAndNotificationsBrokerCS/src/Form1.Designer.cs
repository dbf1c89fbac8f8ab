namespace StateAndNotificationsBroker_CS
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.ListBox lstInfo;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuMain;
        private System.Windows.Forms.MenuItem menuItemInfo;
        private System.Windows.Forms.MenuItem menuItemEmailOwner;
        private System.Windows.Forms.MenuItem menuItemBattery;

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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuMain = new System.Windows.Forms.MenuItem();
            this.menuItemInfo = new System.Windows.Forms.MenuItem();
            this.menuItemEmailOwner = new System.Windows.Forms.MenuItem();
            this.menuItemBattery = new System.Windows.Forms.MenuItem();
            this.lstInfo = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemExit);
            this.mainMenu1.MenuItems.Add(this.menuMain);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "Выход";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuMain
            // 
            this.menuMain.MenuItems.Add(this.menuItemInfo);
            this.menuMain.MenuItems.Add(this.menuItemEmailOwner);
            this.menuMain.MenuItems.Add(this.menuItemBattery);
            this.menuMain.Text = "Меню";
            // 
            // menuItemInfo
            // 
            this.menuItemInfo.Text = "Дополнительная информация";
            this.menuItemInfo.Click += new System.EventHandler(this.menuItemInfo_Click);
            // 
            // menuItemEmailOwner
            // 
            this.menuItemEmailOwner.Text = "Email владельца";
            this.menuItemEmailOwner.Click += new System.EventHandler(this.menuItemEmailOwner_Click);
            // 
            // menuItemBattery
            // 
            this.menuItemBattery.Text = "Батарея";
            this.menuItemBattery.Click += new System.EventHandler(this.menuItemBattery_Click);
            // 
            // lstInfo
            // 
            this.lstInfo.Location = new System.Drawing.Point(16, 17);
            this.lstInfo.Name = "lstInfo";
            this.lstInfo.Size = new System.Drawing.Size(208, 236);
            this.lstInfo.TabIndex = 7;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lstInfo);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "State and Notifications Broker";
            this.ResumeLayout(false);
        }
    }
}
