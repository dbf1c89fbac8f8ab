using System;
using System.Windows.Forms;

namespace FileManager
{
	/// <summary>
	/// Receives the name typed in a NameForm or a PropertiesForm.
	/// </summary>
	public delegate void SetNameDelegate(string name);

	/// <summary>
	/// Asks for a name: of a new folder, or the new name of a file or folder.
	/// </summary>
	public class NameForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem okMenuItem;
		private System.Windows.Forms.MenuItem cancelMenuItem;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		SetNameDelegate setName;

		public NameForm(Form owner, string title, string name, SetNameDelegate setName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Owner = owner;
			this.Text = title;
			this.nameTextBox.Text = name;
			this.setName = setName;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.okMenuItem = new System.Windows.Forms.MenuItem();
			this.cancelMenuItem = new System.Windows.Forms.MenuItem();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.okMenuItem);
			this.mainMenu.MenuItems.Add(this.cancelMenuItem);
			// 
			// okMenuItem
			// 
			this.okMenuItem.Text = "OK";
			this.okMenuItem.Click += new System.EventHandler(this.okMenuItem_Click);
			// 
			// cancelMenuItem
			// 
			this.cancelMenuItem.Text = "Отмена";
			this.cancelMenuItem.Click += new System.EventHandler(this.cancelMenuItem_Click);
			// 
			// nameLabel
			// 
			this.nameLabel.Location = new System.Drawing.Point(4, 8);
			this.nameLabel.Size = new System.Drawing.Size(168, 16);
			this.nameLabel.Text = "Имя:";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(4, 28);
			this.nameTextBox.Size = new System.Drawing.Size(168, 21);
			// 
			// NameForm
			// 
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.nameLabel);
			this.Menu = this.mainMenu;

		}

		private void okMenuItem_Click(object sender, System.EventArgs e)
		{
			setName(nameTextBox.Text);
			DialogResult = DialogResult.OK;
		}

		private void cancelMenuItem_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
