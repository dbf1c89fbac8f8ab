/*
 * Plays sounds in three ways from button clicks: an embedded wave resource or a wave file through
 * the Sound class, an MP3 played to the end with SndPlaySync, and the same MP3 started and stopped
 * through an aygshell sound handle. Play and Stop share hSound: Play closes any earlier handle,
 * opens a new one and starts it asynchronously, while Stop closes the handle, resets it to zero
 * and stops the process's sounds.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Drawing;

namespace PlaySound_CS
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The MP3 location used by both the MP3 button and Start.
		/// </summary>
		private const string path = "\\Storage Card\\dudachi.mp3";
		private const int SND_SCOPE_PROCESS = 0x00000001;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button butResource;
		private System.Windows.Forms.Button butFile;
		private System.Windows.Forms.Button butMP3Play;
		private System.Windows.Forms.Button butStart;
		private System.Windows.Forms.Button butStop;
		/// <summary>
		/// Zero means no handle is open; Play and Stop keep this true.
		/// </summary>
		private nint hSound = IntPtr.Zero;

		[DllImport("aygshell.dll")]
		private static extern uint SndPlaySync(String pszSoundFile, uint dwFlags);

		[DllImport("aygshell.dll")]
		private static extern uint SndOpen(String pszSoundFile, ref nint phSound);

		[DllImport("aygshell.dll")]
		private static extern uint SndPlayAsync(nint hSound, uint dwFlags);

		[DllImport("aygshell.dll")]
		private static extern uint SndClose(nint hSound);

		[DllImport("aygshell.dll")]
		private static extern uint SndStop(int SoundScope, nint hSound);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.MinimizeBox = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.butResource = new System.Windows.Forms.Button();
			this.butFile = new System.Windows.Forms.Button();
			this.butMP3Play = new System.Windows.Forms.Button();
			this.butStart = new System.Windows.Forms.Button();
			this.butStop = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// butResource
			// 
			this.butResource.Location = new System.Drawing.Point(52, 28);
			this.butResource.Name = "butResource";
			this.butResource.Size = new System.Drawing.Size(151, 20);
			this.butResource.TabIndex = 0;
			this.butResource.Text = "Звук из ресурса";
			this.butResource.Click += new System.EventHandler(this.butResource_Click);
			// 
			// butFile
			// 
			this.butFile.Location = new System.Drawing.Point(52, 70);
			this.butFile.Name = "butFile";
			this.butFile.Size = new System.Drawing.Size(151, 20);
			this.butFile.TabIndex = 1;
			this.butFile.Text = "Звук из файла";
			this.butFile.Click += new System.EventHandler(this.butFile_Click);
			// 
			// butMP3Play
			// 
			this.butMP3Play.Location = new System.Drawing.Point(51, 115);
			this.butMP3Play.Name = "butMP3Play";
			this.butMP3Play.Size = new System.Drawing.Size(152, 27);
			this.butMP3Play.TabIndex = 2;
			this.butMP3Play.Text = "MP3";
			this.butMP3Play.Click += new System.EventHandler(this.butMP3Play_Click);
			// 
			// butStart
			// 
			this.butStart.Location = new System.Drawing.Point(21, 198);
			this.butStart.Name = "butStart";
			this.butStart.Size = new System.Drawing.Size(70, 31);
			this.butStart.TabIndex = 3;
			this.butStart.Text = "Старт";
			this.butStart.Click += new System.EventHandler(this.butStart_Click);
			// 
			// butStop
			// 
			this.butStop.Location = new System.Drawing.Point(146, 199);
			this.butStop.Name = "butStop";
			this.butStop.Size = new System.Drawing.Size(75, 30);
			this.butStop.TabIndex = 4;
			this.butStop.Text = "Стоп";
			this.butStop.Click += new System.EventHandler(this.butStop_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.butStop);
			this.Controls.Add(this.butStart);
			this.Controls.Add(this.butMP3Play);
			this.Controls.Add(this.butFile);
			this.Controls.Add(this.butResource);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Звуки";
			this.ResumeLayout(false);
		}
		#endregion

		private void butResource_Click(object sender, System.EventArgs e)
		{
			Assembly assem = Assembly.GetExecutingAssembly();
			// The name is the default namespace plus the file name; a wrong name makes the stream
			// null.
			Stream stream = assem.GetManifestResourceStream("PlaySound_CS.chimes.wav");
			Sound sound = new Sound(stream);
			sound.Play();
		}

		private void butFile_Click(object sender, System.EventArgs e)
		{
			Sound sound = new Sound("Windows\\alarm3.wav"); 		
			sound.Play();
		}

		private void butMP3Play_Click(object sender, System.EventArgs e)
		{
			if (File.Exists(path))
			{
				// The synchronous call blocks the UI thread until playback ends; a missing file is
				// skipped silently.
				SndPlaySync(path, 0);
			}
		}

		private void Play()
		{
			// SndOpen writes a new handle into hSound, so each Start closes the one before and
			// replaces it with the one Stop will close.
			if (hSound != IntPtr.Zero) SndClose(hSound);
			SndOpen(path, ref hSound);
			SndPlayAsync(hSound, 0);
		}

		private void Stop()
		{
			SndClose(hSound);
			hSound = IntPtr.Zero;
			// A zero handle with process scope stops every sound this process started.
			SndStop(SND_SCOPE_PROCESS, IntPtr.Zero);
		}


		private void butStart_Click(object sender, System.EventArgs e)
		{
			Play();
		}

		private void butStop_Click(object sender, System.EventArgs e)
		{
			Stop();
		}
	}
}
