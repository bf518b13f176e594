using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// A report account of an employee: one report to the tax authority's employee-data service (registration,
	/// suspension, modification or request) with its report month, the period it starts, its transmission and
	/// acknowledgement state and the authority's error message. The transmission itself runs outside the
	/// program; here the accounts are listed, closed and deleted (a deleted account stays stored, marked).
	/// </summary>
	public class Elo2Account : StoreRecord
	{
		private string mOidEmployee = "";
		private VDate mReportMonth = new VDate("");
		private VDate mPeriodStart = new VDate("");
		private VDate mCreatedOn = new VDate("");
		private Elo2ReasonEnum mReason;
		private bool mReversal;
		private string mTaxId = "";
		private bool mTransmitted;
		private bool mAcknowledged;
		private string mErrorMessage = "";
		private bool mManual;
		private bool mDeleted;
		private bool mClosed;
		private int mFileNumber;
		[NonSerialized]
		private EmployeeShort mEmployeeShort;

		/// <summary>The accounts of the selection, by personnel number and creation day.</summary>
		public static Elo2AccountCallback GetElo2Accounts(Elo2AccountFilter filter)
		{
			List<Elo2Account> accounts = ObjectStore.GetAll<Elo2Account>(a => filter.Matches(a));
			accounts.Sort((a, b) =>
			{
				int result = a.GetEmployeeShort().GetPersonnelNumber().CompareTo(b.GetEmployeeShort().GetPersonnelNumber());
				return result != 0 ? result : a.mCreatedOn.CompareTo(b.mCreatedOn);
			});
			Elo2AccountCallback callback = new Elo2AccountCallback();
			callback.AddRange(accounts);
			callback.Finish();
			return callback;
		}

		public EmployeeShort GetEmployeeShort()
		{
			if (mEmployeeShort == null)
				mEmployeeShort = EmployeeShort.GetEmployeeShort(mOidEmployee) ?? new EmployeeShort();
			return mEmployeeShort;
		}

		public string GetOidEmployee()
		{
			return mOidEmployee;
		}

		public VDate GetReportMonth()
		{
			return new VDate(mReportMonth);
		}

		public VDate GetPeriodStart()
		{
			return new VDate(mPeriodStart);
		}

		public VDate GetCreatedOn()
		{
			return new VDate(mCreatedOn);
		}

		public Elo2ReasonEnum GetReason()
		{
			return mReason;
		}

		public bool IsReversal()
		{
			return mReversal;
		}

		public string GetTaxId()
		{
			return mTaxId;
		}

		public bool IsTransmitted()
		{
			return mTransmitted;
		}

		public bool IsAcknowledged()
		{
			return mAcknowledged;
		}

		public string GetErrorMessage()
		{
			return mErrorMessage;
		}

		public bool IsManual()
		{
			return mManual;
		}

		public bool IsDeleted()
		{
			return mDeleted;
		}

		public bool IsClosed()
		{
			return mClosed;
		}

		public int GetFileNumber()
		{
			return mFileNumber;
		}

		public void SetClosed(bool closed)
		{
			mClosed = closed;
		}

		public void SetDeleted(bool deleted)
		{
			mDeleted = deleted;
		}

		/// <summary>Stores the account's close and delete marks.</summary>
		public void Save()
		{
			ObjectStore.Commit(this);
		}
	}
}
