using System;
using BaseWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>More restrictions on the employees of a payroll list: the entry day lies in a period.</summary>
	public class EmployeeExtendedFilter
	{
		private VDate mDateOfEntryFrom = new VDate("");
		private VDate mDateOfEntryUntil = new VDate("");

		public void SetDateOfEntryFrom(VDate day)
		{
			mDateOfEntryFrom = new VDate(day);
		}

		public void SetDateOfEntryUntil(VDate day)
		{
			mDateOfEntryUntil = new VDate(day);
		}

		/// <summary>True when the employee passes every restriction set (empty days: no restriction).</summary>
		public bool Matches(EmployeeShort employee)
		{
			VDate entry = employee.GetDateOfEntry();
			return (mDateOfEntryFrom.IsEmpty() || entry >= mDateOfEntryFrom)
				&& (mDateOfEntryUntil.IsEmpty() || entry <= mDateOfEntryUntil);
		}
	}
}
