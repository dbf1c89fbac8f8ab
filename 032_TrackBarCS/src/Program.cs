/*
 * Starts the application, running Form1 as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace TrackBar_CS
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run (new Form1());
        }
    }
}
