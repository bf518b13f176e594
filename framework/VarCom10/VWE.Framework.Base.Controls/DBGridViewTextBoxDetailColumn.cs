namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// A text column of a DBGrid whose cells have a lookup (the grid's CellDetails: F4 or double click).
	/// </summary>
	public class DBGridViewTextBoxDetailColumn : DBGridViewTextBoxColumn
	{
	}
}
