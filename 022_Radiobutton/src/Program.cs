using System;
using System.Windows.Forms;

namespace Radiobutton
{
	internal static class Program
	{
		/// <summary>
		/// Главная точка входа в программу
		/// </summary>
		[MTAThread]
		private static void Main() 
		{
			// Runs the message loop until Form1 closes.
			Application.Run(new Form1());
		}
	}
}
