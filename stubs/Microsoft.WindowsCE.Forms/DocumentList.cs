// Stand-in for the device's DocumentList (Microsoft.WindowsCE.Forms): a list of the files of
// a folder under My Documents that match a filter; activating one reports its path.
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.WindowsCE.Forms
{
    public delegate void DocumentListEventHandler(object sender, DocumentListEventArgs e);

    public class DocumentListEventArgs : EventArgs
    {
        public DocumentListEventArgs(string path)
        {
            Path = path;
        }

        /// <summary>The activated document, as a device path (\My Documents\...).</summary>
        public string Path { get; }
    }

    public class DocumentList : Control
    {
        const string Root = "My Documents";
        readonly ListView list = new ListView();
        string directory = Root;
        string filter = "";

        public DocumentList()
        {
            list.Dock = DockStyle.Fill;
            list.View = View.List;
            list.MultiSelect = false;
            list.ItemActivate += (s, e) =>
            {
                if (list.SelectedItems.Count > 0)
                    DocumentActivated?.Invoke(this, new DocumentListEventArgs((string)list.SelectedItems[0].Tag));
            };
            Controls.Add(list);
        }

        /// <summary>Raised when a document of the list is opened (double click or Enter).</summary>
        public event DocumentListEventHandler DocumentActivated;

        /// <summary>The folder listed: one under My Documents, or My Documents itself.</summary>
        public string SelectedDirectory
        {
            get { return directory; }
            set { directory = value; Fill(); }
        }

        /// <summary>"description|pattern", the pattern being one mask.</summary>
        public string Filter
        {
            get { return filter; }
            set { filter = value; Fill(); }
        }

        void Fill()
        {
            string folder = string.Equals(directory, Root, StringComparison.OrdinalIgnoreCase) ? "" : directory;
            string device = "\\" + Root + (folder.Length > 0 ? "\\" + folder : "");
            string local = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), folder);
            string[] parts = filter.Split('|');
            string mask = parts.Length > 1 ? parts[1] : "*";
            // The device ignores case: *.jpg takes FLOWER.JPG too.
            var match = new Regex("^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            string[] files = Directory.Exists(local) ? Directory.GetFiles(local) : new string[0];
            Array.Sort(files, StringComparer.CurrentCultureIgnoreCase);
            list.BeginUpdate();
            list.Items.Clear();
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                if (match.IsMatch(name))
                    list.Items.Add(new ListViewItem(name) { Tag = device + "\\" + name });
            }
            list.EndUpdate();
        }
    }
}
