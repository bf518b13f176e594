using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A write-off adjustment: a nominal-ledger split whose first line is the personal account's control
	/// account (the personal-account entry) and whose other lines are the counter accounts, with the tax lines
	/// and the header of the posting (dates, reference, sequence number, document type, total).
	/// </summary>
	public class PersonalAccountAdjustmentTransaction : StoreRecord, IDisposable
	{
		private NominalTransactionBase mNominalTransactionBase = new NominalTransactionBase();
		private List<NominalLedgerEntry> mEntries = new List<NominalLedgerEntry>();
		private List<NominalLedgerEntry> mTaxEntries = new List<NominalLedgerEntry>();
		private decimal mBaseTotalAmount;
		private string mOidBaseCurrency = "";
		private string mOidPersonalAccountFrom = "";
		private string mOidPersonalAccountTo = "";
		/// <summary>The nominal-ledger posting made for it when the allocation was saved.</summary>
		private string mOidPosting = "";

		public PersonalAccountAdjustmentTransaction()
		{
		}

		public PersonalAccountAdjustmentTransaction(PersonalAccountAdjustmentTransaction other)
		{
			if (other == null)
				return;
			mOid = other.mOid;
			mNominalTransactionBase = new NominalTransactionBase(other.mNominalTransactionBase);
			mEntries = other.mEntries.ConvertAll(e => new NominalLedgerEntry(e));
			mTaxEntries = other.mTaxEntries.ConvertAll(e => new NominalLedgerEntry(e));
			mBaseTotalAmount = other.mBaseTotalAmount;
			mOidBaseCurrency = other.mOidBaseCurrency;
			mOidPersonalAccountFrom = other.mOidPersonalAccountFrom;
			mOidPersonalAccountTo = other.mOidPersonalAccountTo;
			mOidPosting = other.mOidPosting;
		}

		/// <summary>True while the adjustment is not posted.</summary>
		public bool IsNew()
		{
			return mOidPosting.Length == 0;
		}

		public NominalTransactionBase GetNominalTransactionBase() { return new NominalTransactionBase(mNominalTransactionBase); }
		public void SetNominalTransactionBase(NominalTransactionBase header) { mNominalTransactionBase = new NominalTransactionBase(header ?? new NominalTransactionBase()); }
		public List<NominalLedgerEntry> GetEntries() { return mEntries.ConvertAll(e => new NominalLedgerEntry(e)); }
		public void SetEntries(List<NominalLedgerEntry> entries) { mEntries = entries == null ? new List<NominalLedgerEntry>() : entries.ConvertAll(e => new NominalLedgerEntry(e)); }
		public List<NominalLedgerEntry> GetTaxEntries() { return mTaxEntries.ConvertAll(e => new NominalLedgerEntry(e)); }
		public void SetTaxEntries(List<NominalLedgerEntry> entries) { mTaxEntries = entries == null ? new List<NominalLedgerEntry>() : entries.ConvertAll(e => new NominalLedgerEntry(e)); }
		public VFixed GetBaseTotalAmount() { return new VFixed(mBaseTotalAmount); }
		public void SetBaseTotalAmount(VFixed amount) { mBaseTotalAmount = amount == null ? 0m : amount.ToDecimal(); }
		public VCurrency GetBaseCurrency() { return VCurrency.GetCurrency(mOidBaseCurrency) ?? new VCurrency(); }
		public void SetBaseCurrency(VCurrency currency) { mOidBaseCurrency = currency == null ? "" : currency.ObjectID ?? ""; }

		/// <summary>The line on the personal account's control account (the first line; an empty one while the
		/// split has none).</summary>
		public NominalLedgerEntry GetPersonalAccountEntry()
		{
			return mEntries.Count == 0 ? new NominalLedgerEntry() : new NominalLedgerEntry(mEntries[0]);
		}

		public void SetPersonalAccountFrom(PersonalAccountShort account) { mOidPersonalAccountFrom = account == null ? "" : account.GetStoreOid(); }
		public PersonalAccountShort GetPersonalAccountFrom() { return PersonalAccountShort.GetPersonalAccountShort(mOidPersonalAccountFrom); }
		public void SetPersonalAccountTo(PersonalAccountShort account) { mOidPersonalAccountTo = account == null ? "" : account.GetStoreOid(); }
		public PersonalAccountShort GetPersonalAccountTo() { return PersonalAccountShort.GetPersonalAccountShort(mOidPersonalAccountTo); }

		/// <summary>The split must balance: debit and credit of the lines and tax lines make the same sum.</summary>
		public void CheckBalance()
		{
			decimal debit = 0m, credit = 0m;
			foreach (NominalLedgerEntry entry in mEntries)
			{
				debit += entry.GetDebit().ToDecimal();
				credit += entry.GetCredit().ToDecimal();
			}
			foreach (NominalLedgerEntry entry in mTaxEntries)
			{
				debit += entry.GetDebit().ToDecimal();
				credit += entry.GetCredit().ToDecimal();
			}
			if (mEntries.Count < 2 || debit != credit)
				throw new VException("Transaction", "Adjustment isn't balanced!", 9);
			foreach (NominalLedgerEntry entry in mEntries)
			{
				if (entry.GetOidAccount() == null || entry.GetOidAccount().IsEmpty())
					throw new VException("Transaction", "Every line of the adjustment needs an account.", 10);
			}
		}

		/// <summary>Posts the adjustment as a nominal-ledger transaction of the company (once).</summary>
		internal void Post(string oidCompany)
		{
			if (mOidPosting.Length != 0)
				return;
			CheckBalance();
			NominalLedgerTransaction posting = new NominalLedgerTransaction();
			posting.SetOidCompany(new ObjectID(oidCompany));
			posting.SetNominalTransactionBase(mNominalTransactionBase);
			posting.SetEntries(mEntries);
			posting.SetTaxEntries(mTaxEntries);
			posting.SetIsUnfinished(false);
			posting.Commit();
			mOidPosting = posting.GetStoreOid();
		}

		internal string GetOidPosting()
		{
			return mOidPosting;
		}

		/// <summary>Takes the posting back: it is reversed, at the date and in the financial year given (else at
		/// its own), or deleted while unfinished.</summary>
		internal void Unpost(VDate date = null, string oidFinancialYear = "")
		{
			NominalLedgerTransaction posting = NominalLedgerTransaction.GetTransaction(mOidPosting);
			if (posting != null && posting.IsCancellable())
				posting.Cancel(date, new ObjectID(oidFinancialYear));
			else if (posting != null && posting.IsDeleteable())
				posting.Delete();
			mOidPosting = "";
		}

		/// <summary>Journalizes the posting under the journal number (once).</summary>
		internal void Journalize(VString journalNumber)
		{
			NominalLedgerTransaction posting = mOidPosting.Length == 0 ? null : ObjectStore.Get<NominalLedgerTransaction>(mOidPosting);
			if (posting == null || posting.GetNominalTransactionBase().IsJournalized())
				return;
			NominalTransactionBase header = posting.GetNominalTransactionBase();
			header.SetJournalNumber(journalNumber);
			posting.SetNominalTransactionBase(header);
			ObjectStore.Commit(posting);
		}

		public void Dispose()
		{
		}
	}
}
