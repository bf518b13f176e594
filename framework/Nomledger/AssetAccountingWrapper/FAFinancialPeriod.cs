using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// A period of an asset accounting financial year with the closing state of each depreciation area.
	/// Kept inside its <see cref="FAFinancialYear"/>.
	/// </summary>
	public class FAFinancialPeriod : StoreRecord, IDisposable
	{
		private DateTime mStartDate;
		private DateTime mEndDate;
		private List<FAFinancialPeriodDetail> mDetails = new List<FAFinancialPeriodDetail>();

		public FAFinancialPeriod()
		{
		}

		public FAFinancialPeriod(FAFinancialPeriod other)
		{
			mStartDate = other.mStartDate;
			mEndDate = other.mEndDate;
			mDetails = other.mDetails.Select(d => new FAFinancialPeriodDetail(d)).ToList();
		}

		public DateTime StartDate
		{
			get { return mStartDate; }
		}

		public DateTime EndDate
		{
			get { return mEndDate; }
		}

		/// <summary>The depreciation areas of the period (a new list each time).</summary>
		public List<FAFinancialPeriodDetail> FinancialPeriodDetails
		{
			get { return mDetails.Select(d => new FAFinancialPeriodDetail(d)).ToList(); }
		}

		public void Dispose()
		{
		}
	}
}
