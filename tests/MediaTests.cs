/*
 * Checks drawing and saving pictures, sound playback through the log lines the sound calls write,
 * and programs started in other processes. Await notes the log length before it acts and polls
 * only the newer lines for a line with a given start. Close reads the process id out of such a
 * line, kills that process and returns the message that follows. The mp3 file on the storage card
 * is moved away and restored in one test, so the other playback tests can rely on it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Pictures, sounds and device programs: 014, 019, 021 and 002's open.</summary>
    public class MediaTests
    {
        const string Mp3 = "/Storage Card/dudachi.mp3";

        /// <summary>Runs the action, then waits for a device log line (from another process) that starts so.</summary>
        static string Await(Action action, string start)
        {
            // Counting the lines first means a matching line from an earlier test is never taken.
            int before = Ui.LogLines().Length;
            action();
            // Polls up to 300 times at 100 ms intervals, about 30 seconds, before throwing. The
            // sleep sits in the loop's step, so the first check happens at once.
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
            {
                string line = Ui.LogLines().Skip(before).FirstOrDefault(l => l.StartsWith(start));
                if (line != null)
                    return line;
            }
            throw new TimeoutException(start);
        }

        /// <summary>Closes the device program that recorded "name (process N): ..." and returns the rest.</summary>
        static string Close(string line)
        {
            // For "cgacutil (process 42): text", open is 18, just past "(process ", and close is
            // 20, at "): ". The id is therefore "42" and the returned rest is "text".
            int open = line.IndexOf("(process ") + 9, close = line.IndexOf("): ");
            // Kills the started program so it does not outlive the test.
            Process.GetProcessById(int.Parse(line.Substring(open, close - open))).Kill();
            return line.Substring(close + 3);
        }

        [Fact]
        public void Graphics_DrawsSavesAndExits()
        {
            var form = Ui.Show(new Graphics_CS.Form1());
            var bitmap = new Bitmap(240, 268);
            var lent = Graphics.FromImage(bitmap);
            // The form is painted onto an offscreen bitmap so that exact pixels can be sampled.
            Ui.Call(form, "OnPaint", new PaintEventArgs(lent, new Rectangle(0, 0, 240, 268)));
            lent.FillRectangle(Brushes.Black, 0, 0, 1, 1); // still the caller's after the paint
            // Colours are compared as ARGB ints because Color equality also compares names, and a
            // named colour never equals a GetPixel result.
            int blue = Color.FromArgb(0x33, 0x66, 0xcc).ToArgb(), yellow = Color.FromArgb(0xff, 0xcc, 0x00).ToArgb();
            Assert.Equal(blue, bitmap.GetPixel(30, 30).ToArgb()); // \Windows\msn.bmp drawn
            Assert.Equal(blue, bitmap.GetPixel(70, 150).ToArgb()); // and as the circle's texture
            Assert.Equal(yellow, bitmap.GetPixel(100, 230).ToArgb()); // \windows\banner.gif

            // Deleting the file first ensures the size check reads the file that this save wrote.
            File.Delete("/My Documents/msn.jpg");
            Ui.Get<MenuItem>(form, "menuItemSave").PerformClick();
            using (var saved = new Bitmap("/My Documents/msn.jpg"))
                Assert.Equal(new Size(48, 48), saved.Size);
            Ui.Get<MenuItem>(form, "menuItemExit").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void PlaySound_ResourceAndFile()
        {
            var form = Ui.Show(new PlaySound_CS.Form1());
            var log = Ui.Click(form, "butResource", "butFile");
            // The resource is played from a temporary path, so only the shape of that path is
            // matched.
            Assert.Matches(@"^SndPlaySync /tmp/\S+: WAV, 0\.10 s played$", log[0]); // the embedded chimes.wav
            Assert.Equal("SndPlaySync Windows\\alarm3.wav: WAV, 0.10 s played", log[1]);
            form.Close();
        }

        [Fact]
        public void PlaySound_Mp3StartStopAndStopAgain()
        {
            var form = Ui.Show(new PlaySound_CS.Form1());
            Assert.Equal(new[] { "SndPlaySync \\Storage Card\\dudachi.mp3: MP3, 1.01 s played" }, Ui.Click(form, "butMP3Play"));
            // Start opens the file and plays it asynchronously. Stop closes it and then stops,
            // giving four log lines in this order.
            Assert.Equal(new[] { "SndOpen \\Storage Card\\dudachi.mp3: MP3, 1.01 s", "SndPlayAsync \\Storage Card\\dudachi.mp3: playing",
                "SndClose \\Storage Card\\dudachi.mp3", "SndStop \\Storage Card\\dudachi.mp3: stopped" }, Ui.Click(form, "butStart", "butStop"));
            var again = Ui.Click(form, "butStop", "butStart", "butStop"); // the old handle is closed once more: refused
            // The handle value varies from run to run, so only its hex form is matched.
            Assert.Matches(@"^SndClose 0x[0-9a-f]+: not an open sound$", again[0]);
            Assert.Equal("SndStop \\Storage Card\\dudachi.mp3: stopped", again.Last());
            Assert.False(form.IsDisposed);
            form.Close();
        }

        [Fact]
        public void PlaySound_WithoutTheCardsFile()
        {
            var form = Ui.Show(new PlaySound_CS.Form1());
            // With the file moved away, the play button logs nothing. The finally block puts the
            // file back even if the assertion fails.
            File.Move(Mp3, Mp3 + ".away");
            try
            {
                Assert.Empty(Ui.Click(form, "butMP3Play"));
            }
            finally { File.Move(Mp3 + ".away", Mp3); }
            form.Close();
        }

        [Fact]
        public void ProcessDemo_RunsCgacutilAndFexplore()
        {
            var form = Ui.Show(new ProcessDemo.MainForm());
            // Each button starts a program and its log line is awaited. Close then kills the
            // program and returns the rest of the line: the framework version here, and the
            // windows folder's item count below.
            Assert.Equal(".NET Compact Framework " + Environment.Version,
                Close(Await(() => Ui.Get<Button>(form, "butCFVersion").PerformClick(), "cgacutil (process ")));
            Assert.Matches(@"^\\windows, \d+ items$",
                Close(Await(() => Ui.Get<Button>(form, "butRunExplorer").PerformClick(), "fexplore (process ")));
            form.Close();
        }

        [Fact]
        public void Bricks_OpensTheDefaultFile()
        {
            Bricks.Form1 form = null;
            // The constructor shows a message box, so it runs inside Ui.Modal.
            Ui.Modal(() => form = new Bricks.Form1());
            var list = Ui.Get<ComboBox>(Ui.Show(form), "cboList");
            // Choosing the last list entry asks the shell to open the default htm file.
            Await(() => list.SelectedIndex = list.Items.Count - 1, "shell: open /Windows/default_0419.htm");
            form.Close();
        }
    }
}
