using System;
using System.Windows.Forms;

namespace SendEmail_CS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks until Form1 closes, then the program exits.
            Application.Run(new Form1());
        }
    }
}
