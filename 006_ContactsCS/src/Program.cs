/*
 * Starts the program by running Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace Contacts_CS
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            // Runs the message loop until the form closes.
            Application.Run(new Form1());
        }
    }
}
