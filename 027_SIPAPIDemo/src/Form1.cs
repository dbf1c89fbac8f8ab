/*
 * Two buttons show or hide the Windows CE soft input panel through the native SipShowIM function
 * in coredll.dll.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SIPAPIDemo
{
  public partial class Form1 : Form
  {
    [DllImport("coredll.dll", EntryPoint = "SipShowIM")]
    private static extern void SipShowIM(uint dwFlag);
    /// <summary>
    /// SipShowIM hides the panel for 0 and shows it for 1.
    /// </summary>
    private const uint SIPF_OFF = 0x00;
    private const uint SIPF_ON = 0x01;

    public Form1()
    {
      InitializeComponent();
      this.MinimizeBox = false;
    }
    private void butShowSIP_Click(object sender, EventArgs e)
    {
      SipShowIM(SIPF_ON);
    }

    private void butHideSIP_Click(object sender, EventArgs e)
    {
      SipShowIM(SIPF_OFF);
    }
  }
}
