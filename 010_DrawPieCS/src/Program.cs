using System;
using System.Windows.Forms;

namespace DrawPie_CS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the message loop until the form is closed.
            Application.Run(new Form1());
        }
    }
}
