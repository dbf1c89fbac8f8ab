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
    }
}
