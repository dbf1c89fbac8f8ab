/*
 * Builds a fresh folder tree under My Documents before each test, opens the file manager form and
 * moves into that folder, then closes the form and deletes the tree afterwards. xUnit creates a
 * new instance for every test, so the constructor and Dispose bracket each one. The helpers find
 * list rows by their text and menu items by a short name, and they raise the list's activate
 * handler directly. Ask and Name click a menu item and answer the message box or name dialog it
 * opens. The tests cover sorting, menu enabling, the clipboard, shortcuts, renaming, deleting,
 * properties, exit, opening files through the shell and paging.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>011: the file manager, in a folder of its own under \My Documents.</summary>
    public class FileManagerTests : IDisposable
    {
        /// <summary>
        /// Ends with a slash so that entry names can be appended by plain concatenation, as every
        /// use below does.
        /// </summary>
        const string Dir = "/My Documents/FileManagerTest/";
        readonly FileManager.MainForm form;
        readonly ListView list;

        public FileManagerTests()
        {
            // Removes a tree left behind by a run that stopped before Dispose, so each test starts
            // from exactly these entries.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            // One call creates both beta and its sub folder, which gives the beta row something to
            // show when it is opened.
            Directory.CreateDirectory(Dir + "beta/sub");
            Directory.CreateDirectory(Dir + "Alpha");
            File.WriteAllText(Dir + "b.txt", "b");
            File.WriteAllText(Dir + "A.txt", "a");
            form = Ui.Show(new FileManager.MainForm());
            list = Ui.Get<ListView>(form, "listView");
            // Every test therefore starts with the list showing the test folder, with the ".." row
            // first.
            Open("FileManagerTest");
        }

        public void Dispose()
        {
            // About_AndExit closes the form itself, so the form is closed here only if it is still
            // open.
            if (!form.IsDisposed) form.Close();
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// The row texts in display order, which the tests compare against whole expected listings.
        /// </summary>
        string[] Items => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        /// <summary>
        /// First throws when no row has exactly this text, and that fails the test.
        /// </summary>
        void Select(string text) => list.Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;

        void Open(string text)
        {
            Select(text);
            // Calls the list's protected OnItemActivate through Ui.Call, so the form acts on the
            // selected row: a folder is entered and a file is opened.
            Ui.Call(list, "OnItemActivate", EventArgs.Empty);
        }

        /// <summary>
        /// The short name gets the "MenuItem" suffix, so "cut" finds cutMenuItem.
        /// </summary>
        void Click(string item) => Ui.Get<MenuItem>(form, item + "MenuItem").PerformClick();

        /// <summary>Clicks the menu item; each message box is answered with the answer given.</summary>
        System.Collections.Generic.List<string> Ask(string item, DialogResult answer) => Ui.Modal(() => Click(item), (f, t) => answer);

        /// <summary>Clicks the menu item, types the name into the dialog it opens and confirms.</summary>
        void Name(string item, string name, bool readOnly = false) => Ui.Modal(() => Click(item), (f, t) =>
        {
            // The new name is filled in before OK is clicked, so the form reads it when the dialog
            // closes.
            Ui.Get<TextBox>(f, "nameTextBox").Text = name;
            if (readOnly) Ui.Get<CheckBox>(f, "readOnlyCheckBox").Checked = true;
            Ui.Get<MenuItem>(f, "okMenuItem").PerformClick();
            return DialogResult.OK;
        });

        [Fact]
        public void Browse_FoldersFirstEachSorted_UpToRoot()
        {
            // Folders come before files and each group is sorted by name, with ".." at the top
            // inside the test folder.
            Assert.Equal(new[] { "..", "Alpha", "beta", "A.txt", "b.txt" }, Items);
            Open("beta");
            Assert.Equal(new[] { "..", "sub" }, Items);
            // The first ".." goes from beta back to the test folder and the second goes to My
            // Documents, which lists FileManagerTest. The third reaches the root, which lists My
            // Documents and has no ".." row.
            Open("..");
            Open("..");
            Assert.Contains("FileManagerTest", Items);
            Open("..");
            Assert.Contains("My Documents", Items);
            Assert.DoesNotContain("..", Items);
        }

        [Fact]
        public void Menu_EnablesWhatFitsTheRow()
        {
            // Selects a row and raises the menu's OnPopup so that its enabled states are
            // recomputed for that row. It then returns the captions of the enabled items, joined
            // by commas in menu order.
            Func<string, string> enabled = row =>
            {
                Select(row);
                var menu = Ui.Get<MenuItem>(form, "menuMenuItem");
                Ui.Call(menu, "OnPopup", EventArgs.Empty);
                return string.Join(",", menu.MenuItems.Cast<MenuItem>().Where(m => m.Enabled).Select(m => m.Text));
            };
            // The ".." row allows only new folder and about. A folder row adds rename, delete and
            // properties, but not cut or copy.
            Assert.Equal("Создать папку,О программе", enabled(".."));
            Assert.Equal("Переименовать,Удалить,Создать папку,Свойства,О программе", enabled("Alpha"));
            // After a cut, a file row also enables paste but not paste shortcut. The copy below
            // enables both.
            Click("cut");
            Assert.Equal("Вырезать,Копировать,Вставить,Переименовать,Удалить,Создать папку,Свойства,О программе", enabled("A.txt"));
            Click("copy");
            Assert.StartsWith("Вырезать,Копировать,Вставить,Вставить ярлык,", enabled("A.txt"));
        }

        [Fact]
        public void CutCopyPaste_OverwriteAsks()
        {
            Select("A.txt");
            Click("copy");
            Open("Alpha");
            // Copy leaves A.txt where it was, while the cut of b.txt below moves it. Alpha ends up
            // holding both files, and the test folder keeps only A.txt.
            Click("paste");
            Open("..");
            Select("b.txt");
            Click("cut");
            Open("Alpha");
            Click("paste");
            Assert.Equal(new[] { "..", "A.txt", "b.txt" }, Items);
            Assert.False(File.Exists(Dir + "b.txt"));
            Assert.True(File.Exists(Dir + "A.txt"));
            File.WriteAllText(Dir + "Alpha/A.txt", "old");
            Open("..");
            Select("A.txt");
            Click("copy");
            Open("Alpha");
            // Pasting over an existing file asks once. Answering No leaves the old content in
            // place.
            Assert.Equal(new[] { "Файл уже существует, перезаписать?" }, Ask("paste", DialogResult.No));
            Assert.Equal("old", File.ReadAllText(Dir + "Alpha/A.txt"));
            Ask("paste", DialogResult.Yes);
            Assert.Equal("a", File.ReadAllText(Dir + "Alpha/A.txt"));
            // Copies Alpha's own A.txt and pastes it into the same folder. The content must
            // survive even when the overwrite is confirmed.
            Select("A.txt");
            Click("copy");
            Ask("paste", DialogResult.Yes);
            Assert.Equal("a", File.ReadAllText(Dir + "Alpha/A.txt"));
        }

        [Fact]
        public void PasteShortcut_NumbersDuplicates()
        {
            Select("A.txt");
            Click("copy");
            Click("pasteShortcut");
            Click("pasteShortcut");
            // A shortcut holds the quoted target prefixed with its length and "#", and ends with a
            // newline. Here the quoted path is 37 characters long (30 for Dir, 5 for A.txt, 2 for
            // the quotes), so the file reads 37#"/My Documents/FileManagerTest/A.txt" followed by
            // a newline.
            string target = "\"" + Dir + "A.txt\"";
            Assert.Equal(target.Length + "#" + target + "\n", File.ReadAllText(Dir + "Shortcut to A.lnk"));
            // A second paste in the same folder gets "(2)" in its name instead of overwriting the
            // first, and both files have identical content.
            Assert.Equal(File.ReadAllText(Dir + "Shortcut to A.lnk"), File.ReadAllText(Dir + "Shortcut (2) to A.lnk"));
            Assert.Contains("Shortcut (2) to A.lnk", Items);
        }

        [Fact]
        public void RenameFileAndFolder_NewFolder()
        {
            Select("A.txt");
            Name("rename", "C.txt");
            Select("Alpha");
            Name("rename", "Gamma");
            Name("newFolder", "delta");
            // Gamma sorts after delta and C.txt after b.txt, so the ordering ignores case. Renamed
            // and new entries take their sorted places.
            Assert.Equal(new[] { "..", "beta", "delta", "Gamma", "b.txt", "C.txt" }, Items);
            Assert.True(Directory.Exists(Dir + "delta"));
        }

        [Fact]
        public void Delete_ConfirmsFileAndFolderWithContent()
        {
            Select("A.txt");
            // The delete prompt names the file. Answering No keeps it on disk.
            Assert.Equal(new[] { "Are you sure you want to delete A.txt?" }, Ask("delete", DialogResult.No));
            Assert.True(File.Exists(Dir + "A.txt"));
            Ask("delete", DialogResult.Yes);
            Select("beta");
            // A folder gets a separate prompt that mentions its content, and Yes deletes it
            // together with the sub folder inside it.
            Assert.Equal(new[] { "Are you sure you want to delete beta and all its content?" }, Ask("delete", DialogResult.Yes));
            Assert.Equal(new[] { "..", "Alpha", "b.txt" }, Items);
            Assert.False(Directory.Exists(Dir + "beta"));
        }

        [Fact]
        public void Properties_RenameAndAttributes()
        {
            Select("A.txt");
            // The properties dialog both renames the file and, with the read-only box checked,
            // sets the ReadOnly attribute.
            Name("properties", "D.txt", readOnly: true);
            Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(Dir + "D.txt") & FileAttributes.ReadOnly);
            Assert.False(File.Exists(Dir + "A.txt"));
            // Clearing the flag again lets Dispose's recursive delete remove the file.
            File.SetAttributes(Dir + "D.txt", FileAttributes.Normal);
        }

        [Fact]
        public void About_AndExit()
        {
            // Single fails unless the about item shows exactly one message box.
            Assert.StartsWith("File Manager 1.0", Ask("about", DialogResult.OK).Single());
            // The done item closes the form, so Dispose then leaves it alone.
            Click("done");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void OpenFile_GoesToTheDeviceShell()
        {
            // Opening a file row gives a shell open line with the full path in the lines Ui.Logged
            // returns, instead of navigating.
            Assert.Contains("shell: open " + Dir + "A.txt", Ui.Logged(() => Open("A.txt")));
        }

        [Fact]
        public void LeftRight_PageKeepingTheRowOffset()
        {
            // Thirty extra files, f00 to f29, make the list long enough for paging to move the top
            // row.
            for (int i = 0; i < 30; i++) File.WriteAllText(Dir + "f" + i.ToString("00") + ".txt", "");
            // Leaving and re-entering the folder reloads the list so that it includes the new
            // files.
            Open("Alpha");
            Open("..");
            Select("A.txt");
            // A.txt sits at row 3 (after "..", Alpha and beta) with the top row at 0. Right pages
            // down and keeps that offset of 3 from the new top row.
            Ui.Call(list, "OnKeyUp", new KeyEventArgs(Keys.Right));
            int top = list.TopItem.Index;
            Assert.True(top > 3);
            Assert.Equal(new[] { top + 3 }, list.SelectedIndices.Cast<int>());
            Ui.Call(list, "OnKeyUp", new KeyEventArgs(Keys.Left));
            // Left moves the top row back by 10, clamped at 0; for example, a top row of 12
            // becomes 2. The selection again stays 3 rows below the top.
            Assert.Equal(Math.Max(0, top - 10), list.TopItem.Index);
            Assert.Equal(new[] { list.TopItem.Index + 3 }, list.SelectedIndices.Cast<int>());
        }
    }
}
