using System.Windows.Forms;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// A text column of a DBGrid.
	/// </summary>
	public class DBGridViewTextBoxColumn : DataGridViewTextBoxColumn
	{
	}
}
