/*
 * Filters a list of payment sessions by criteria a user enters. Each setter normalises its input:
 * text is trimmed, and null becomes empty text or the empty date, which leaves that criterion
 * unset. Session-level criteria, shared by payment runs and advance payment sessions, are checked
 * in `MatchesSession`. Payment runs are also checked against their payments' payee, bill numbers
 * and due dates, and against their country.
 */
using System;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// The criteria a session list is queried with: company, creation dates, name, whether the closed sessions
	/// show too, and (payment runs) a payee's code, bill numbers, the payments' due dates and the payment country.
	/// Empty criteria match everything.
	/// </summary>
	public class PaymentSessionQuery : IDisposable
	{
		private string mOidCompany = "";
		private VDate mFromDate = new VDate("");
		private VDate mToDate = new VDate("");
		private string mName = "";
		private bool mShowAllSessions;
		private string mPersonalAccountCode = "";
		private string mBillNumberFrom = "";
		private string mBillNumberTo = "";
		private VDate mDueDateFrom = new VDate("");
		private VDate mDueDateTo = new VDate("");
		/// <summary>
		/// The default enum value is a plain field default; `paymentcountryundefined` switches the
		/// country test off.
		/// </summary>
		private PaymentCountryEnum mPaymentCountry;

		public void SetOIDCompany(string oid)
		{
			mOidCompany = oid ?? "";
		}

		public void SetFromDate(VDate date)
		{
			mFromDate = new VDate(date ?? new VDate(""));
		}

		public void SetToDate(VDate date)
		{
			mToDate = new VDate(date ?? new VDate(""));
		}

		public void SetName(VString name)
		{
			mName = (object)name == null ? "" : name.ToString().Trim();
		}

		public void SetShowAllSessions(bool showAll)
		{
			mShowAllSessions = showAll;
		}

		public void SetPersonalAccountCode(VString code)
		{
			mPersonalAccountCode = (object)code == null ? "" : code.ToString().Trim();
		}

		public void SetBillNumberFrom(VString number)
		{
			mBillNumberFrom = (object)number == null ? "" : number.ToString().Trim();
		}

		public void SetBillNumberTo(VString number)
		{
			mBillNumberTo = (object)number == null ? "" : number.ToString().Trim();
		}

		public void SetDueDateFrom(VDate date)
		{
			mDueDateFrom = new VDate(date ?? new VDate(""));
		}

		public void SetDueDateTo(VDate date)
		{
			mDueDateTo = new VDate(date ?? new VDate(""));
		}

		public void SetPaymentCountry(PaymentCountryEnum country)
		{
			mPaymentCountry = country;
		}

		/// <summary>True when the session is of the company, created in the date range, named alike and open (or all shown).</summary>
		private bool MatchesSession(string oidCompany, DateTime created, string name, bool done)
		{
			// An unset company matches sessions of every company.
			if (mOidCompany.Length != 0 && oidCompany != mOidCompany)
				return false;
			// Only the day of creation counts, so a session created at 23:59 on the `ToDate` still
			// matches.
			if (!mFromDate.IsEmpty() && created.Date < mFromDate.ToDateTime())
				return false;
			if (!mToDate.IsEmpty() && created.Date > mToDate.ToDateTime())
				return false;
			// The name matches as a case-insensitive substring: "march" finds "Run March 2".
			if (mName.Length != 0 && name.IndexOf(mName, StringComparison.OrdinalIgnoreCase) < 0)
				return false;
			// A done session shows only when all sessions are asked for.
			return mShowAllSessions || !done;
		}

		public bool Matches(GeneratePaymentSession session)
		{
			// A session counts as done only when its done step exists and is OK.
			if (!MatchesSession(session.GetOidCompany(), session.GetCreationDate(), session.GetName(), session.HasIsDone() && session.GetIsDone().GetOK()))
				return false;
			if (mPaymentCountry != PaymentCountryEnum.paymentcountryundefined && session.GetPaymentCountry() != mPaymentCountry)
				return false;
			var payments = session.Payments;
			// Payment criteria hold when any single payment of the proposal meets them; a session
			// without payments fails every payment criterion that is set.
			if (mPersonalAccountCode.Length != 0 && !payments.Any(p => p.PersonalAccountCode == mPersonalAccountCode))
				return false;
			// Bill bounds are inclusive and compared ordinally; payments without a bill number
			// never match once a bound is set. With only `mBillNumberFrom` at "B100", "B2"
			// matches.
			if ((mBillNumberFrom.Length != 0 || mBillNumberTo.Length != 0) && !payments.Any(p => p.BillNumber.Length != 0
				&& (mBillNumberFrom.Length == 0 || string.CompareOrdinal(p.BillNumber, mBillNumberFrom) >= 0)
				&& (mBillNumberTo.Length == 0 || string.CompareOrdinal(p.BillNumber, mBillNumberTo) <= 0)))
				return false;
			// Due-date bounds are inclusive, and one bound alone also works; for example, only
			// `mDueDateTo` set means "due on or before".
			if ((!mDueDateFrom.IsEmpty() || !mDueDateTo.IsEmpty()) && !payments.Any(p => (mDueDateFrom.IsEmpty() || p.DueDate >= mDueDateFrom.ToDateTime())
				&& (mDueDateTo.IsEmpty() || p.DueDate <= mDueDateTo.ToDateTime())))
				return false;
			return true;
		}

		public bool Matches(AdvancePaymentSession session)
		{
			// Advance payment sessions are tested only against the session-level criteria; payee,
			// bill, due-date and country criteria don't apply to them.
			return MatchesSession(session.GetOidCompany(), session.GetCreationDate(), session.GetName(), session.HasIsDone() && session.GetIsDone().GetOK());
		}

		public void Dispose()
		{
		}
	}
}
