namespace Contacts_CS
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemSettings = new System.Windows.Forms.MenuItem();
            this.menuItemWebPage = new System.Windows.Forms.MenuItem();
            this.menuItemContactList = new System.Windows.Forms.MenuItem();
            this.menuItemShowContacts = new System.Windows.Forms.MenuItem();
            this.menuItemBirthDay = new System.Windows.Forms.MenuItem();
            this.butAddContact = new System.Windows.Forms.Button();
            this.lstContacts = new System.Windows.Forms.ListBox();
            this.butGetInfo = new System.Windows.Forms.Button();
            this.butDelContact = new System.Windows.Forms.Button();
            this.butAddPicture = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemExit);
            this.mainMenu1.MenuItems.Add(this.menuItemSettings);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "Выход";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemSettings
            // 
            this.menuItemSettings.MenuItems.Add(this.menuItemWebPage);
            this.menuItemSettings.MenuItems.Add(this.menuItemContactList);
            this.menuItemSettings.MenuItems.Add(this.menuItemShowContacts);
            this.menuItemSettings.MenuItems.Add(this.menuItemBirthDay);
            this.menuItemSettings.Text = "Настройки";
            // 
            // menuItemWebPage
            // 
            this.menuItemWebPage.Text = "Веб-страница";
            this.menuItemWebPage.Click += new System.EventHandler(this.menuItemWebPage_Click);
            // 
            // menuItemContactList
            // 
            this.menuItemContactList.Text = "Список контактов";
            this.menuItemContactList.Click += new System.EventHandler(this.menuItemContactList_Click);
            // 
            // menuItemShowContacts
            // 
            this.menuItemShowContacts.Text = "Показать контакты";
            this.menuItemShowContacts.Click += new System.EventHandler(this.menuItemShowContacts_Click);
            // 
            // menuItemBirthDay
            // 
            this.menuItemBirthDay.Text = "Дни рождения";
            this.menuItemBirthDay.Click += new System.EventHandler(this.menuItemBirthDay_Click);
            // 
            // butAddContact
            // 
            this.butAddContact.Location = new System.Drawing.Point(23, 6);
            this.butAddContact.Name = "butAddContact";
            this.butAddContact.Size = new System.Drawing.Size(197, 30);
            this.butAddContact.TabIndex = 0;
            this.butAddContact.Text = "Добавить в Контакты";
            this.butAddContact.Click += new System.EventHandler(this.butAddContact_Click);
            // 
            // lstContacts
            // 
            this.lstContacts.Location = new System.Drawing.Point(3, 42);
            this.lstContacts.Name = "lstContacts";
            this.lstContacts.Size = new System.Drawing.Size(234, 100);
            this.lstContacts.TabIndex = 1;
            // 
            // butGetInfo
            // 
            this.butGetInfo.Location = new System.Drawing.Point(23, 158);
            this.butGetInfo.Name = "butGetInfo";
            this.butGetInfo.Size = new System.Drawing.Size(197, 30);
            this.butGetInfo.TabIndex = 2;
            this.butGetInfo.Text = "Получить информацию";
            this.butGetInfo.Click += new System.EventHandler(this.butGetInfo_Click);
            // 
            // butDelContact
            // 
            this.butDelContact.Location = new System.Drawing.Point(23, 235);
            this.butDelContact.Name = "butDelContact";
            this.butDelContact.Size = new System.Drawing.Size(197, 30);
            this.butDelContact.TabIndex = 4;
            this.butDelContact.Text = "Удалить контакт";
            this.butDelContact.Click += new System.EventHandler(this.butDelContact_Click);
            // 
            // butAddPicture
            // 
            this.butAddPicture.Location = new System.Drawing.Point(23, 196);
            this.butAddPicture.Name = "butAddPicture";
            this.butAddPicture.Size = new System.Drawing.Size(196, 30);
            this.butAddPicture.TabIndex = 5;
            this.butAddPicture.Text = "Добавить картинку";
            this.butAddPicture.Click += new System.EventHandler(this.butAddPicture_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butAddPicture);
            this.Controls.Add(this.butDelContact);
            this.Controls.Add(this.butGetInfo);
            this.Controls.Add(this.lstContacts);
            this.Controls.Add(this.butAddContact);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Контакты";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button butAddContact;
        private System.Windows.Forms.ListBox lstContacts;
        private System.Windows.Forms.Button butGetInfo;
        private System.Windows.Forms.Button butDelContact;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemSettings;
        private System.Windows.Forms.MenuItem menuItemWebPage;
        private System.Windows.Forms.MenuItem menuItemContactList;
        private System.Windows.Forms.MenuItem menuItemShowContacts;
        private System.Windows.Forms.Button butAddPicture;
        private System.Windows.Forms.MenuItem menuItemBirthDay;
    }
}
