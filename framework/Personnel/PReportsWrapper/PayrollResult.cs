using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PReportsWrapper
{
	/// <summary>
	/// The result of an employee's payroll for a month, as a payroll run computed it on a day: gross and net pay,
	/// and for a correction run of a month already paid, the difference to the net pay paid before. A later run
	/// for the same month supersedes an earlier one from its day on.
	/// </summary>
	public class PayrollResult : StoreRecord
	{
		private string mOidEmployee = "";
		private VDate mPeriod = new VDate("");
		private VDate mEffectiveFrom = new VDate("");
		private decimal mGrossPay;
		private decimal mNetPay;
		private bool mCorrection;
		private decimal mDifference;

		/// <summary>The employee's result for the month of the day, as known on effectiveDate (null if none).</summary>
		public static PayrollResult GetPayrollResult(string oidEmployee, VDate month, VDate effectiveDate)
		{
			VDate period = month.GetFirstDayOfMonth();
			List<PayrollResult> results = ObjectStore.GetAll<PayrollResult>(r => r.mOidEmployee == oidEmployee
				&& r.mPeriod == period && r.mEffectiveFrom <= effectiveDate);
			results.Sort((a, b) => a.mEffectiveFrom.CompareTo(b.mEffectiveFrom));
			return results.Count == 0 ? null : results[results.Count - 1];
		}

		public VDate GetPeriod()
		{
			return mPeriod;
		}

		public decimal GetGrossPay()
		{
			return mGrossPay;
		}

		public decimal GetNetPay()
		{
			return mNetPay;
		}

		public bool IsCorrection()
		{
			return mCorrection;
		}

		public decimal GetDifference()
		{
			return mDifference;
		}
	}
}
