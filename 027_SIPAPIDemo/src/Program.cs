/*
 * Runs the form's message loop on an MTA main thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace SIPAPIDemo {
  static class Program {
    [MTAThread]
    static void Main() {
      Application.Run(new Form1());
    }
  }
}
