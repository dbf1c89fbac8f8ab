// Stand-in for the device program \Windows\cgacutil.exe: shows the version of the
// installed .NET Compact Framework (here the runtime that runs the device's programs)
// and records it in the device log.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        string version = Environment.Version.ToString();
        string dir = Environment.GetEnvironmentVariable("DEVICE_DIR");
        File.AppendAllText(Path.Combine(string.IsNullOrEmpty(dir) ? "/var/tmp/wm-device" : dir, "device.log"),
            "cgacutil (process " + Process.GetCurrentProcess().Id + "): .NET Compact Framework " + version + "\n");
        MessageBox.Show(version, ".NET Compact Framework");
    }
}
