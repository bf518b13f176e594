using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PersonnelGui
{
	/// <summary>Drawing helpers of the payroll views.</summary>
	public static class PHelper
	{
		/// <summary>
		/// Marks the cell of an employee who has left (withdrawal day reached): the cell is painted as usual and
		/// a red bar is drawn at its left edge.
		/// </summary>
		public static void MarkWithDrawalEE(DataGridViewCellPaintingEventArgs e, EmployeeShort employee, DataGridView grid)
		{
			if (employee == null || !employee.IsWithdrawn(VDate.Today()))
				return;
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
			using (var brush = new SolidBrush(Color.Red))
				e.Graphics.FillRectangle(brush, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 4, e.CellBounds.Height - 3);
			e.Handled = true;
		}

		/// <summary>The date as the views show it (dd.MM.yyyy), empty for an empty date.</summary>
		public static string GetViewDateD(VDate date)
		{
			return DateHelper.GetViewDate(date);
		}
	}
}
