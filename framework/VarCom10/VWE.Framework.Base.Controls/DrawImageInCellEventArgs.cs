using System;
using System.Drawing;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// Asks for an image to draw in a cell (CellImage, drawn DrawOffset pixels from the left).
	/// </summary>
	public class DrawImageInCellEventArgs : EventArgs
	{
		public DrawImageInCellEventArgs(int columnIndex, int rowIndex)
		{
			ColumnIndex = columnIndex;
			RowIndex = rowIndex;
		}

		public int ColumnIndex { get; private set; }

		public int RowIndex { get; private set; }

		public Image CellImage { get; set; }

		public int DrawOffset { get; set; }
	}
}
