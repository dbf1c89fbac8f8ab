using System;
using System.IO;
using System.Runtime.InteropServices;

namespace PlaySound_CS
{
	/// <summary>
	/// A WAV sound, from a file or from a stream, played through the device.
	/// </summary>
	public class Sound
	{
		private string fileName;
		private byte[] soundBytes;

		[DllImport("aygshell.dll")]
		private static extern uint SndPlaySync(String pszSoundFile, uint dwFlags);

		public Sound(string fileName)
		{
			this.fileName = fileName;
		}

		public Sound(Stream stream)
		{
			soundBytes = new byte[stream.Length];
			stream.Read(soundBytes, 0, soundBytes.Length);
		}

		public void Play()
		{
			if (soundBytes == null)
			{
				SndPlaySync(fileName, 0);
				return;
			}
			// The device plays sounds from files, so the stream's bytes go to a temporary one.
			string temp = Path.GetTempFileName();
			File.WriteAllBytes(temp, soundBytes);
			SndPlaySync(temp, 0);
			File.Delete(temp);
		}
	}
}
