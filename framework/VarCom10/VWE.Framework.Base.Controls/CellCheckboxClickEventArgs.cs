using System;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// A check box cell of a DBGrid was clicked.
	/// </summary>
	public class CellCheckboxClickEventArgs : EventArgs
	{
		public CellCheckboxClickEventArgs(int columnIndex, int rowIndex, bool newState)
		{
			ColumnIndex = columnIndex;
			RowIndex = rowIndex;
			NewState = newState;
		}

		public int ColumnIndex { get; private set; }

		public int RowIndex { get; private set; }

		/// <summary>The check box's state after the click.</summary>
		public bool NewState { get; set; }
	}
}
