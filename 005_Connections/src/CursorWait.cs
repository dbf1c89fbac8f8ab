using System;
using System.Windows.Forms;

namespace Connections
{
	/// <summary>
	/// Показывает курсор ожидания, пока объект не будет освобожден.
	/// </summary>
	public class CursorWait : IDisposable
	{
		public CursorWait()
		{
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			Cursor.Current = Cursors.Default;
		}
	}
}
