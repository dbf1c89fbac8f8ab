/*
 * Windows CE form that lists documents in a DocumentList, lets the user switch the list between
 * JPG and WAV files with a combo box, and shows the activated document's path in the status bar.
 * Until a type is chosen, the list opens in "My Documents" and this code sets no filter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace DocumentList_CS
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private Microsoft.WindowsCE.Forms.DocumentList docListFile;
		private System.Windows.Forms.ComboBox cboFileType;
			private System.Windows.Forms.StatusBar statusBar1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			InitializeComponent();



			// Turned off after InitializeComponent so the designer's settings don't override it.
			MinimizeBox = false;
		}

		private void cboFileType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any text other than "JPG", including "WAV", takes the WAV branch.
			if (cboFileType.Text == "JPG") 
			{
				docListFile.Filter = "Рисунки (*.jpg)|*.jpg";
				docListFile.SelectedDirectory = "My Pictures";
			}
			else
			{
				docListFile.Filter = "Звуки (*.wav)|*.wav";
				docListFile.SelectedDirectory = "My Music";
			}
		}

		private void docListFile_DocumentActivated(object sender, Microsoft.WindowsCE.Forms.DocumentListEventArgs e)
		{
			// Fires when the user activates an entry; the status bar then shows that file's path.
			statusBar1.Text = e.Path;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.docListFile = new Microsoft.WindowsCE.Forms.DocumentList();
			this.cboFileType = new System.Windows.Forms.ComboBox();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// docListFile
			// 
			this.docListFile.Dock = System.Windows.Forms.DockStyle.Top;
			this.docListFile.Location = new System.Drawing.Point(0, 0);
			this.docListFile.Name = "docListFile";
			this.docListFile.SelectedDirectory = "My Documents";
			this.docListFile.Size = new System.Drawing.Size(240, 160);
			this.docListFile.TabIndex = 0;
			this.docListFile.DocumentActivated += new Microsoft.WindowsCE.Forms.DocumentListEventHandler(this.docListFile_DocumentActivated);
			// 
			// cboFileType
			// 
			this.cboFileType.Items.Add("JPG");
			this.cboFileType.Items.Add("WAV");
			this.cboFileType.Location = new System.Drawing.Point(3, 179);
			this.cboFileType.Name = "cboFileType";
			this.cboFileType.Size = new System.Drawing.Size(102, 22);
			this.cboFileType.TabIndex = 1;
			this.cboFileType.SelectedIndexChanged += new System.EventHandler(this.cboFileType_SelectedIndexChanged);
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 246);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(240, 22);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.cboFileType);
			this.Controls.Add(this.docListFile);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "DocumentList";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
