/*
 * Runs a MainForm message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ProcessDemo
{
  static class Program
  {
    [MTAThread]
    static void Main()
    {
      Application.Run( new MainForm() );
    }
  }
}
