using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace MemoryDemo
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button butMemory;
        
        //структура для сведений о состоянии памяти
		public struct MEMORYSTATUS 
		{ 
				/// <summary>
				/// Field order and the 32-bit uint types must match the native MEMORYSTATUS layout,
				/// because the native call fills this struct by position.
				/// </summary>
				public uint dwLength;  //размер структуры
				public uint dwMemoryLoad; //% использования физической памяти 
				public uint dwTotalPhys;  //размер физической памяти
				public uint dwAvailPhys;   //объем доступной физической памяти
				public uint dwTotalPageFile; //объем файла подкачки
				public uint dwAvailPageFile; //свободный объем в файле подкачки
				public uint dwTotalVirtual;  //объем виртуальной памяти
				public uint dwAvailVirtual;  //свободный объем виртуальной памяти
		}
	//функция для получения данных о состоянии памяти
	[DllImport("CoreDll.dll", EntryPoint = "GlobalMemoryStatus")] static public extern void GlobalMemoryStatus( ref MEMORYSTATUS lpBuffer);

	private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			InitializeComponent();
			// On the Compact Framework this makes the title-bar button close the form instead of
			// only hiding it.
			MinimizeBox=false;
		}

	private void butMemory_Click(object sender, System.EventArgs e)
	{
			// A new struct starts zeroed, so any field the native call leaves unset prints as 0.
			MEMORYSTATUS ms= new MEMORYSTATUS();
			ms.dwLength = (uint)Marshal.SizeOf(ms);
			GlobalMemoryStatus(ref ms);
			StringBuilder strBld = new StringBuilder();
			// Memory load is a percentage; the other values are raw byte counts from the native
			// call.
			strBld.Append( "Процент использования памяти: "+ms.dwMemoryLoad+ "\n"); 
			strBld.Append( "Общий объем физической памяти: "+ms.dwTotalPhys+ "\n"); 
			strBld.Append( "Объем доступной физической памяти: "+ms.dwAvailPhys+ "\n");
			strBld.Append( "Размер файла подкачки: "+ms.dwTotalPageFile+ "\n");
			strBld.Append( "Доступный объем в файле подкачки: "+ms.dwAvailPageFile+"\n");
			strBld.Append( "Общий объем виртуальной памяти: "+ms.dwTotalVirtual +"\n");
			strBld.Append( "Объем доступной виртуальной памяти: "+ms.dwAvailVirtual+ "\n");
			MessageBox.Show(strBld.ToString() );	
	}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Nothing shown assigns components, so it stays null and only the base dispose runs.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butMemory = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butMemory
            // 
            this.butMemory.Location = new System.Drawing.Point(62, 30);
            this.butMemory.Name = "butMemory";
            this.butMemory.Size = new System.Drawing.Size(118, 31);
            this.butMemory.TabIndex = 0;
            this.butMemory.Text = "Память";
            this.butMemory.Click += new System.EventHandler(this.butMemory_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butMemory);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Memory";
            this.ResumeLayout(false);

		}
		#endregion

	}

	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main() 
		{
			Application.Run(new Form1 ());
		}
	}
}
