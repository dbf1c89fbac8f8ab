using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace SoftReset_CS
{
	public class Form1 : System.Windows.Forms.Form
    {                
        [DllImport("Coredll.dll", EntryPoint = "SetCleanRebootFlag")]
        internal static extern void SetCleanRebootFlag();

        /// <summary>
        /// Each state is a single distinct bit, so values can be OR-ed together and tested with
        /// bitwise checks.
        /// </summary>
        [Flags]
        public enum Power : uint
        {
            POWER_STATE_ON = 0x00010000,   // ON state = full power, display on
            POWER_STATE_OFF = 0x00020000,  // OFF state = low power, display off
            POWER_STATE_CRITICAL = 0x00040000, // CRITICAL state = cut power to non-critical devices
            POWER_STATE_BOOT = 0x00080000,     // BOOT state = power up from BOOT)
            POWER_STATE_IDLE = 0x00100000,     // IDLE state = power up from IDLE or STANDBY with 
            // display on and no I/O
            POWER_STATE_SUSPEND = 0x00200000,  // SUSPEND state built on top of power manager code & 
            // user input
            POWER_STATE_RESET = 0x00800000,
        }

        public enum Power_Force : uint
        {
            POWER_NAME = 0x00000001,   // Indicates that the system should change the state of 
            // pszDeviceName
            POWER_FORCE = 0x00001000,  // Indicates that the device or system should be 
            // changed to the specified system power state. For example, if
            // the system power state is changed to POWER_STATE_ON, the 
            // backlight is set to full brightness. If POWER_FORCE is not 
            // used in this example, the backlight is restored to the 
            // previous level.            
        }

        public const uint FILE_DEVICE_HAL = 0x00000101;
        public const uint METHOD_BUFFERED = 0;
        public const uint FILE_ANY_ACCESS = 0;


        [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState", SetLastError = true)]
        internal static extern uint SetSystemPowerState(string psState, Power StateFlags, Power_Force Options);

        [DllImport("coredll.dll")]
        internal static extern bool KernelIoControl(uint dwIoControlCode, IntPtr lpInBuf, uint nInBufSize, IntPtr lpOutBuf, uint nOutBufSize, ref uint lpBytesReturned);


        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Without a minimize box the form can only be closed, not sent to the background.
            this.MinimizeBox = false;
        }
        

        /// <summary>
        /// Packs an I/O control code: device type in bits 16 and up, access in bits 14-15, function
        /// in bits 2-13, method in bits 0-1. Inputs are not masked, so an oversized field spills
        /// into its neighbour. Example: FILE_DEVICE_HAL, function 15, METHOD_BUFFERED,
        /// FILE_ANY_ACCESS gives 0x01010000 | 0x3C = 0x0101003C.
        /// </summary>
        public uint CTL_CODE(uint DeviceType, uint Function,
                      uint Method, uint Access)
        {
            return (DeviceType << 16) | (Access << 14) | (Function << 2) | Method;
        }
        


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butSoftReset = new System.Windows.Forms.Button();
            this.butHardReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butSoftReset
            // 
            this.butSoftReset.Location = new System.Drawing.Point(34, 25);
            this.butSoftReset.Name = "butSoftReset";
            this.butSoftReset.Size = new System.Drawing.Size(180, 37);
            this.butSoftReset.TabIndex = 0;
            this.butSoftReset.Text = "Мягкая перезагрузка";
            this.butSoftReset.Click += new System.EventHandler(this.butSoftReset_Click);
            // 
            // butHardReset
            // 
            this.butHardReset.Location = new System.Drawing.Point(34, 213);
            this.butHardReset.Name = "butHardReset";
            this.butHardReset.Size = new System.Drawing.Size(180, 32);
            this.butHardReset.TabIndex = 1;
            this.butHardReset.Text = "Жесткая перезагрузка";
            this.butHardReset.Click += new System.EventHandler(this.butHardReset_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butHardReset);
            this.Controls.Add(this.butSoftReset);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button butSoftReset;
        private System.Windows.Forms.Button butHardReset;
        /// <summary>
        /// Asks the power manager for the idle state, which per the enum means display on and no
        /// I/O.
        /// </summary>
        public void TurnScreenOn()
        {
            // A null state name lets the flags pick the state. Options of 0 omits POWER_FORCE, so
            // the backlight returns to its previous level.
            SetSystemPowerState(null, Power.POWER_STATE_IDLE, 0);

        }
        private void butSoftReset_Click(object sender, System.EventArgs e)
        {
            SetSystemPowerState(null, Power.POWER_STATE_RESET, 0);
        }
        private void butHardReset_Click(object sender, System.EventArgs e)
        {
            uint bytesReturned = 0;
            SetCleanRebootFlag();
            KernelIoControl(CTL_CODE(FILE_DEVICE_HAL, 15, METHOD_BUFFERED, FILE_ANY_ACCESS), IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesReturned);
        }
    }
}
