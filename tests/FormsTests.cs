/*
 * Shows several sample forms and drives them through their controls, or by calling protected
 * handlers with Ui.Call. Results are then read back from control properties, status bars and the
 * message texts that Ui.Modal returns. The combo box tests share ComboForm, which captures the
 * message raised on load and hands back the combo box. The document list test writes two files and
 * removes them in a finally block, so the pictures folder is left as it was.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The parts on the device's forms library and window messages: 003, 004, 008, 013, 015.</summary>
    public class FormsTests
    {
        static readonly string Dir = Ui.DeviceDir;

        [Fact]
        public void Controls_TimeAndCapitalAtCaret()
        {
            var form = Ui.Show(new Controls_CS.Form1());
            var box = Ui.Get<TextBox>(form, "txtCurTime");
            Ui.Get<Button>(form, "butGetTime").PerformClick();
            // The box must hold a parseable time within five seconds of now, in either direction.
            Assert.InRange((DateTime.Parse(box.Text) - DateTime.Now).Duration().TotalSeconds, 0, 5);
            box.Text = "abcd";
            box.SelectionStart = 2;
            // Calling OnKeyPress directly inserts nothing by itself. Only the handler's own work
            // shows: "x" at caret 2 becomes "abXcd" with the caret at 3, while the unhandled "1"
            // adds nothing.
            foreach (char c in "x1")
            {
                var e = new KeyPressEventArgs(c);
                Ui.Call(box, "OnKeyPress", e);
                Assert.Equal(char.IsLetter(c), e.Handled); // a digit is left to the box
            }
            Assert.Equal("abXcd", box.Text);
            Assert.Equal(3, box.SelectionStart);
            form.Close();
        }

        static ComboBoxEx.Form1 ComboForm(out ComboBox combo)
        {
            ComboBoxEx.Form1 form = null;
            // Showing the form raises one message with the combo box's width, so the form is
            // created inside Ui.Modal to capture it.
            Assert.Equal(new[] { "Длина ComboBox равна: 100" }, Ui.Modal(() => Ui.Show(form = new ComboBoxEx.Form1())));
            combo = Ui.Get<ComboBox>(form, "comboBox1");
            return form;
        }

        [Fact]
        public void ComboBox_WidthOnLoadAndSet()
        {
            var form = ComboForm(out ComboBox combo);
            Ui.Get<Button>(form, "butSetWidthCB").PerformClick();
            // The set-width button widens the drop-down list to 230.
            Assert.Equal(230, combo.DropDownWidth);
            form.Close();
        }

        [Fact]
        public void ComboBox_ShowHideAndState()
        {
            var form = ComboForm(out ComboBox combo);
            var info = Ui.Get<Label>(form, "lbInfo");
            Ui.Get<Button>(form, "butShowDrop").PerformClick();
            Assert.True(combo.DroppedDown);
            // The state item reads DroppedDown at the moment of the click and reports it in the
            // label.
            Ui.Get<MenuItem>(form, "menuItemCheckState").PerformClick();
            Assert.Equal("Список открыт", info.Text);
            Ui.Get<Button>(form, "butHideDrop").PerformClick();
            Assert.False(combo.DroppedDown);
            Ui.Get<MenuItem>(form, "menuItemCheckState").PerformClick();
            Assert.Equal("Список скрыт", info.Text);
            Ui.Get<MenuItem>(form, "menuItemExit").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ComboBox_TypingSelectsFirstStartingItem()
        {
            var form = ComboForm(out ComboBox combo);
            var text = Ui.Get<TextBox>(form, "txtTest");
            // Setting Text runs the text box's change handler, which selects the first combo box
            // item that starts with the text. A text that matches no item gives -1.
            text.Text = "мур"; // case is ignored
            Assert.Equal(2, combo.SelectedIndex);
            text.Text = "Кот!";
            Assert.Equal(-1, combo.SelectedIndex);
            form.Close();
        }

        [Fact]
        public void DocumentList_ListsByTypeAndReportsActivated()
        {
            string pictures = "/My Documents/My Pictures/";
            // A JPG with an upper-case extension and a txt file check that the listing matches the
            // extension regardless of case and leaves out other types.
            File.WriteAllText(pictures + "t5.JPG", "");
            File.WriteAllText(pictures + "t5.txt", "");
            var form = Ui.Show(new DocumentList_CS.Form1());
            try
            {
                var types = Ui.Get<ComboBox>(form, "cboFileType");
                // The document list keeps its ListView as its first child control.
                var list = (ListView)Ui.Get<Control>(form, "docListFile").Controls[0];
                types.SelectedIndex = 0;
                var names = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                Assert.Contains("t5.JPG", names);
                Assert.All(names, n => Assert.EndsWith(".jpg", n, StringComparison.OrdinalIgnoreCase));
                types.SelectedIndex = 1;
                var wav = list.Items.Cast<ListViewItem>().ToList();
                // The second file type lists the two wav files in this order.
                Assert.Equal(new[] { "bells.wav", "ring.wav" }, wav.Select(i => i.Text));
                wav[1].Selected = true;
                Ui.Call(list, "OnItemActivate", EventArgs.Empty);
                // Activating a row puts its full path, written with backslashes, into the status
                // bar.
                Assert.Equal("\\My Documents\\My Music\\ring.wav", Ui.Get<StatusBar>(form, "statusBar1").Text);
            }
            finally
            {
                // Runs even when an assertion fails, so later tests see the pictures folder
                // unchanged.
                form.Close();
                File.Delete(pictures + "t5.JPG");
                File.Delete(pictures + "t5.txt");
            }
        }

        [Fact]
        public void LineCount_SeveralLines()
        {
            var form = Ui.Show(new GetLineCount_CS.Form1());
            var box = Ui.Get<TextBox>(form, "textBox1");
            // Three lines separated by CRLF give a count of 3.
            box.Text = "один\r\nдва\r\nтри";
            Ui.Get<Button>(form, "butGetNumber").PerformClick();
            Assert.Equal("Число строк: 3", Ui.Get<StatusBar>(form, "sbInfo").Text);
            form.Close();
        }

        [Fact]
        public void InputPanel_MovesJumpBoxAboveIt()
        {
            var form = Ui.Show(new InputPanel_CS.Form1());
            var jump = Ui.Get<TextBox>(form, "txtJump");
            // For each text box, focusing it must move txtJump up to 120, and focusing the button
            // must return it to 200. DoEvents lets the focus changes be handled before Top is
            // read.
            foreach (string box in new[] { "txtTest", "txtJump" })
            {
                Ui.Get<TextBox>(form, box).Focus();
                Application.DoEvents();
                Assert.Equal(120, jump.Top);
                Ui.Get<Button>(form, "button1").Focus();
                Application.DoEvents();
                Assert.Equal(200, jump.Top);
            }
            form.Close();
        }
    }
}
