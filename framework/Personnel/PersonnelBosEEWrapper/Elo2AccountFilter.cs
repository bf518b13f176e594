using System.Collections.Generic;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// The selection of report accounts: creation months from/until (empty: open), the reasons of delivery
	/// (none chosen: all), only open accounts, with deleted ones, and the employees (null: all).
	/// </summary>
	public class Elo2AccountFilter
	{
		private VDate mCreatedFrom = new VDate("");
		private VDate mCreatedUntil = new VDate("");
		private readonly List<Elo2ReasonEnum> mReasons = new List<Elo2ReasonEnum>();
		private bool mOnlyOpen;
		private bool mWithDeleted;
		private List<string> mOidEmployees;

		/// <summary>The creation months from the month of from to the month of until.</summary>
		public void SetCreatedMonths(VDate from, VDate until)
		{
			mCreatedFrom = from.IsEmpty() ? new VDate("") : from.GetFirstDayOfMonth();
			mCreatedUntil = until.IsEmpty() ? new VDate("") : until.GetLastDayOfMonth();
		}

		public void AddReason(Elo2ReasonEnum reason)
		{
			mReasons.Add(reason);
		}

		public void SetOnlyOpen(bool onlyOpen)
		{
			mOnlyOpen = onlyOpen;
		}

		public void SetWithDeleted(bool withDeleted)
		{
			mWithDeleted = withDeleted;
		}

		public void SetOidEmployees(List<string> oidEmployees)
		{
			mOidEmployees = oidEmployees;
		}

		/// <summary>True when the account falls into the selection.</summary>
		public bool Matches(Elo2Account account)
		{
			VDate created = account.GetCreatedOn();
			if (!mCreatedFrom.IsEmpty() && created < mCreatedFrom)
				return false;
			if (!mCreatedUntil.IsEmpty() && created > mCreatedUntil)
				return false;
			if (mReasons.Count > 0 && !mReasons.Contains(account.GetReason()))
				return false;
			if (mOnlyOpen && account.IsClosed())
				return false;
			if (!mWithDeleted && account.IsDeleted())
				return false;
			return mOidEmployees == null || mOidEmployees.Contains(account.GetOidEmployee());
		}
	}
}
