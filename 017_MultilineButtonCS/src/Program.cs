using System;
using System.Windows.Forms;

namespace MultilineButton_CS
{
internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main()
		{
			// Blocks until the form closes; Compact Framework applications run under MTAThread.
			Application.Run(new Form1());
		}

	}
}
