/*
 * Drives the device-library sample forms through the Ui helper. Each test shows a form, clicks
 * buttons by control name, and checks either the log lines and message texts that Ui returns or
 * the small state files the clicks leave in the device folder. Tests that touch shared device
 * setup (the shortcut file, the clock offset, TZ) reset or restore it first or afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>The parts on the device's system library: 007, 016, 017, 020, 027, 028, 030, 031.</summary>
    public class DeviceTests
    {
        static readonly string Dir = Ui.DeviceDir;

        /// <summary>
        /// Trim drops surrounding whitespace such as a final newline, so the bare word ("idle",
        /// "shown", "soft") can be compared.
        /// </summary>
        static string State(string name) => File.ReadAllText(Path.Combine(Dir, name)).Trim();

        [Fact]
        public void CreateShortcut_WritesAndReadsTarget()
        {
            var form = Ui.Show(new CreateShortcut_CS.Form1());
            // Deleted first so the check below can only pass if this click wrote the file.
            File.Delete("/My Documents/shortcut.lnk");
            Ui.Click(form, "butCreateShortcut");
            // The prefix 17 is the length of \Windows\calc.exe (1 + 7 + 1 + 8 characters),
            // followed by # and the target.
            Assert.Equal("17#\\Windows\\calc.exe\n", File.ReadAllText("/My Documents/shortcut.lnk"));
            Assert.Equal(new[] { "\\Windows\\calc.exe" }, Ui.Modal(() => Ui.Click(form, "butGetShortcutPath")));
            form.Close();
        }

        [Fact]
        public void Memory_ShowsMeminfoClamped()
        {
            var form = Ui.Show(new MemoryDemo.Form1());
            string text = Ui.Modal(() => Ui.Click(form, "butMemory")).Single();
            // The first meminfo line reads "MemTotal: N kB"; dropping empty pieces from the space
            // split leaves N second, and times 1024 gives bytes.
            long total = long.Parse(File.ReadAllLines("/proc/meminfo")[0].Split(' ').Where(s => s != "").ElementAt(1)) * 1024;
            // The expected figure is clamped to uint.MaxValue, so a machine with more than 4 GiB
            // expects 4294967295.
            Assert.Contains("Общий объем физической памяти: " + Math.Min(total, uint.MaxValue) + "\n", text);
            form.Close();
        }

        [Fact]
        public void MultilineButton_GainsStyleOnLoad()
        {
            var form = new MultilineButton_CS.Form1();
            var log = Ui.Logged(() => Ui.Show(form));
            IntPtr hwnd = Ui.Get<Button>(form, "butMultiline").Handle;
            string set = log.Single(l => l.StartsWith("SetWindowLong(0x" + hwnd.ToString("x") + ", -16, "));
            // Index -16 is GWL_STYLE; the new style is the eight hex digits after ", 0x" and the
            // old one the line's last eight, and the new must be the old plus 0x2000
            // (BS_MULTILINE).
            uint style = Convert.ToUInt32(set.Substring(set.IndexOf(", 0x") + 4, 8), 16), old = Convert.ToUInt32(set.Substring(set.Length - 8), 16);
            Assert.Equal(old | 0x2000, style);
            form.Close();
        }

        [Fact]
        public void PowerState_ScreenOffAndOn()
        {
            var form = Ui.Show(new PowerState.Form1());
            Assert.Contains("SetSystemPowerState((null), 0x100000, 0x1) = 0 power state idle", Ui.Click(form, "butTurnOff"));
            Assert.Equal("idle", State("power"));
            Ui.Click(form, "butTurnOn");
            Assert.Equal("on", State("power"));
            form.Close();
        }

        [Fact]
        public void Sip_ShowAndHide()
        {
            var form = Ui.Show(new SIPAPIDemo.Form1());
            Ui.Click(form, "butShowSIP");
            Assert.Equal("shown", State("sip"));
            Ui.Click(form, "butHideSIP");
            Assert.Equal("hidden", State("sip"));
            form.Close();
        }

        [Fact]
        public void SoftReset_ResetRequestAndHardReset()
        {
            var form = Ui.Show(new SoftReset_CS.Form1());
            Assert.Equal(new[] { "SetSystemPowerState((null), 0x800000, 0x0) = 0 power state reset",
                "SetSystemPowerState: soft reset requested" }, Ui.Click(form, "butSoftReset"));
            Assert.Equal("soft", State("reboot"));
            Assert.Equal(new[] { "SetCleanRebootFlag(): clean boot flag set", "KernelIoControl(0x0101003c) = 1 IOCTL_HAL_REBOOT",
                "KernelIoControl: hard (clean boot) reset requested" }, Ui.Click(form, "butHardReset"));
            Assert.Equal("hard", State("reboot"));
            form.Close();
        }

        [Fact]
        public void SystemTime_ShowsLocalAndAddsAnHourIntoNextYear()
        {
            Environment.SetEnvironmentVariable("TZ", "Europe/Moscow"); // UTC+3
            TimeZoneInfo.ClearCachedData();
            string offsetFile = Path.Combine(Dir, "clock.offset");
            string saved = File.Exists(offsetFile) ? File.ReadAllText(offsetFile) : "0";
            // The offset puts the device clock at 23:40 UTC on the year's last day, which is 2:40
            // at UTC+3; one hour on gives 3:40 local and 00:40 UTC the next day, so the set time
            // crosses into the next year.
            long offset = (long)(new DateTime(2026, 12, 31, 23, 40, 0, DateTimeKind.Utc) - DateTime.UtcNow).TotalMilliseconds;
            File.WriteAllText(offsetFile, offset.ToString());
            var form = Ui.Show(new SystemTime_CS.Form1());
            try
            {
                Assert.Equal(new[] { "Текущее время: 2:40" }, Ui.Modal(() => Ui.Click(form, "butGetTime")));
                var log = Ui.Logged(() => Assert.Equal(new[] { "Новое время: 3:40" }, Ui.Modal(() => Ui.Click(form, "butSetTime"))));
                Assert.Matches(@"^SetSystemTime\(2027-01-01 00:40:00\.\d{3} UTC\) = 1$", log.Last());
                // The stored offset must grow by one hour, 3600000 ms, or fall short of it by at
                // most 5 seconds, never exceed it.
                Assert.InRange(long.Parse(State("clock.offset")) - offset, 3600000 - 5000, 3600000);
            }
            finally { File.WriteAllText(offsetFile, saved); form.Close(); Environment.SetEnvironmentVariable("TZ", null); TimeZoneInfo.ClearCachedData(); }
        }

        [Fact]
        public void Taskbar_HideShowDisableEnable()
        {
            var form = Ui.Show(new Taskbar_CS.Form1());
            var log = Ui.Click(form, "butHideTaskbar", "butShowTaskbar", "butDisableTaskbar", "butEnableTaskbar");
            // FindWindow lines are set aside; the last word of each remaining line is the taskbar
            // state, in click order.
            Assert.Equal(new[] { "hidden", "shown", "disabled", "enabled" }, log.Where(l => !l.StartsWith("FindWindow")).Select(l => l.Split(' ').Last()));
            // Every FindWindow lookup must have logged the same window handle.
            Assert.All(log.Where(l => l.StartsWith("FindWindow")), l => Assert.EndsWith("= 0x60000001", l));
            form.Close();
        }
    }
}
