using System;
using System.Windows.Forms;

namespace Graphics_CS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Run blocks until Form1 is closed, then Main returns and the application ends.
            Application.Run(new Form1());
        }
    }
}
