using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using VarCom10;

namespace PComponents
{
	/// <summary>The extended employee filter of a payroll list: the period the employees' entry day lies in.</summary>
	public class TPEmployeeExtendedFilterPanel : UserControl
	{
		public TVDateField EntryFromVDateField;
		public TVDateField EntryUntilVDateField;
		private string mOidPCompany = "";

		public TPEmployeeExtendedFilterPanel()
		{
			var label = new Label { Text = "Eintritt von / bis", Location = new Point(8, 8), AutoSize = true };
			EntryFromVDateField = new TVDateField { Location = new Point(110, 5), Size = new Size(90, 21) };
			EntryUntilVDateField = new TVDateField { Location = new Point(210, 5), Size = new Size(90, 21) };
			Controls.AddRange(new Control[] { label, EntryFromVDateField, EntryUntilVDateField });
		}

		/// <summary>The left edge of the first column of fields.</summary>
		public int LeftMarginColumn1 { get; set; }

		/// <summary>The left edge of the second column of fields.</summary>
		public int LeftMarginColumn2 { get; set; }

		/// <summary>The payroll company the filter applies to.</summary>
		public void SetCompany(string oidPCompany)
		{
			mOidPCompany = oidPCompany ?? "";
		}

		public void ClearFilterFields()
		{
			EntryFromVDateField.Text = "";
			EntryUntilVDateField.Text = "";
		}

		public EmployeeExtendedFilter GetFilter()
		{
			var filter = new EmployeeExtendedFilter();
			filter.SetDateOfEntryFrom(EntryFromVDateField.GetVDate());
			filter.SetDateOfEntryUntil(EntryUntilVDateField.GetVDate());
			return filter;
		}
	}
}
