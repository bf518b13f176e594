using System.Windows.Forms;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// A date column of a DBGrid (dd.MM.yyyy).
	/// </summary>
	public class DBGridViewDateTimeColumn : DataGridViewTextBoxColumn
	{
		public DBGridViewDateTimeColumn()
		{
			DefaultCellStyle.Format = "dd.MM.yyyy";
		}
	}
}
