using System;
using System.Windows.Forms;

namespace Appointment_CS
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the message loop, so the app ends when Form1 closes.
            Application.Run(new Form1());
        }
    }
}
