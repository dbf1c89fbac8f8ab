using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class BricksTests
    {
        [Fact]
        public void StartNoticeAndFacts()
        {
            Bricks.Form1 form = null;
            var texts = Ui.Modal(() => form = new Bricks.Form1());
            Assert.Equal(new[] { "Программа запущена на настольном компьютере" }, texts);
            Ui.Show(form);
            var list = Ui.Get<ComboBox>(form, "cboList");
            var info = Ui.Get<TextBox>(form, "txtInfo");
            list.SelectedIndex = 0;
            Assert.Equal(System.Environment.Version.ToString(), info.Text);
            form.Close();
        }
    }
}
