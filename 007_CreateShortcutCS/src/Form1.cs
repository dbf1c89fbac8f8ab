/*
 * Creates a shortcut file named shortcut.lnk in the Personal folder that points to
 * \Windows\calc.exe, and reads that file's target back into a message box. Each handler builds the
 * path on its own, so reading before any create shows the not-found text.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;


namespace CreateShortcut_CS {
    public partial class Form1 : Form {
        public Form1() {
            InitializeComponent();
            MinimizeBox = false;
        }

        /// <summary>
        /// Both functions come from coredll.dll, so the program runs only where that library is
        /// present.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern bool SHCreateShortcut(
          string szShortcut,
          string szTarget
        );

        [DllImport("coredll.dll")]
        static extern bool SHGetShortcutTarget(
          string szShortcut,
          StringBuilder szTarget,
          int cbMax
        );

        // Создаем ярлык
        private void butCreateShortcut_Click(object sender, EventArgs e) {
            string MyDocs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The read button looks for this same file in the same folder.
            string ShortcutPath = MyDocs + "\\shortcut.lnk";

            // Создание ярлыка для запуска Калькулятора
            bool b = SHCreateShortcut(
                            ShortcutPath,
                            "\\Windows\\calc.exe");
        }

        // Читаем ярлык
        private void butGetShortcutPath_Click(object sender, EventArgs e) {
            // The file the create button builds from the Personal folder.
            string ShortcutPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\shortcut.lnk";
            // The builder's capacity, 260, is passed as the limit, so the target must fit in that
            // buffer.
            StringBuilder targetSb = new StringBuilder(260);

            // On failure the buffer is still empty, so the message box shows either the target or
            // the not-found text.
            if (!SHGetShortcutTarget(
               ShortcutPath,
               targetSb,
               targetSb.Capacity))
                targetSb.Append("Ярлык не найден");

            MessageBox.Show(targetSb.ToString());
        }
    }
}
