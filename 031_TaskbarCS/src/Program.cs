/*
 * Starts the message loop with Form1 until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Taskbar_CS
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
