using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelBosEEWrapper;

namespace PReportsWrapper
{
	/// <summary>A report's third filter: the employees of a payroll company within a range of personnel numbers.</summary>
	public class ReportThirdFilter : IDisposable
	{
		private readonly string mOidPCompany;
		private readonly int mFromNumber;
		private readonly int mToNumber;

		public ReportThirdFilter(string oidPCompany, int fromNumber, int toNumber)
		{
			mOidPCompany = oidPCompany ?? "";
			mFromNumber = fromNumber;
			mToNumber = toNumber;
		}

		public List<EmployeeShort> GetEmployees()
		{
			return EmployeeShort.GetEmployeeShorts(mOidPCompany).FindAll(e => e.GetPersonnelNumber() >= mFromNumber
				&& e.GetPersonnelNumber() <= mToNumber);
		}

		public void Dispose()
		{
		}
	}
}
