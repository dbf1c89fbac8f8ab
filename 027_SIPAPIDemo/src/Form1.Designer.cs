namespace SIPAPIDemo
{
  partial class Form1
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.butShowSIP = new System.Windows.Forms.Button();
      this.butHideSIP = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // butShowSIP
      // 
      this.butShowSIP.Location = new System.Drawing.Point(3, 28);
      this.butShowSIP.Name = "butShowSIP";
      this.butShowSIP.Size = new System.Drawing.Size(109, 23);
      this.butShowSIP.TabIndex = 0;
      this.butShowSIP.Text = "Показать SIP";
      this.butShowSIP.Click += new System.EventHandler(this.butShowSIP_Click);
      // 
      // butHideSIP
      // 
      this.butHideSIP.Location = new System.Drawing.Point(128, 28);
      this.butHideSIP.Name = "butHideSIP";
      this.butHideSIP.Size = new System.Drawing.Size(109, 23);
      this.butHideSIP.TabIndex = 1;
      this.butHideSIP.Text = "Скрыть SIM";
      this.butHideSIP.Click += new System.EventHandler(this.butHideSIP_Click);
      // 
      // Form1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(240, 294);
      this.Controls.Add(this.butHideSIP);
      this.Controls.Add(this.butShowSIP);
      this.Name = "Form1";
      this.Text = "SIP Demo";
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button butShowSIP;
    private System.Windows.Forms.Button butHideSIP;
  }
}
