/*
 * Shows each sample form and drives it through its controls, or by calling its protected handlers
 * with Ui.Call. The outcome is checked through control text, pixels painted onto a bitmap or
 * copied from the screen, or the message texts that Ui.Modal returns. The storage card test
 * changes the current directory while it writes and restores it in a finally block. Its exit item
 * must dispose the form, while the other tests close or dispose their form themselves.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The parts that need no device stand-in: 002, 010, 012, 018, 022, 023, 032, 033.</summary>
    public class SimpleFormsTests
    {
        [Fact]
        public void Bricks_StartNoticeAndFacts()
        {
            Bricks.Form1 form = null;
            // The constructor reports in a message box where the program runs, so the form is
            // built inside Ui.Modal.
            Assert.Equal(new[] { "Программа запущена на настольном компьютере" },
                Ui.Modal(() => form = new Bricks.Form1()));
            var list = Ui.Get<ComboBox>(Ui.Show(form), "cboList");
            var info = Ui.Get<TextBox>(form, "txtInfo");
            var program = typeof(Bricks.Form1).Assembly;
            // Each list index maps to one fact, in this order: runtime version, OS version,
            // program folder, code base folder prefixed with "file:", startup folder and host
            // name.
            string[] expected = { Environment.Version.ToString(), Environment.OSVersion.ToString(),
                Path.GetDirectoryName(program.Location), "file:" + Path.GetDirectoryName(new Uri(program.CodeBase).LocalPath), Environment.GetFolderPath(Environment.SpecialFolder.Startup),
                System.Net.Dns.GetHostName() };
            for (int i = 0; i < expected.Length; i++)
            {
                list.SelectedIndex = i;
                Assert.Equal(expected[i], info.Text);
            }
            form.Close();
        }

        [Fact]
        public void DrawPie_PaintsTheSlices()
        {
            var form = new DrawPie_CS.Form1();
            using (var bitmap = new Bitmap(240, 268))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // A white background lets points outside the slices be told apart from painted
                // ones.
                g.Clear(Color.White);
                Ui.Call(form, "OnPaint", new PaintEventArgs(g, new Rectangle(0, 0, 240, 268)));
                // The sampled points fall inside the green, blue and red slices, plus one point
                // left unpainted.
                Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(131, 188).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(90, 150).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(150, 140).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(160, 175).ToArgb());
            }
            form.Dispose();
        }

        [Fact]
        public void FindStorageCards_CountsCardsAndWritesFile()
        {
            var form = Ui.Show(new FindStorageCards.Form1());
            var found = Ui.Modal(() => Ui.Get<MenuItem>(form, "menuFindCards").PerformClick());
            // One message appears per card found, followed by a final count message, so the count
            // equals the number of messages minus one.
            Assert.Equal("Число флэш-карточек: " + (found.Count - 1), found[found.Count - 1]);
            string cwd = Environment.CurrentDirectory;
            // Relative paths resolve against the root during the write. The finally block restores
            // the old directory.
            Environment.CurrentDirectory = "/";
            try
            {
                var written = Ui.Modal(() => Ui.Get<MenuItem>(form, "menuWriteFile").PerformClick());
                // With cards present, the file goes into the last card reported, whose name is the
                // third space-separated word of its message. Without cards, test.txt is written to
                // the current directory, which here is the root.
                string file = found.Count > 1 ? found[found.Count - 2].Split(' ')[2] + "/test.txt" : "test.txt";
                Assert.Equal(new[] { "Создан файл: " + file }, written);
                Assert.Equal("Этот текст был записан на карточку памяти", File.ReadAllText(Path.Combine("/", file)));
                File.Delete(Path.Combine("/", file));
            }
            finally { Environment.CurrentDirectory = cwd; }
            Ui.Get<MenuItem>(form, "menuExit").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Paint_RubberBandPencilPensAndClear()
        {
            var form = Ui.Show(new Paint_CS.Form1());
            Func<int, int, Color> pixel = (x, y) =>
            {
                using (var shot = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(shot))
                {
                    // Reads one pixel from the screen at the form's point, so the form must be
                    // shown for the result to hold.
                    g.CopyFromScreen(form.PointToScreen(new Point(x, y)), Point.Empty, new Size(1, 1));
                    return shot.GetPixel(0, 0);
                }
            };
            // Calls a mouse handler directly with the left button at form coordinates.
            Action<string, int, int> mouse = (raise, x, y) =>
                Ui.Call(form, raise, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            // Dragging from (10,10) over (100,10) and releasing at (10,100) leaves only the last
            // rubber band line. (10,50) lies on it, while (50,10), on the earlier line, is
            // background again.
            mouse("OnMouseDown", 10, 10);
            mouse("OnMouseMove", 100, 10);
            mouse("OnMouseMove", 10, 100);
            mouse("OnMouseUp", 10, 100);
            Assert.Equal(Color.LightBlue.ToArgb(), pixel(10, 50).ToArgb());
            Assert.Equal(form.BackColor.ToArgb(), pixel(50, 10).ToArgb());

            // In pencil mode each move draws a segment in the current pen. Red segments run from
            // (150,10) to (150,60) and on to (200,60); after the pen changes without a release, a
            // green segment runs to (200,100).
            Ui.Get<MenuItem>(form, "mnuPaint").PerformClick();
            Ui.Get<MenuItem>(form, "mnuRedPen").PerformClick();
            mouse("OnMouseDown", 150, 10);
            mouse("OnMouseMove", 150, 60);
            mouse("OnMouseMove", 200, 60);
            Assert.Equal(Color.Red.ToArgb(), pixel(150, 30).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), pixel(180, 60).ToArgb());
            Ui.Get<MenuItem>(form, "mnuGreenPen").PerformClick();
            mouse("OnMouseMove", 200, 100);
            Assert.Equal(Color.Green.ToArgb(), pixel(200, 80).ToArgb());

            // Clear paints over the strokes with the background colour.
            Ui.Get<MenuItem>(form, "mnuClear").PerformClick();
            Assert.Equal(form.BackColor.ToArgb(), pixel(150, 30).ToArgb());
            form.Close();
        }

        [Fact]
        public void Radiobutton_QuizAnswers()
        {
            var form = Ui.Show(new Radiobutton.Form1());
            string lost = "Увы, вы проиграли", won = "Поздравляю! Вы выиграли миллион!";
            var texts = Ui.Modal(() =>
            {
                // Checking each option in turn raises one message, and only the fourth is the
                // winning answer.
                foreach (string name in new[] { "radClub1", "radClub2", "radClub3", "radClub4" })
                    Ui.Get<RadioButton>(form, name).Checked = true;
            });
            Assert.Equal(new[] { lost, lost, lost, won }, texts);
            form.Close();
        }

        [Fact]
        public void ScrollBar_ValueInLabel()
        {
            var form = Ui.Show(new DeviceApplication1.Form1());
            var label = Ui.Get<Label>(form, "lblScroll");
            // The label starts at the bar's initial value and follows each change.
            Assert.Equal("50", label.Text);
            Ui.Get<VScrollBar>(form, "vScrollBar1").Value = 73;
            Assert.Equal("73", label.Text);
            form.Close();
        }

        [Fact]
        public void TrackBar_EachSliderMovesTheOther()
        {
            var form = Ui.Show(new TrackBar_CS.Form1());
            TrackBar vert = Ui.Get<TrackBar>(form, "trackVert"), horiz = Ui.Get<TrackBar>(form, "trackHoriz");
            // Setting either bar copies its value to the other.
            vert.Value = 7;
            Assert.Equal(7, horiz.Value);
            horiz.Value = 2;
            Assert.Equal(2, vert.Value);
            form.Close();
        }

        [Fact]
        public void TreeView_TheTree()
        {
            var form = Ui.Show(new TreeView_CS.Form1());
            var nodes = Ui.Get<TreeView>(form, "treeView1").Nodes;
            // Three top-level nodes, the second of which holds two children with the same text.
            Assert.Equal(new[] { "Главное дерево", "Узел с дочерними узлами", "Просто узел" }, nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "дочерний узел", "дочерний узел" }, nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
            form.Close();
        }
    }
}
