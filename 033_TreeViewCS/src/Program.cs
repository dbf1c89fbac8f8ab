/*
 * Runs the message loop on Form1; the program ends when that form closes.
 */
using System;
using System.Windows.Forms;

namespace TreeView_CS {
	static class Program {
		[MTAThread]
		static void Main() {
			Application.Run(new Form1());
		}
	}
}
