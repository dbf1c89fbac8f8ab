using System;

namespace SoftReset_CS
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
            // Blocks until the form closes, then the process exits.
            System.Windows.Forms.Application.Run(new Form1());
		}
	}
}
