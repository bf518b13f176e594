using System;

namespace VarCom10
{
	/// <summary>
	/// The base of the helpers that edit a list of values in a VGrid (one value per row).
	/// </summary>
	public class VGridEditExtension : IDisposable
	{
		protected VGrid mVGrid;

		public VGridEditExtension()
		{
		}

		public VGridEditExtension(VGrid grid)
		{
			mVGrid = grid;
		}

		/// <summary>The first row whose cell in the column shows the text, -1 when none does.</summary>
		public int FindInColumn(int col, string text)
		{
			if (mVGrid == null)
				return -1;
			for (int row = 0; row < mVGrid.GetRowCount(); row++)
			{
				if (mVGrid.GetCellValueAsString(col, row) == (text ?? ""))
					return row;
			}
			return -1;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
