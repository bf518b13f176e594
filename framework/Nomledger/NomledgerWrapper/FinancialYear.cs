using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A financial year of a company: code, first and last day, and whether it is closed for postings.
	/// </summary>
	public class FinancialYear : StoreRecord, IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();
		private VString mCode = new VString();
		private VDate mStartDate = new VDate("");
		private VDate mEndDate = new VDate("");
		private bool mClosed;

		public FinancialYear()
		{
		}

		public FinancialYear(FinancialYear other)
		{
			mOid = other.GetStoreOid();
			mOidCompany = new ObjectID(other.mOidCompany);
			mCode = new VString(other.mCode);
			mStartDate = new VDate(other.mStartDate);
			mEndDate = new VDate(other.mEndDate);
			mClosed = other.mClosed;
		}

		/// <summary>The company's financial years, by first day.</summary>
		public static List<FinancialYear> GetFinancialYears(ObjectID oidCompany)
		{
			return ObjectStore.GetAll<FinancialYear>(y => y.mOidCompany == oidCompany).OrderBy(y => y.mStartDate).ToList();
		}

		/// <summary>Becomes a copy of the other year (an empty year for null).</summary>
		public void Assign(FinancialYear other)
		{
			FinancialYear source = other ?? new FinancialYear();
			mOid = source.GetStoreOid();
			mOidCompany = new ObjectID(source.mOidCompany);
			mCode = new VString(source.mCode);
			mStartDate = new VDate(source.mStartDate);
			mEndDate = new VDate(source.mEndDate);
			mClosed = source.mClosed;
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(GetStoreOid());
		}

		public VString GetCode()
		{
			return mCode;
		}

		public VDate GetStartDate()
		{
			return mStartDate;
		}

		public VDate GetEndDate()
		{
			return mEndDate;
		}

		/// <summary>The last day of the year.</summary>
		public VDate GetYearEndDate()
		{
			return mEndDate;
		}

		public bool IsClosed()
		{
			return mClosed;
		}

		public bool Contains(VDate date)
		{
			return date != null && !date.IsEmpty() && mStartDate <= date && date <= mEndDate;
		}

		public void Dispose()
		{
		}
	}
}
