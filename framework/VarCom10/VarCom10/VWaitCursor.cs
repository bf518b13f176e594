using System;
using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// Shows the wait cursor while it lives.
	/// </summary>
	public class VWaitCursor : IDisposable
	{
		private readonly Cursor mOldCursor;
		private bool mDisposed;

		public VWaitCursor()
		{
			mOldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			if (!mDisposed)
			{
				mDisposed = true;
				Cursor.Current = mOldCursor;
			}
		}
	}
}
