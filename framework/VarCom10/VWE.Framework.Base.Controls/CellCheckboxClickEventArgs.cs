using System;
using System.Windows.Forms;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// A check box cell of a DBGrid was clicked (the cell's column and row, as a grid cell event).
	/// </summary>
	public class CellCheckboxClickEventArgs : DataGridViewCellEventArgs
	{
		public CellCheckboxClickEventArgs(int columnIndex, int rowIndex, bool newState)
			: base(columnIndex, rowIndex)
		{
			NewState = newState;
		}

		/// <summary>The check box's state after the click.</summary>
		public bool NewState { get; set; }
	}
}
