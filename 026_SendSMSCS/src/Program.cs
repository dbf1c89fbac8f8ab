using System;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Forms;

namespace SendSMS_CS
{
	/// <summary>
	/// Summary description for Program.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread()]
		static void Main()
		{
         // Blocks until Form1 closes; closing it ends the program.
         Application.Run(new Form1());
		}
	}
}
