using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A period of a financial year (usually a month): its number within the year and its first and last day.
	/// </summary>
	public class FinancialPeriod : StoreRecord, IDisposable
	{
		private ObjectID mOidFinancialYear = new ObjectID();
		private int mNumber;
		private VDate mStartDate = new VDate();
		private VDate mEndDate = new VDate();
		private bool mClosed;

		/// <summary>The periods of the financial year, by number.</summary>
		public static List<FinancialPeriod> GetFinancialPeriods(FinancialYear financialYear)
		{
			ObjectID oid = financialYear.GetObjectID();
			return ObjectStore.GetAll<FinancialPeriod>(p => p.mOidFinancialYear == oid).OrderBy(p => p.mNumber).ToList();
		}

		/// <summary>The stored period of that oid, or null.</summary>
		public static FinancialPeriod GetFinancialPeriod(ObjectID oid)
		{
			return ObjectStore.Get<FinancialPeriod>(oid);
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(GetStoreOid());
		}

		public ObjectID GetOidFinancialYear()
		{
			return mOidFinancialYear;
		}

		public int GetNumber()
		{
			return mNumber;
		}

		public VDate GetStartDate()
		{
			return mStartDate;
		}

		public VDate GetEndDate()
		{
			return mEndDate;
		}

		/// <summary>True when the period is closed for postings.</summary>
		public bool IsClosed()
		{
			return mClosed;
		}

		public void Dispose()
		{
		}
	}
}
