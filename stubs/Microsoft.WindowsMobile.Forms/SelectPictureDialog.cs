// Stand-in for the phone's picture picker (Microsoft.WindowsMobile.Forms.SelectPictureDialog):
// lists the pictures of InitialDirectory that match Filter and gives back the chosen one's
// path in the device's form (\Windows\x.jpg).
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    /// <summary>
    /// Unlike the real SelectPictureDialog, this stub has no CameraAccess, LockDirectory or
    /// SortOrder settings.
    /// </summary>
    public class SelectPictureDialog
    {
        /// <summary>"Description|*.BMP;*.JPG"; unset: the usual picture files.</summary>
        public string Filter { get; set; }
        /// <summary>A device folder; unset: \My Documents\My Pictures.</summary>
        public string InitialDirectory { get; set; }
        public string Title { get; set; }
        public string FileName { get; private set; } = string.Empty;

        public DialogResult ShowDialog()
        {
            string folder = (InitialDirectory ?? @"\My Documents\My Pictures").Replace('/', '\\').TrimEnd('\\');
            string[] patterns = (Filter ?? "|*.jpg;*.jpeg;*.bmp;*.gif;*.png").Split('|').ElementAtOrDefault(1)?.Split(';') ?? new[] { "*" };
            var match = new Regex("^(" + string.Join("|", patterns.Select(p => Regex.Escape(p.Trim()).Replace("\\*", ".*").Replace("\\?", "."))) + ")$",
                RegexOptions.IgnoreCase);
            string local = folder.Replace('\\', '/');
            string[] names = Directory.Exists(local)
                ? Directory.GetFiles(local).Select(Path.GetFileName).Where(n => match.IsMatch(n)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray()
                : new string[0];
            using (var picker = new PicturePicker(Title ?? "Выбор рисунка", names))
            {
                if (picker.ShowDialog() != DialogResult.OK || picker.list.SelectedItem == null)
                    return DialogResult.Cancel;
                FileName = folder + "\\" + picker.list.SelectedItem;
                return DialogResult.OK;
            }
        }
    }

    internal class PicturePicker : PickerForm
    {
        internal ListBox list;

        public PicturePicker(string title, string[] names)
            : base(title)
        {
            list = AddList(names);
            AddOkCancel(40, 128, 236);
        }
    }
}
