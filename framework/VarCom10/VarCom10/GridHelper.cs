using System;

namespace VarCom10
{
	/// <summary>
	/// Checks, unchecks or reverses the check box column of every row of a grid.
	/// </summary>
	public class GridHelper : IDisposable
	{
		private VGrid mGrid;
		private readonly int mColumn;

		public GridHelper(VGrid grid, int column)
		{
			mGrid = grid;
			mColumn = column;
		}

		public void SelectAll()
		{
			SetAll(row => true);
		}

		public void UnselectAll()
		{
			SetAll(row => false);
		}

		public void ReverseAll()
		{
			SetAll(row => !mGrid.GetCellValueAsBool(mColumn, row));
		}

		private void SetAll(Func<int, bool> value)
		{
			for (int row = 0; row < mGrid.RowCount; row++)
				mGrid.SetCellValue(mColumn, row, value(row));
			mGrid.Invalidate();
		}

		public void Dispose()
		{
			mGrid = null;
		}
	}
}
