// Stand-in for the device program \Windows\fexplore.exe (File Explorer): lists the folder
// it is given (a device path; a relative one starts at \, as on the device), folders
// first, and records it in the device log.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string folder = args[0];
        if (!folder.StartsWith("\\") && !folder.StartsWith("/"))
            folder = "\\" + folder;
        string path = folder.Replace('\\', '/');
        var list = new ListView { Dock = DockStyle.Fill, View = View.List };
        string[] dirs = Directory.GetDirectories(path), files = Directory.GetFiles(path);
        Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
        Array.Sort(files, StringComparer.OrdinalIgnoreCase);
        foreach (string d in dirs)
            list.Items.Add("[" + Path.GetFileName(d) + "]");
        foreach (string f in files)
            list.Items.Add(Path.GetFileName(f));
        string dir = Environment.GetEnvironmentVariable("DEVICE_DIR");
        File.AppendAllText(Path.Combine(string.IsNullOrEmpty(dir) ? "/var/tmp/wm-device" : dir, "device.log"),
            "fexplore (process " + Process.GetCurrentProcess().Id + "): " + folder + ", " + list.Items.Count + " items\n");
        var form = new Form { Text = "File Explorer - " + folder, ClientSize = new System.Drawing.Size(240, 268) };
        form.Controls.Add(list);
        Application.Run(form);
    }
}
