using System;
using System.Windows.Forms;

namespace InputPanel_CS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Run blocks until Form1 closes, and Main then returns.
            Application.Run(new Form1());
        }
    }
}
