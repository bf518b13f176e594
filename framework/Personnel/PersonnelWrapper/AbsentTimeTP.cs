/*
 * Holds one version of an absence type, valid from its day on: the root oid it belongs to, a short
 * text and two flags. Its values are only read here, and every VDate it hands out or takes over is
 * a new object.
 */
using System;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>A version of an absence type valid from a day until the next version: text and flags.</summary>
	public class AbsentTimeTP : StoreRecord
	{
		private string mOidRoot = "";
		private VDate mValidFrom = new VDate("");
		private string mShortDescrition = "";
		private bool mHalfLeaveDayAllowed;
		private bool mPrintOnStatementOfEarnings;

		public AbsentTimeTP()
		{
		}

		public AbsentTimeTP(AbsentTimeTP other)
		{
			mOid = other.mOid;
			mOidRoot = other.mOidRoot;
			// A new VDate, so the copy and the original never share one date object.
			mValidFrom = new VDate(other.mValidFrom);
			mShortDescrition = other.mShortDescrition;
			mHalfLeaveDayAllowed = other.mHalfLeaveDayAllowed;
			mPrintOnStatementOfEarnings = other.mPrintOnStatementOfEarnings;
		}

		public string GetOidRoot()
		{
			return mOidRoot;
		}

		public VDate GetValidFrom()
		{
			// Returns a new VDate, so a caller who changes it leaves this record unchanged.
			return new VDate(mValidFrom);
		}

		public string GetShortDescrition()
		{
			return mShortDescrition;
		}

		public bool GetHalfLeaveDayAllowed()
		{
			return mHalfLeaveDayAllowed;
		}

		public bool GetPrintOnStatementOfEarnings()
		{
			return mPrintOnStatementOfEarnings;
		}
	}
}
