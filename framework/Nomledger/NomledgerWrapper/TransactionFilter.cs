/*
 * Gathers the conditions for searching postings and applies them in Matches, which rejects a
 * posting at the first condition it fails. Null values (user, date bounds, financial year, amount
 * bounds) and empty strings mean the condition is not set. Text conditions match parts of the
 * text, ignoring case in the current culture. State and cost-accounting conditions use their ALL
 * values as the neutral default.
 */
using System;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The conditions of a posting search: creator, transaction and document date ranges, financial year,
	/// reference, sequence and journal numbers, note and line description (parts of the text), state, amount
	/// range and cost-accounting state. A cleared or empty condition matches every posting.
	/// </summary>
	public class TransactionFilter : IDisposable
	{
		/// <summary>
		/// Null means any creator; ClearUser restores that.
		/// </summary>
		private string mUser;
		private VDate mTransactionFromDate;
		private VDate mTransactionUntilDate;
		private VDate mDocumentFromDate;
		private VDate mDocumentUntilDate;
		/// <summary>
		/// Held as the year's store oid string and compared directly with the posting's
		/// financial-year oid.
		/// </summary>
		private string mOidFinancialYear;
		private string mReferenceNumber = "";
		private string mSequenceNumber = "";
		private string mNote = "";
		private string mJournalNumber = "";
		private string mDescription = "";
		private TransactionStateEnum mState = TransactionStateEnum.TS_ALL;
		/// <summary>
		/// Nullable so each bound can be left open on its own; a from-amount alone sets a lower
		/// limit only.
		/// </summary>
		private decimal? mFromAmount;
		private decimal? mToAmount;
		private TransactionCostcenterEnum mCostcenter = TransactionCostcenterEnum.TC_ALL;

		public TransactionFilter()
		{
		}

		public TransactionFilter(TransactionFilter other)
		{
			mUser = other.mUser;
			mTransactionFromDate = other.mTransactionFromDate;
			mTransactionUntilDate = other.mTransactionUntilDate;
			mDocumentFromDate = other.mDocumentFromDate;
			mDocumentUntilDate = other.mDocumentUntilDate;
			mOidFinancialYear = other.mOidFinancialYear;
			mReferenceNumber = other.mReferenceNumber;
			mSequenceNumber = other.mSequenceNumber;
			mNote = other.mNote;
			mJournalNumber = other.mJournalNumber;
			mDescription = other.mDescription;
			mState = other.mState;
			mFromAmount = other.mFromAmount;
			mToAmount = other.mToAmount;
			mCostcenter = other.mCostcenter;
		}

		public void SetUser(string userId)
		{
			mUser = userId;
		}

		public void ClearUser()
		{
			mUser = null;
		}

		public void SetTransactionFromDate(VDate date)
		{
			mTransactionFromDate = new VDate(date);
		}

		public void SetTransactionUntilDate(VDate date)
		{
			mTransactionUntilDate = new VDate(date);
		}

		public void ClearTransactionDate()
		{
			// Clearing sets both bounds to null, which InRange treats as open ends.
			mTransactionFromDate = null;
			mTransactionUntilDate = null;
		}

		public void SetDocumentFromDate(VDate date)
		{
			mDocumentFromDate = new VDate(date);
		}

		public void SetDocumentUntilDate(VDate date)
		{
			mDocumentUntilDate = new VDate(date);
		}

		public void ClearDocumentDate()
		{
			mDocumentFromDate = null;
			mDocumentUntilDate = null;
		}

		public void SetFinancialYear(FinancialYear year)
		{
			mOidFinancialYear = year == null ? null : year.GetStoreOid();
		}

		public void ClearFinancialYear()
		{
			mOidFinancialYear = null;
		}

		public void SetReferenceNumber(VString referenceNumber)
		{
			// A null argument becomes the empty string, which Contains treats as matching
			// anything.
			mReferenceNumber = referenceNumber ?? "";
		}

		public void SetSequenceNumber(VString sequenceNumber)
		{
			mSequenceNumber = sequenceNumber ?? "";
		}

		public void SetTransactionState(TransactionStateEnum state)
		{
			mState = state;
		}

		public void SetNote(VString note)
		{
			mNote = note ?? "";
		}

		public void SetJournalNumber(VString journalNumber)
		{
			mJournalNumber = journalNumber ?? "";
		}

		public void SetDescription(VString description)
		{
			mDescription = description ?? "";
		}

		public void SetFromAmount(VFixed amount)
		{
			// The amount is held as a decimal and compared with the posting's total in Matches.
			mFromAmount = (decimal)amount;
		}

		public void ClearFromAmount()
		{
			mFromAmount = null;
		}

		public void SetToAmount(VFixed amount)
		{
			mToAmount = (decimal)amount;
		}

		public void ClearToAmount()
		{
			mToAmount = null;
		}

		public void SetTransactionCostcenter(TransactionCostcenterEnum costcenter)
		{
			mCostcenter = costcenter;
		}

		private static bool Contains(string text, string part)
		{
			// An empty part always matches, and null text is treated as empty. For example, "ab"
			// matches a reference "XAB-1" but not "A-B".
			return part.Length == 0 || (text ?? "").IndexOf(part, StringComparison.CurrentCultureIgnoreCase) >= 0;
		}

		private static bool InRange(VDate date, VDate from, VDate until)
		{
			// Both bounds are inclusive, and a null bound leaves that side open.
			return (from == null || date >= from) && (until == null || date <= until);
		}

		/// <summary>True when the posting meets every condition.</summary>
		public bool Matches(NominalLedgerTransaction transaction)
		{
			NominalTransactionBase header = transaction.GetNominalTransactionBase();
			if (mUser != null && transaction.GetCreatorId() != mUser)
				return false;
			if (!InRange(header.GetTransactionDate(), mTransactionFromDate, mTransactionUntilDate)
				|| !InRange(header.GetDocumentDate(), mDocumentFromDate, mDocumentUntilDate))
				return false;
			if (mOidFinancialYear != null && transaction.GetOidFinancialYear() != mOidFinancialYear)
				return false;
			if (!Contains(header.GetReferenceNumber(), mReferenceNumber) || !Contains(header.GetSequenceNumber(), mSequenceNumber)
				|| !Contains(header.GetNote(), mNote) || !Contains(header.GetJournalNumber(), mJournalNumber))
				return false;
			// Only ordinary lines are searched here, not tax lines; one matching line is enough.
			if (mDescription.Length != 0 && !transaction.GetEntries().Any(e => Contains(e.GetDescription(), mDescription)))
				return false;
			// TS_ALL and any value not listed let every posting through. The other states each
			// test a single header flag.
			switch (mState)
			{
				case TransactionStateEnum.TS_FINISHED:
					if (header.IsUnfinished())
						return false;
					break;
				case TransactionStateEnum.TS_UNFINISHED:
					if (!header.IsUnfinished())
						return false;
					break;
				case TransactionStateEnum.TS_CANCELLED:
					if (!header.IsCancelled())
						return false;
					break;
				case TransactionStateEnum.TS_JOURNALIZED:
					if (!header.IsJournalized())
						return false;
					break;
			}
			decimal total = (decimal)header.GetTotal();
			// Inclusive on both ends: with from 100 and to 500, a total of 500 matches and 500.01
			// does not.
			if ((mFromAmount.HasValue && total < mFromAmount.Value) || (mToAmount.HasValue && total > mToAmount.Value))
				return false;
			// TC_ALL and other values skip this test; TC_POSTED and TC_NOT_POSTED keep postings
			// whose costing flag is set or not set.
			if ((mCostcenter == TransactionCostcenterEnum.TC_POSTED && !header.GetCostingAlreadyPosted())
				|| (mCostcenter == TransactionCostcenterEnum.TC_NOT_POSTED && header.GetCostingAlreadyPosted()))
				return false;
			return true;
		}

		public void Dispose()
		{
		}
	}
}
