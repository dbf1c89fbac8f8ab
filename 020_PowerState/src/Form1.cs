/*
 * A form with two buttons that call the native SetSystemPowerState from coredll.dll: one requests
 * the idle power state to turn the screen off, the other requests the on state to restore it. No
 * state is kept between clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace PowerState
{
	/// <summary>
	/// Для отключения экрана в работе можно использовать системную функцию 
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{	// SetSystemPowerState(), определенную в библиотеке 
		// coredll.dll. В работе SetSystemPowerState() получает в качестве
		// параметра одну из процитированных констант. 
		public const int POWER_STATE_ON = 0x10000;
		public const int POWER_STATE_IDLE = 0x100000;
		public const int POWER_STATE_OFF = 0x20000;
		public const int POWER_STATE_CRITICAL = 0x40000;
		public const int POWER_STATE_BOOT = 0x80000;
		public const int POWER_STATE_SUSPEND = 0x200000;
		public const int POWER_STATE_RESET = 0x800000;

		/// <summary>
		/// Flags for the Options argument; both calls pass POWER_NAME.
		/// </summary>
		public const int POWER_NAME = 0x00000001;
		public const int POWER_FORCE = 0x00001000;
		
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button butTurnOff;
		private System.Windows.Forms.Button butTurnOn;
		

		
		/// <summary>
		/// Both handlers pass null for psState, so the requested state comes only from StateFlags;
		/// SetLastError keeps the native error code readable afterwards.
		/// </summary>
		[DllImport("coredll.dll", EntryPoint = "SetSystemPowerState", SetLastError = true)]
		private static extern int SetSystemPowerState(string psState,
			int StateFlags, int Options);
		
		private System.ComponentModel.IContainer components = null;
		
		public Form1()
		{

			InitializeComponent();
			MinimizeBox = false;
		}


		private void butTurnOff_Click(object sender, System.EventArgs e)
		{
			// Idle is requested rather than off; the return value is not checked.
			SetSystemPowerState(null, POWER_STATE_IDLE, POWER_NAME);
		}

		private void butTurnOn_Click(object sender, System.EventArgs e)
		{
			// Same call with the on state, undoing the idle request.
			SetSystemPowerState(null, POWER_STATE_ON, POWER_NAME);
		}


		/// <summary>
		/// The designer container is released only on explicit disposal, not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.butTurnOff = new System.Windows.Forms.Button();
			this.butTurnOn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// butTurnOff
			// 
			this.butTurnOff.Location = new System.Drawing.Point(60, 51);
			this.butTurnOff.Name = "butTurnOff";
			this.butTurnOff.Size = new System.Drawing.Size(125, 29);
			this.butTurnOff.TabIndex = 0;
			this.butTurnOff.Text = "Выключить экран";
			this.butTurnOff.Click += new System.EventHandler(this.butTurnOff_Click);
			// 
			// butTurnOn
			// 
			this.butTurnOn.Location = new System.Drawing.Point(58, 103);
			this.butTurnOn.Name = "butTurnOn";
			this.butTurnOn.Size = new System.Drawing.Size(126, 29);
			this.butTurnOn.TabIndex = 1;
			this.butTurnOn.Text = "Включить экран";
			this.butTurnOn.Click += new System.EventHandler(this.butTurnOn_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.butTurnOn);
			this.Controls.Add(this.butTurnOff);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}
	}
}
