/*
 * Shows the name and the read-only, hidden and archive flags of one FileInfo, and hands the user's
 * changes back through two callbacks the caller supplies. The constructor fills the controls from
 * the FileInfo. OK builds the new attribute set and passes it to setAttributes, then calls setName
 * only if the name was edited, and closes with DialogResult.OK. Cancel closes without calling
 * either callback.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace FileManager
{
	/// <summary>
	/// Receives the attributes chosen in a PropertiesForm.
	/// </summary>
	public delegate void SetAttributesDelegate(FileAttributes fileAttributes);

	/// <summary>
	/// Shows the name and attributes of a file or folder and lets the user change them.
	/// </summary>
	public class PropertiesForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem okMenuItem;
		private System.Windows.Forms.MenuItem cancelMenuItem;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.CheckBox readOnlyCheckBox;
		private System.Windows.Forms.CheckBox hiddenCheckBox;
		private System.Windows.Forms.CheckBox archiveCheckBox;
		/// <summary>
		/// Read again on OK, so that attribute bits the form does not show are kept.
		/// </summary>
		FileInfo fileInfo;
		SetNameDelegate setName;
		SetAttributesDelegate setAttributes;

		public PropertiesForm(Form owner, FileInfo fileInfo, SetNameDelegate setName, SetAttributesDelegate setAttributes)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.Owner = owner;
			this.fileInfo = fileInfo;
			this.setName = setName;
			this.setAttributes = setAttributes;
			nameTextBox.Text = fileInfo.Name;
			// Each box is ticked when its bit is set, whatever other bits are present.
			readOnlyCheckBox.Checked = (fileInfo.Attributes & FileAttributes.ReadOnly) != 0;
			hiddenCheckBox.Checked = (fileInfo.Attributes & FileAttributes.Hidden) != 0;
			archiveCheckBox.Checked = (fileInfo.Attributes & FileAttributes.Archive) != 0;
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
			this.readOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.hiddenCheckBox = new System.Windows.Forms.CheckBox();
			this.archiveCheckBox = new System.Windows.Forms.CheckBox();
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
			// readOnlyCheckBox
			// 
			this.readOnlyCheckBox.Location = new System.Drawing.Point(4, 60);
			this.readOnlyCheckBox.Size = new System.Drawing.Size(168, 20);
			this.readOnlyCheckBox.Text = "Только чтение";
			// 
			// hiddenCheckBox
			// 
			this.hiddenCheckBox.Location = new System.Drawing.Point(4, 84);
			this.hiddenCheckBox.Size = new System.Drawing.Size(168, 20);
			this.hiddenCheckBox.Text = "Скрытый";
			// 
			// archiveCheckBox
			// 
			this.archiveCheckBox.Location = new System.Drawing.Point(4, 108);
			this.archiveCheckBox.Size = new System.Drawing.Size(168, 20);
			this.archiveCheckBox.Text = "Архивный";
			// 
			// PropertiesForm
			// 
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.archiveCheckBox);
			this.Controls.Add(this.hiddenCheckBox);
			this.Controls.Add(this.readOnlyCheckBox);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.nameLabel);
			this.Menu = this.mainMenu;
			this.Text = "Свойства";

		}

		private void okMenuItem_Click(object sender, System.EventArgs e)
		{
			// Clears only the three flags the form shows, so the other flags survive. For example,
			// Hidden|System|Archive with only read-only ticked becomes System|ReadOnly.
			FileAttributes fileAttributes = fileInfo.Attributes & ~(FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.Archive);
			if (readOnlyCheckBox.Checked) fileAttributes |= FileAttributes.ReadOnly;
			if (hiddenCheckBox.Checked) fileAttributes |= FileAttributes.Hidden;
			if (archiveCheckBox.Checked) fileAttributes |= FileAttributes.Archive;
			// Attributes first: the main form finds the item by its old name until it is renamed.
			setAttributes(fileAttributes);
			if (nameTextBox.Text != fileInfo.Name) setName(nameTextBox.Text);
			DialogResult = DialogResult.OK;
		}

		private void cancelMenuItem_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
	}
}
