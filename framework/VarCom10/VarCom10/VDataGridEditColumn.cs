using System.Windows.Forms;

namespace VarCom10
{
	/// <summary>
	/// A column of a VGrid: its cells hold any value and show it as text (the grid formats it).
	/// </summary>
	public class VDataGridEditColumn : DataGridViewColumn
	{
		public VDataGridEditColumn() : base(new DataGridViewTextBoxCell())
		{
			SortMode = DataGridViewColumnSortMode.NotSortable;
		}
	}
}
