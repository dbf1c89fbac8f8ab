/*
 * Checks the double-click demo: two clicks closer together than the system double-click time must
 * raise one message, and two clicks further apart must raise none.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class DoubleClickTests
    {
        [Fact]
        public void QuickClicksReportDoubleClick_SlowOnesDont()
        {
            var form = Ui.Show(new DoubleClickDemo.Form1());
            var button = Ui.Get<Button>(form, "butDoubleClick");
            int slow = SystemInformation.DoubleClickTime + 100;
            Assert.Empty(Ui.Modal(() => { button.PerformClick(); Thread.Sleep(slow); button.PerformClick(); }));
            // Pauses again so the next pair's first click is not paired with the click before it.
            Thread.Sleep(slow);
            Assert.Equal(new[] { "Двойной щелчок!" }, Ui.Modal(() => { button.PerformClick(); button.PerformClick(); }));
            form.Close();
        }
    }
}
