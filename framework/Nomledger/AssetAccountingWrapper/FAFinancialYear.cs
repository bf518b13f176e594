using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// A financial year of a company's asset accounting: its dates, whether it is closed, and its periods
	/// (each with the closing state of every depreciation area).
	/// </summary>
	public class FAFinancialYear : StoreRecord, IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();
		private DateTime mStartDate;
		private DateTime mEndDate;
		private bool mClosed;
		private List<FAFinancialPeriod> mPeriods = new List<FAFinancialPeriod>();

		public FAFinancialYear()
		{
		}

		public FAFinancialYear(FAFinancialYear other)
		{
			mOid = other.GetStoreOid();
			mOidCompany = new ObjectID(other.mOidCompany);
			mStartDate = other.mStartDate;
			mEndDate = other.mEndDate;
			mClosed = other.mClosed;
			mPeriods = other.mPeriods.Select(p => new FAFinancialPeriod(p)).ToList();
		}

		/// <summary>The company's years, oldest first.</summary>
		public static List<FAFinancialYear> GetFAFinancialYears(CompanyShort company)
		{
			ObjectID oid = new ObjectID(company.ObjectID);
			return ObjectStore.GetAll<FAFinancialYear>(y => y.mOidCompany == oid).OrderBy(y => y.mStartDate).ToList();
		}

		/// <summary>The company's year containing the date; a VException when there is none.</summary>
		public static FAFinancialYear GetFAFinancialYearForDate(CompanyShort company, DateTime date)
		{
			FAFinancialYear year = GetFAFinancialYears(company).FirstOrDefault(y => y.IsValidForDate(date));
			if (year == null)
				VExceptionMgr.ThrowException("FAFinancialYear", 10000);
			return year;
		}

		public bool IsValidForDate(DateTime date)
		{
			return date.Date >= mStartDate && date.Date <= mEndDate;
		}

		public bool IsEqual(FAFinancialYear other)
		{
			return other != null && other.GetStoreOid() == GetStoreOid();
		}

		public FAFinancialYearShort FAFinancialYearShort
		{
			get { return new FAFinancialYearShort(mClosed); }
		}

		/// <summary>The year's periods in date order (a new list each time).</summary>
		public List<FAFinancialPeriod> FinancialPeriods
		{
			get { return mPeriods.OrderBy(p => p.StartDate).Select(p => new FAFinancialPeriod(p)).ToList(); }
		}

		public void Dispose()
		{
		}
	}
}
