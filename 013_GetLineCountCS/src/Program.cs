/*
 * Runs Form1 as the main window, returning once that form closes.
 */
using System;
using System.Windows.Forms;

namespace GetLineCount_CS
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
