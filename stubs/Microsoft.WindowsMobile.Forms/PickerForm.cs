// Stand-in for the look of the phone's picker dialogs: a full-screen window over its
// program's window, headed by its title.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Forms
{
    internal class PickerForm : Form
    {
        protected PickerForm(string title)
        {
            Text = title;
            ClientSize = new Size(240, 268);
            MinimizeBox = false;
            StartPosition = FormStartPosition.Manual;
            Location = Application.OpenForms.Count == 0 ? Point.Empty : Application.OpenForms[Application.OpenForms.Count - 1].Location;
            Controls.Add(new Label { Text = title, Location = new Point(4, 4), Size = new Size(232, 20), Font = new Font(Font, FontStyle.Bold) });
        }

        /// <summary>The list of choices: the first is selected; a double click on one chooses it.</summary>
        protected ListBox AddList(object[] items)
        {
            var list = new ListBox { Location = new Point(4, 28), Size = new Size(232, 200) };
            list.Items.AddRange(items);
            if (items.Length > 0)
                list.SelectedIndex = 0;
            list.DoubleClick += delegate { if (list.SelectedItem != null) DialogResult = DialogResult.OK; };
            Controls.Add(list);
            return list;
        }

        /// <summary>OK and Отмена in the row y, answering Enter and Escape.</summary>
        protected void AddOkCancel(int okX, int cancelX, int y)
        {
            var ok = new Button { Text = "OK", Location = new Point(okX, y), Size = new Size(72, 26), DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "Отмена", Location = new Point(cancelX, y), Size = new Size(72, 26), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
