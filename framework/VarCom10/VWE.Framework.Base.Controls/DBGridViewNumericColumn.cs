using System.Windows.Forms;

namespace VWE.Framework.Base.Controls
{
	/// <summary>
	/// A number column of a DBGrid, shown with DecimalPlaces decimals and right aligned.
	/// </summary>
	public class DBGridViewNumericColumn : DataGridViewTextBoxColumn
	{
		private int mDecimalPlaces = 2;

		public DBGridViewNumericColumn()
		{
			DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			DefaultCellStyle.Format = "N2";
		}

		public int DecimalPlaces
		{
			get { return mDecimalPlaces; }
			set
			{
				mDecimalPlaces = value;
				DefaultCellStyle.Format = "N" + value;
			}
		}
	}
}
