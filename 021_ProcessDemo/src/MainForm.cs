/*
 * A form with two buttons, each of which launches a separate executable through Process.Start and
 * returns at once without waiting for that process or checking its result.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace ProcessDemo
{
  public class MainForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.Button butCFVersion;
    private System.Windows.Forms.Button butRunExplorer;

    protected override void Dispose( bool disposing )
    {
      if ( disposing ) 
      {
        if ( components != null ) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.mainMenu1 = new System.Windows.Forms.MainMenu();
      this.butCFVersion = new System.Windows.Forms.Button();
      this.butRunExplorer = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // butCFVersion
      // 
      this.butCFVersion.Location = new System.Drawing.Point(40, 34);
      this.butCFVersion.Name = "butCFVersion";
      this.butCFVersion.Size = new System.Drawing.Size(164, 30);
      this.butCFVersion.TabIndex = 0;
      this.butCFVersion.Text = "Версия CF";
      this.butCFVersion.Click += new System.EventHandler(this.butCFVersion_Click);
      // 
      // butRunExplorer
      // 
      this.butRunExplorer.Location = new System.Drawing.Point(44, 147);
      this.butRunExplorer.Name = "butRunExplorer";
      this.butRunExplorer.Size = new System.Drawing.Size(160, 33);
      this.butRunExplorer.TabIndex = 2;
      this.butRunExplorer.Text = "Открыть папку";
      this.butRunExplorer.Click += new System.EventHandler(this.butRunExplorer_Click);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.butRunExplorer);
      this.Controls.Add(this.butCFVersion);
      this.Menu = this.mainMenu1;
      this.Name = "MainForm";
      this.Text = "Process Demo";
      this.ResumeLayout(false);
    }
    #region Windows Forms Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    public MainForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      this.MinimizeBox = false;
    }

    private void butCFVersion_Click(object sender, System.EventArgs e)
    {
        ProcessStartInfo psi = new ProcessStartInfo();
        // The escaped string gives a rooted path with no drive letter, so the file is looked up
        // from the root of the current device.
        psi.FileName = "\\windows\\cgacutil.exe";
        Process.Start(psi);
    }

    private void butRunExplorer_Click(object sender, System.EventArgs e)
    {
        // The two-argument constructor sets the file name and the command-line argument; the
        // verbatim and escaped strings spell paths in the same form.
        ProcessStartInfo psi = new ProcessStartInfo (@"\windows\fexplore.exe","\\windows");
        Process.Start(psi);
    }
  }
}
