/*
 * Hides, shows, disables or re-enables the device taskbar through native Windows CE calls: each
 * button handler calls one static method, which finds the window by class name and passes its
 * handle to ShowWindow or EnableWindow.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Taskbar_CS
{
    public partial class Form1 : Form
    {
        [DllImport ("coredll.dll")]
        private static extern IntPtr FindWindow(string ClassName, string WindowName);
        [DllImport ("coredll.dll")]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);
        [DllImport ("coredll.dll")]
        private static extern bool EnableWindow(IntPtr hwnd, bool fEnable);
        /// <summary>
        /// Standard ShowWindow command values for hiding and showing a window.
        /// </summary>
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        public Form1()
        {
            InitializeComponent();
            this.MinimizeBox = false;
        }

        public static void HideTaskbar()
        {
            // FindWindow returns a zero handle when no window matches, and the result is not
            // checked.
            IntPtr hwnd = FindWindow("HHTaskBar", "");
            ShowWindow(hwnd, SW_HIDE);
        }
        public static void ShowTaskBar()
        {
            IntPtr hwnd = FindWindow("HHTaskBar", "");
            ShowWindow(hwnd, SW_SHOW);
        }

        public static void DisableTaskbar()
        {
            // A null window name matches any title, so only the class name is compared.
            IntPtr hwnd = FindWindow("HHTaskBar", null);
            // A disabled window ignores mouse and keyboard input until it is enabled again.
            EnableWindow(hwnd, false);
        }

        public static void EnableTaskBar()
        {
            IntPtr hwnd = FindWindow("HHTaskBar", null);
            EnableWindow(hwnd, true);
        }

        private void butHideTaskbar_Click(object sender, EventArgs e)
        {
            HideTaskbar();
        }

        private void butShowTaskbar_Click(object sender, EventArgs e)
        {
            ShowTaskBar();
        }

        private void butDisableTaskbar_Click(object sender, EventArgs e)
        {
            DisableTaskbar();
        }

        private void butEnableTaskbar_Click(object sender, EventArgs e)
        {
            EnableTaskBar();
        }
    }
}
