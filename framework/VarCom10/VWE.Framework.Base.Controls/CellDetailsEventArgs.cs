using System;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// The lookup of a detail cell was invoked (its button, F4) or its edit ended (MustShow false).
	/// </summary>
	public class CellDetailsEventArgs : EventArgs
	{
		public CellDetailsEventArgs(int columnIndex, int rowIndex, object value, bool mustShow)
		{
			ColumnIndex = columnIndex;
			RowIndex = rowIndex;
			Value = value;
			MustShow = mustShow;
		}

		public int ColumnIndex { get; private set; }

		public int RowIndex { get; private set; }

		/// <summary>The cell's value; a handler may set the chosen one.</summary>
		public object Value { get; set; }

		/// <summary>True when the lookup is to be shown, false when only the typed value is checked.</summary>
		public bool MustShow { get; private set; }
	}
}
