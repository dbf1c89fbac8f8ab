using System;
using System.Windows.Forms;

namespace FindStorageCards
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Closing Form1 ends the message loop, and the application exits.
            Application.Run(new Form1());
        }
    }
}
