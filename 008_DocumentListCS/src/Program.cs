using System;
using System.Windows.Forms;

namespace DocumentList_CS
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main() 
		{
			// Blocks until Form1 closes, so closing the form ends the program.
			Application.Run(new Form1());
		}
	}
}
