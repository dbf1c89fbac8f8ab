/*
 * Starts the application by running Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace ComboBoxEx {
    static class Program {
        [MTAThread]
        private static void Main() {
            Application.Run( new Form1());
        }
    }
}
