using System;
using System.Windows.Forms;

namespace SystemTime_CS
{
    static class Program
    {

        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [MTAThread]
        static void Main()
        {

            // Runs the message loop until Form1 closes, which ends the program.
            Application.Run(new Form1());
        }
    }
}
