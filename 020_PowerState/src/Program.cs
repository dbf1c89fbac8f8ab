/*
 * Starts the message loop with Form1 as the main window.
 */
using System;

namespace PowerState
{
	internal static class Program
	{
		[MTAThread]
		static void Main()
		{
			System.Windows.Forms.Application.Run(new Form1());
		}
	}
}
