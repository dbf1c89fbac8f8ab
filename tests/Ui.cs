using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The parts share one WinForms driver and one device: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives a part's form as a person would.</summary>
    public static class Ui
    {
        const BindingFlags Member = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>The runtime device folder, found as the stand-ins find it.</summary>
        public static readonly string DeviceDir = Environment.GetEnvironmentVariable("DEVICE_DIR") ?? "/var/tmp/wm-device";

        /// <summary>The device log's lines (none before the first device call).</summary>
        public static string[] LogLines()
        {
            string log = Path.Combine(DeviceDir, "device.log");
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>Runs the action; returns the device log lines written meanwhile.</summary>
        public static string[] Logged(Action action)
        {
            int before = LogLines().Length;
            action();
            return LogLines().Skip(before).ToArray();
        }

        /// <summary>Clicks the form's buttons in turn; returns the device log lines written meanwhile.</summary>
        public static string[] Click(Form form, params string[] buttons)
        {
            return Logged(() => Array.ForEach(buttons, b => Get<Button>(form, b).PerformClick()));
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens is handed to answer (with the text of
        /// a message box) and closed with the result answer gives (OK without one).
        /// Returns the texts of the message boxes shown.
        /// </summary>
        public static List<string> Modal(Action action, Func<Form, string, DialogResult> answer = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                    open.Add(f);
                foreach (Form f in open)
                    if (f.Modal && f.Visible && seen.Add(f))
                    {
                        string text = Get<string>(f, "msgbox_text");
                        if (text != null)
                            texts.Add(text);
                        f.DialogResult = answer == null ? DialogResult.OK : answer(f, text);
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Shows the form and lets it lay out and paint.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>A field of the form (its controls are private), or null where it has none.</summary>
        public static T Get<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, Member);
            return field == null ? default(T) : (T)field.GetValue(owner);
        }

        /// <summary>Calls a handler or other method of the form.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Member).Invoke(owner, args);
        }
    }
}
