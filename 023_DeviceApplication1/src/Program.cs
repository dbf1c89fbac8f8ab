namespace DeviceApplication1
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Implement an example that shows how to use ScrollBar.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Run blocks and pumps messages until this form closes, then Main returns and the app
            // exits.
            Application.Run(new Form1());
        }
    }
}
