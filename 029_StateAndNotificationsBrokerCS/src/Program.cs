using System;
using System.Windows.Forms;

namespace StateAndNotificationsBroker_CS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Blocks until the form closes; the program ends when Main returns.
            Application.Run(new Form1());
        }
    }
}
