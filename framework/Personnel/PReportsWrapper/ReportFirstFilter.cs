using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PReportsWrapper
{
	/// <summary>
	/// A report's first filter: every employee of a payroll company who entered by the end of the report's month
	/// (withdrawn ones too: they may get a correction).
	/// </summary>
	public class ReportFirstFilter : IDisposable
	{
		private readonly string mOidPCompany;
		private readonly VDate mValidDate;

		public ReportFirstFilter(string oidPCompany, VDate validDate)
		{
			mOidPCompany = oidPCompany ?? "";
			mValidDate = new VDate(validDate);
		}

		public List<EmployeeShort> GetEmployees()
		{
			VDate last = mValidDate.GetLastDayOfMonth();
			return EmployeeShort.GetEmployeeShorts(mOidPCompany).FindAll(e => e.GetDateOfEntry() <= last);
		}

		public void Dispose()
		{
		}
	}
}
