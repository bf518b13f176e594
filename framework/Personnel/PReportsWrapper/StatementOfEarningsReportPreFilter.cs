using System;

namespace PReportsWrapper
{
	/// <summary>Selects the payslip print definitions of a payroll company whose name starts with a text.</summary>
	public class StatementOfEarningsReportPreFilter : IDisposable
	{
		private string mOidPCompany = "";
		private string mReportName = "";

		public void SetOidPCompany(string oidPCompany)
		{
			mOidPCompany = oidPCompany ?? "";
		}

		public void SetReportName(string reportName)
		{
			mReportName = (reportName ?? "").Trim();
		}

		/// <summary>True if the definition belongs to the filter's company and its name starts with the filter's name.</summary>
		public bool Matches(StatementOfEarningsReportPre report)
		{
			return report.GetOidPCompany() == mOidPCompany
				&& report.GetReportName().StartsWith(mReportName, StringComparison.CurrentCultureIgnoreCase);
		}

		public void Dispose()
		{
		}
	}
}
