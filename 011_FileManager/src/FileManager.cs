/*
 * Browses one folder at a time and offers cut, copy, paste, shortcut, rename, delete, new-folder
 * and properties actions from a popup menu. MainForm keeps the current folder in path, which ends
 * with a separator, and fillList rebuilds the list from it after each change. Each action reads
 * the selected row and joins its text to path; a row's icon index (0 folder, 1 file) is the only
 * record of its kind. Cut and copy only record a file name and an action, which paste later
 * carries out. Files are opened through ShellExecute, which copies strings into native memory for
 * ShellExecuteEx in coredll.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace FileManager
{
	/// <summary>
	/// A simple sorter. Uses case insensitive sorting. Case insensitive comparison is
	/// better when sorting directory entries.
	/// </summary>
	public class SimpleComparer : IComparer
	{
		/// <summary>
		/// A new CaseInsensitiveComparer is made on each call. fillList passes full paths, but
		/// every path in one listing shares the same folder prefix, so the order comes from the
		/// names.
		/// </summary>
		int IComparer.Compare(Object x, Object y)
		{
		    return (new CaseInsensitiveComparer()).Compare(x, y);
		}
	}

	/// <summary>
	/// Main window of the file manager.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Text of the row that leads to the parent folder. Handlers compare row text against it to
		/// tell that row apart from a real entry.
		/// </summary>
		const string UPDIR = "..";
		/// <summary>
		/// Current folder. It always starts and ends with the directory separator, so an entry's
		/// full path is path + row text. A length of 1 means the root.
		/// </summary>
		string path;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem doneMenuItem;
		private System.Windows.Forms.MenuItem menuMenuItem;
		private System.Windows.Forms.MenuItem cutMenuItem;
		private System.Windows.Forms.MenuItem copyMenuItem;
		private System.Windows.Forms.MenuItem pasteMenuItem;
		private System.Windows.Forms.MenuItem deleteMenuItem;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader itemsColumnHeader;
		private System.Windows.Forms.MenuItem propertiesMenuItem;
		private System.Windows.Forms.MenuItem renameMenuItem;
		private System.Windows.Forms.MenuItem newFolderMenuItem;
		private System.Windows.Forms.MenuItem pasteShortcutMenuItem;
		private System.Windows.Forms.MenuItem aboutMenuItem;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Cut moves the file on paste, Copy duplicates it; None means nothing is waiting to be
		/// pasted.
		/// </summary>
		enum ClipboardAction { None, Cut, Copy };
		/// <summary>
		/// Full path recorded by cut or copy. Paste clears it, together with the action.
		/// </summary>
		string clipboardFileName = string.Empty;
		ClipboardAction clipboardAction = ClipboardAction.None;

		#region Create Form

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.doneMenuItem = new System.Windows.Forms.MenuItem();
			this.menuMenuItem = new System.Windows.Forms.MenuItem();
			this.cutMenuItem = new System.Windows.Forms.MenuItem();
			this.copyMenuItem = new System.Windows.Forms.MenuItem();
			this.pasteMenuItem = new System.Windows.Forms.MenuItem();
			this.pasteShortcutMenuItem = new System.Windows.Forms.MenuItem();
			this.renameMenuItem = new System.Windows.Forms.MenuItem();
			this.deleteMenuItem = new System.Windows.Forms.MenuItem();
			this.newFolderMenuItem = new System.Windows.Forms.MenuItem();
			this.propertiesMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.listView = new System.Windows.Forms.ListView();
			this.itemsColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.imageList = new System.Windows.Forms.ImageList();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.doneMenuItem);
			this.mainMenu.MenuItems.Add(this.menuMenuItem);
			// 
			// doneMenuItem
			// 
			this.doneMenuItem.Text = "Выход";
			this.doneMenuItem.Click += new System.EventHandler(this.doneMenuItem_Click);
			// 
			// menuMenuItem
			// 
			this.menuMenuItem.MenuItems.Add(this.cutMenuItem);
			this.menuMenuItem.MenuItems.Add(this.copyMenuItem);
			this.menuMenuItem.MenuItems.Add(this.pasteMenuItem);
			this.menuMenuItem.MenuItems.Add(this.pasteShortcutMenuItem);
			this.menuMenuItem.MenuItems.Add(this.renameMenuItem);
			this.menuMenuItem.MenuItems.Add(this.deleteMenuItem);
			this.menuMenuItem.MenuItems.Add(this.newFolderMenuItem);
			this.menuMenuItem.MenuItems.Add(this.propertiesMenuItem);
			this.menuMenuItem.MenuItems.Add(this.aboutMenuItem);
			this.menuMenuItem.Text = "Меню";
			this.menuMenuItem.Popup += new System.EventHandler(this.menuMenuItem_Popup);
			// 
			// cutMenuItem
			// 
			this.cutMenuItem.Text = "Вырезать";
			this.cutMenuItem.Click += new System.EventHandler(this.cutMenuItem_Click);
			// 
			// copyMenuItem
			// 
			this.copyMenuItem.Text = "Копировать";
			this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
			// 
			// pasteMenuItem
			// 
			this.pasteMenuItem.Text = "Вставить";
			this.pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
			// 
			// pasteShortcutMenuItem
			// 
			this.pasteShortcutMenuItem.Text = "Вставить ярлык";
			this.pasteShortcutMenuItem.Click += new System.EventHandler(this.pasteShortcutMenuItem_Click);
			// 
			// renameMenuItem
			// 
			this.renameMenuItem.Text = "Переименовать";
			this.renameMenuItem.Click += new System.EventHandler(this.renameMenuItem_Click);
			// 
			// deleteMenuItem
			// 
			this.deleteMenuItem.Text = "Удалить";
			this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
			// 
			// newFolderMenuItem
			// 
			this.newFolderMenuItem.Text = "Создать папку";
			this.newFolderMenuItem.Click += new System.EventHandler(this.newFolderMenuItem_Click);
			// 
			// propertiesMenuItem
			// 
			this.propertiesMenuItem.Text = "Свойства";
			this.propertiesMenuItem.Click += new System.EventHandler(this.propertiesMenuItem_Click);
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Text = "О программе";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// listView
			// 
			this.listView.Columns.Add(this.itemsColumnHeader);
			this.listView.FullRowSelect = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView.Location = new System.Drawing.Point(-1, -1);
			this.listView.MultiSelect = false;
			this.listView.Size = new System.Drawing.Size(178, 182);
			this.listView.SmallImageList = this.imageList;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
			this.listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView_KeyUp);
			// 
			// itemsColumnHeader
			// 
			this.itemsColumnHeader.Text = "Items";
			this.itemsColumnHeader.Width = 170;
			// 
			// imageList
			// 
			this.imageList.Images.Clear();
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(176, 180);
			this.Controls.Add(this.listView);
			this.Menu = this.mainMenu;
			this.Text = "File Manager";
			this.Load += new System.EventHandler(this.MainForm_Load);

		}
		#endregion


		static void Main()
		{
			// Entry point. The message loop runs until the form closes.
			Application.Run(new MainForm());
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			ListViewHelper.SetGradient(listView);
			string separator = new string(Path.DirectorySeparatorChar, 1);
			// Starting folder, for example "\My Documents\". It has a trailing separator, as every
			// later value of path does.
			path = separator + "My Documents" + separator;
			fillList();
		}

		private void fillList()
		{
			Cursor.Current = Cursors.WaitCursor;
			this.listView.BeginUpdate();
			this.listView.Items.Clear();
			ListViewItem lvItem;
			// At the root (path "\") no parent row is added.
			if (path.Length > 1)
			{
				lvItem = new ListViewItem(UPDIR);
				// The parent row uses the folder icon, so it counts as a folder wherever icon
				// index 0 is tested.
				lvItem.ImageIndex = 0;
				this.listView.Items.Add(lvItem);
			}
			string[] tmpDirectories;
			tmpDirectories = Directory.GetDirectories(path);
			ArrayList directories;
			// The string arrays are copied into ArrayLists so they can be sorted with the
			// case-insensitive comparer. Folders come first, then files, each group sorted on its
			// own.
			directories = new ArrayList(tmpDirectories.Length);

			for (int i = 0; i < tmpDirectories.Length; i++)
			{
				directories.Add(tmpDirectories[i]);
			}
			directories.Sort(new SimpleComparer());
			foreach ( string directory in directories )
			{
				lvItem = new ListViewItem(Path.GetFileName(directory));
				lvItem.ImageIndex = 0;
				this.listView.Items.Add(lvItem);
			}
			string[] tmpFiles;
			tmpFiles = Directory.GetFiles(path);
			ArrayList files;
			files = new ArrayList(tmpFiles.Length);

			for (int i = 0; i < tmpFiles.Length; i++)
			{
				files.Add(tmpFiles[i]);
			}
			files.Sort(new SimpleComparer());
			foreach ( string file in files )
			{
				lvItem = new ListViewItem(Path.GetFileName(file));
				lvItem.ImageIndex = 1;
				this.listView.Items.Add(lvItem);
			}
			this.listView.EndUpdate();
			if (listView.Items.Count > 0)
			{
				// Selects the first row so that, after each refresh, handlers reading
				// SelectedIndices[0] find a row.
				listView.Items[0].Selected = true;
				listView.Items[0].Focused = true;
			}
			Cursor.Current = Cursors.Default;
		}

		private void listView_ItemActivate(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			bool isFolder = lvItem.ImageIndex == 0;
			if (lvItem.Text == UPDIR)
			{
				// Cuts the last folder off path. Example: "\My Documents\Sub\" without its final
				// separator is "\My Documents\Sub", whose last separator is at index 13, giving
				// "\My Documents\". From "\My Documents\" the same steps give "\".
				path = path.Substring(0, path.Substring(0, path.Length - 1).LastIndexOf(Path.DirectorySeparatorChar) + 1);
				fillList();
			} 
			else 
			{
				if (isFolder) 
				{
					path = path + lvItem.Text + Path.DirectorySeparatorChar;
					fillList();
				}
				else ShellExecute.Start(path + lvItem.Text);
			}
			Cursor.Current = Cursors.Default;
		}

		private void listView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// e.Handled is reused as a flag that Left or Right was pressed. For other keys index
			// and offset stay 0 and nothing below runs.
			int index = 0, offset = 0;
			if ((e.KeyCode == Keys.Left) || (e.KeyCode == Keys.Right))
			{
				e.Handled = true;
				index = ListViewHelper.GetTopIndex(this.listView);
				// offset is the selected row's distance from the top visible row. It is kept so
				// the selection lands on the same screen row after scrolling.
				offset = listView.SelectedIndices[0]-index;
			}
			switch (e.KeyCode)
			{
				case Keys.Right:
					// Right scrolls forward by bringing row top+19 into view, clamped to the last
					// row. Left brings row top-10 into view, clamped to 0.
					index += 19;
					if (index >= listView.Items.Count) index = listView.Items.Count - 1;
					break;
				case Keys.Left:
					index -= 10;
					if (index < 0) index = 0;
					break;
			}
			if (e.Handled)
			{
				listView.EnsureVisible(index);
				// Example: top 0, selected row 3, Right pressed. EnsureVisible(19) scrolls the
				// list, and row newTop+3 is then selected.
				index = ListViewHelper.GetTopIndex(this.listView)+offset;
				Cursor.Current = Cursors.WaitCursor;
				listView.BeginUpdate();
				listView.Items[index].Selected = true;
				listView.Items[index].Focused = true;
				listView.EndUpdate();
				Cursor.Current = Cursors.Default;
			}
		}

		private void doneMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void menuMenuItem_Popup(object sender, System.EventArgs e)
		{
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			bool isFolder = lvItem.ImageIndex == 0;
			// Every item-specific action is disabled first, then enabled only where it applies.
			// Cut and copy apply to files only; rename, delete and properties apply to anything
			// but the parent row.
			cutMenuItem.Enabled = copyMenuItem.Enabled = false;
			renameMenuItem.Enabled = deleteMenuItem.Enabled = propertiesMenuItem.Enabled = false;
			if (lvItem.Text != UPDIR)
			{
				if (!isFolder)
				{
					cutMenuItem.Enabled = true;
					copyMenuItem.Enabled = true;
				}
				renameMenuItem.Enabled = true;
				deleteMenuItem.Enabled = true;
				propertiesMenuItem.Enabled = true;
			}
			pasteMenuItem.Enabled = (clipboardAction != ClipboardAction.None);
			// A shortcut can be pasted only after Copy.
			pasteShortcutMenuItem.Enabled = (clipboardAction == ClipboardAction.Copy);
		}

		private void cutMenuItem_Click(object sender, System.EventArgs e)
		{
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			clipboardFileName = path+lvItem.Text;
			clipboardAction = ClipboardAction.Cut;
		}

		private void copyMenuItem_Click(object sender, System.EventArgs e)
		{
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			clipboardFileName = path+lvItem.Text;
			clipboardAction = ClipboardAction.Copy;
		}

		private void pasteMenuItem_Click(object sender, System.EventArgs e)
		{
			// The file keeps its name and goes into the current folder.
			string newFileName = path + Path.GetFileName(clipboardFileName);
			// Pasted into its own folder, the file is already where it would go.
			if (string.Compare(newFileName, clipboardFileName, true) == 0) return;
			if ( File.Exists(newFileName) )
			{
				// The default button is No, so an accidental confirm keeps the existing file.
				if (MessageBox.Show("Файл уже существует, перезаписать?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					File.Delete(newFileName);
				else
					return;
			}
			switch (clipboardAction)
			{
				case ClipboardAction.Cut:
					File.Move(clipboardFileName, newFileName);
					break;
					
				case ClipboardAction.Copy:
					File.Copy(clipboardFileName, newFileName);
					break;
			}
			// The clipboard is emptied after Copy as well as after Cut, so each recorded file is
			// pasted once.
			clipboardAction = ClipboardAction.None;
			clipboardFileName = string.Empty;
			fillList();
		}

		private void pasteShortcutMenuItem_Click(object sender, System.EventArgs e)
		{
			// create a unique file name
			int fileCounter = 2;
			string dupeString = string.Empty;
			while (true)
			{
				// Tries "Shortcut to a.lnk", then "Shortcut (2) to a.lnk", "Shortcut (3) to a.lnk"
				// and so on, until a name is free.
				string newFileName = path + "Shortcut" + dupeString + " to " + Path.GetFileName( Path.GetFileNameWithoutExtension(clipboardFileName) + ".lnk");
				if (!File.Exists(newFileName))
				{
					StreamWriter w = new StreamWriter(newFileName);
					dupeString = clipboardFileName;
					// The target is quoted when it has a space after its first character. The
					// length written is taken after quoting. Example: "\My Documents\a.txt" (19
					// characters) is written as 21#"\My Documents\a.txt".
					if (dupeString.IndexOf(" ") > 0)
						dupeString = "\"" + dupeString + "\"";

					dupeString = dupeString.Length.ToString() + "#" + dupeString;
					w.WriteLine(dupeString);
					w.Close();
					break;
				}
				dupeString = " (" + fileCounter++.ToString() + ")";
			}

			fillList();
		}

		private void renameMenuItem_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			bool isFolder = lvItem.ImageIndex == 0;
			string type;
			if (isFolder) type = "папку";
			else type = "файл";
			// SetRename is handed over as the callback. The list is refilled only when the dialog
			// returns OK.
			NameForm frm = new NameForm(this, "Переименовать "+type, lvItem.Text, new SetNameDelegate(SetRename));
			if (frm.ShowDialog() == DialogResult.OK) fillList();
			listView.Focus();
		}

		public void SetRename(string name)
		{
			// The selection is read when the method is called, so the selected row must still be
			// the item being renamed.
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			bool isFolder = lvItem.ImageIndex == 0;
			string fileName = path + lvItem.Text;
			// Keeps the item in the current folder, which ends with its separator.
			string newFileName = path + name;
			if (isFolder) Directory.Move(fileName, newFileName);
			else File.Move(fileName, newFileName);
		}


		private void deleteMenuItem_Click(object sender, System.EventArgs e)
		{
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			bool isFolder = lvItem.ImageIndex == 0;
			string question = "Are you sure you want to delete " + lvItem.Text;
			if (isFolder) question = question + " and all its content";
			question = question + "?";
			if (MessageBox.Show(question, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				// Passing true deletes the folder together with everything inside it.
				if (isFolder) Directory.Delete(path + lvItem.Text, true);
				else File.Delete(path + lvItem.Text);
				fillList();
			}
		}

		private void newFolderMenuItem_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			// Hands over SetNewName, which creates the folder under the current path.
			NameForm frm = new NameForm(this, "Новая папка", "", new SetNameDelegate(SetNewName));
			if (frm.ShowDialog() == DialogResult.OK) fillList();
			listView.Focus();
		}

		public void SetNewName(string name)
		{
			Directory.CreateDirectory(path+name);
		}

		private void propertiesMenuItem_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			// A FileInfo is built for folders as well as files. The dialog gets both rename and
			// attribute callbacks.
			FileInfo fileInfo = new FileInfo(path+lvItem.Text);
			PropertiesForm frm = new PropertiesForm(this, fileInfo, 
				new SetNameDelegate(SetRename), 
				new SetAttributesDelegate(SetAttributes));
			if (frm.ShowDialog() == DialogResult.OK) fillList();
			listView.Focus();
		}

		public void SetAttributes(FileAttributes fileAttributes)
		{
			ListViewItem lvItem = listView.Items[listView.SelectedIndices[0]];
			bool isFolder = lvItem.ImageIndex == 0;
			if (isFolder)
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(path+lvItem.Text);
				// Assigning Attributes replaces the whole set, so any flag not in fileAttributes
				// is cleared.
				directoryInfo.Attributes = fileAttributes;
			}
			else
			{
				FileInfo fileInfo = new FileInfo(path+lvItem.Text);
				fileInfo.Attributes = fileAttributes;
			}
		}

		private void aboutMenuItem_Click(object sender, System.EventArgs e)
		{
			// Shows a fixed About box.
			MessageBox.Show("File Manager 1.0\n\nCopyright (c)2005 Jane Sample, jane@sample-author.example.", "О программе",
				 MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
		}

	} // End Class MainForm



	/// <summary>
	/// Opens files with their associated application.
	/// </summary>
	public class ShellExecute
	{
		// ShellExecuteEx Data Structure
		[StructLayout(LayoutKind.Sequential)]
		private class SHELLEXECUTEEX
		{
			/// <summary>
			/// 60 bytes covers 15 fields of 4 bytes each, which is the size when IntPtr is 4 bytes.
			/// </summary>
			public uint cbSize = 60; //DWORD
			public uint fMask = 0; //ULONG   
			public IntPtr hwnd = IntPtr.Zero; //HWND    
			public IntPtr lpVerb = IntPtr.Zero ;//LPCWSTR 
			public IntPtr lpFile = IntPtr.Zero;//LPCWSTR
			public IntPtr lpParameters = IntPtr.Zero;//LPCWSTR
			public IntPtr lpDirectory = IntPtr.Zero;//LPCWSTR   
			public int nShow = 0; //int 
			public IntPtr hInstApp = IntPtr.Zero;//HINST  
			public IntPtr lpIDList = IntPtr.Zero;//void FAR* 
			public IntPtr lpClass = IntPtr.Zero;//LPCWSTR 
			public IntPtr hkeyClass = IntPtr.Zero;//hkey 
			public uint dwHotKey = 0;//DWORD
			public IntPtr hIcon = IntPtr.Zero;//HANDLE
			public IntPtr hProcess = IntPtr.Zero;//HANDLE
		}

		/// <summary>
		/// coredll is the Windows CE system library that provides these calls.
		/// </summary>
		[DllImport("coredll.dll")]
		private static extern IntPtr LocalAlloc(uint uFlags, uint Bytes);
		[DllImport("coredll")]
		private static extern IntPtr LocalFree(IntPtr hMem);
		[DllImport("coredll")]
		private static extern int ShellExecuteEx(SHELLEXECUTEEX ex);

		private enum MemoryAllocFlags
		{
			Fixed = 0x0000,
			ZeroInit = 0x0040,
			/// <summary>
			/// LPtr is 0x0040: fixed memory that is filled with zeros.
			/// </summary>
			LPtr = Fixed | ZeroInit
		}

		public static void Start(string fileName, string parameters)
		{
			// Get size for fileName string
			int i;
			
			SHELLEXECUTEEX ex = new SHELLEXECUTEEX();

			// UTF-16 needs 2 bytes per character, plus 2 for the terminator. Example: "a.txt" gets
			// 12 bytes.
			i = (fileName.Length*2)+2;			
			IntPtr p = localAlloc(MemoryAllocFlags.ZeroInit, i);
			// Only i-2 bytes are copied, so the last two zero bytes stay in place as the null
			// terminator.
			System.Runtime.InteropServices.Marshal.Copy( Encoding.Unicode.GetBytes(fileName), 0, p, i-2);
			
			i = (parameters.Length*2)+2;
			IntPtr p1 = localAlloc(MemoryAllocFlags.ZeroInit, i);
			System.Runtime.InteropServices.Marshal.Copy( Encoding.Unicode.GetBytes(parameters), 0, p1, i-2);
					
			ex.lpFile = p;
			ex.lpParameters = p1;
			
			// No verb is set, and nShow is 0. The return value is not checked.
			ShellExecuteEx (ex);
			
			// Both buffers are freed once ShellExecuteEx has returned.
			LocalFree(p);
			LocalFree(p1);
		}

		public static void Start (string fileName)
		{
			// Starts the file with an empty parameter string.
			Start(fileName, "");
		}

		private static IntPtr localAlloc(MemoryAllocFlags uFlags, int uBytes)
		{
			IntPtr p = LocalAlloc((uint) MemoryAllocFlags.LPtr, (uint) uBytes);
			// A zero pointer is turned into an exception before Start copies anything into it.
			if(p == IntPtr.Zero)
				throw new Exception("Out of memory!");

			return p;
		}

	} // End Class ShellExecute

} // End Namespace FileManager
