using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Forms;

namespace SendEmail_CS
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
        // OutlookSession object for access to PocketOutlook data
        OutlookSession session;

        // Contact object to hold the selected Contact
        Contact selContact;
        private MainMenu mainMenu1;
        private MenuItem menuSoftKey1;
        private MenuItem menuItem2;
        private MenuItem menuExit;
        private TextBox txtContact;
        private MenuItem mnuClear;
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor for Form1
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // With MinimizeBox off, the title bar shows OK, which closes the form.
            MinimizeBox = false;

            //
            // Create an OutlookSession object
            //
            session = new OutlookSession();

		}

        private void menuExit_Click(object sender, EventArgs e)
        {
            // Form1 is the form passed to Application.Run, so closing it ends the program.
            Close();
        }

        /// <summary>
        /// Use the .NET Compact Framework to prompt the user to
        /// select a contact.
        /// </summary>
        private void SelectContact()
        {
            // Use the Compact Framwork to choose a contact
            ChooseContactDialog dlg = new ChooseContactDialog();
            // Only existing contacts can be picked; the dialog offers no new-contact entry.
            dlg.HideNew = true;

            // Show the dialog and ask user to select a contact
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // User selected a contact - store it
                selContact = dlg.SelectedContact;

                // Display the user name
                txtContact.Text = selContact.FileAs;

                // Change soft key text to send email
                menuSoftKey1.Text = "Послать";
            }
        }

        /// <summary>
        /// Only reached when the soft key reads "Послать", which SelectContact sets only after a
        /// contact was picked, so selContact is non-null here.
        /// </summary>
        private void SendEmail()
        {
            //
            // Create an email message.
            //
            EmailMessage myEmail = new EmailMessage();
            myEmail.Subject = "Поздравление";
            myEmail.BodyText = "Поздравляю с Днем Варенья!";

            //
            // Add the recipient.
            //
            Recipient recip = new Recipient(selContact.Email1Address);
            myEmail.To.Add(recip);


        
            //
            // Add an attachment to the message
            //
            Attachment attachment = new Attachment("\\My Documents\\My Pictures\\Flower.jpg");
            myEmail.Attachments.Add(attachment);

            //
            // Send the message.
            //
            myEmail.Send("ActiveSync");

            
            // Clear selected contact
            txtContact.Text = string.Empty;

            // Reset soft key
            menuSoftKey1.Text = "Контакты";
        }

        /// <summary>
        /// The soft key text doubles as the form's state: "Послать" means a contact is chosen and
        /// the next press sends, anything else opens the chooser. Keep these strings identical
        /// wherever they are set.
        /// </summary>
        private void menuSoftKey1_Click(object sender, EventArgs e)
        {
            // Display contact or send email based on Text
            // on Soft Key
            if (menuSoftKey1.Text == "Послать")
                SendEmail();
            else
                SelectContact();
        }

        /// <summary>
        /// selContact keeps the old contact, but with the soft key reset the next press opens the
        /// chooser again, so the old contact is never sent to.
        /// </summary>
        private void mnuClear_Click(object sender, EventArgs e)
        {
            txtContact.Text = string.Empty;

            // Reset soft key
            menuSoftKey1.Text = "Контакты";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The Outlook session opened by the constructor is closed with the form.
                session.Dispose();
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
            this.menuSoftKey1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.mnuClear = new System.Windows.Forms.MenuItem();
            this.txtContact = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuSoftKey1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuSoftKey1
            // 
            this.menuSoftKey1.Text = "Контакты";
            this.menuSoftKey1.Click += new System.EventHandler(this.menuSoftKey1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuExit);
            this.menuItem2.MenuItems.Add(this.mnuClear);
            this.menuItem2.Text = "Меню";
            // 
            // menuExit
            // 
            this.menuExit.Text = "Выход";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // mnuClear
            // 
            this.mnuClear.Text = "Очистить";
            this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(12, 27);
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(152, 26);
            this.txtContact.TabIndex = 2;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.txtContact);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Email";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
