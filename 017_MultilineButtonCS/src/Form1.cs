using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MultilineButton_CS
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		public const int GWL_STYLE = -16;
		/// <summary>
		/// The Win32 button style that lets a caption wrap onto several lines.
		/// </summary>
		public const int BS_MULTILINE = 0x2000;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button butMultiline;
		private System.Windows.Forms.Button butStandard;

		/// <summary>
		/// On Windows CE the window-style functions are exported from coredll.dll rather than
		/// user32.dll.
		/// </summary>
		[DllImport("coredll.dll")]
		static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("coredll.dll")]
		static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.butMultiline = new System.Windows.Forms.Button();
			this.butStandard = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// butMultiline
			// 
			this.butMultiline.Location = new System.Drawing.Point(3, 45);
			this.butMultiline.Name = "butMultiline";
			this.butMultiline.Size = new System.Drawing.Size(119, 72);
			this.butMultiline.TabIndex = 0;
			this.butMultiline.Text = "Многострочный текст";
			// 
			// butStandard
			// 
			this.butStandard.Location = new System.Drawing.Point(128, 45);
			this.butStandard.Name = "butStandard";
			this.butStandard.Size = new System.Drawing.Size(109, 72);
			this.butStandard.TabIndex = 1;
			this.butStandard.Text = "Однострочный текст";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.butStandard);
			this.Controls.Add(this.butMultiline);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Текст в кнопках";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
	

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// On Windows Mobile this makes the title-bar button close the form instead of hiding
			// it.
			MinimizeBox = false;
		}

		/// <summary>
		/// Runs after the controls are created, so the button has a window handle to restyle.
		/// </summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			butMultiline.Capture=true;
			IntPtr hwnd= butMultiline.Handle; 
			butMultiline.Capture=false;	// Освобождаем Capture для того, чтобы в кнопке выделился текст
			
			//Добавили стиль BS_MULTILINE
			int Style = GetWindowLong(hwnd, GWL_STYLE);
			// OR-ing keeps every existing style bit and only adds wrapping; the caption reflows
			// only if the button is repainted after this call.
			SetWindowLong(hwnd, GWL_STYLE, Style | BS_MULTILINE);		
		}

	}
}
