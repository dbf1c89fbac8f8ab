/*
 * Entry point that runs Form1 until the form closes.
 */
using System;
using System.Windows.Forms;

namespace Connections
{
	static class Program
	{
		[MTAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
