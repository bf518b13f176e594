using System.Windows.Forms;

namespace MAGrids
{
    /// <summary>
    /// Reads figures out of a DataGridView: the sum of a column of decimal cells.
    /// </summary>
    public class MAGridView
    {
        private readonly DataGridView mGrid;

        public MAGridView(DataGridView grid)
        {
            mGrid = grid;
        }

        /// <summary>The sum of the column's cells that hold a number (others count 0).</summary>
        public decimal GetColSumForDecimalCol(int col)
        {
            decimal sum = 0;
            if (col < 0 || col >= mGrid.ColumnCount)
                return sum;
            foreach (DataGridViewRow row in mGrid.Rows)
            {
                object value = row.Cells[col].Value;
                decimal d;
                if (value is decimal)
                    sum += (decimal)value;
                else if (value != null && !(value is string) && decimal.TryParse(System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                    sum += d;
                else if (value is string && decimal.TryParse((string)value, out d))
                    sum += d;
            }
            return sum;
        }
    }
}
