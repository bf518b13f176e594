using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A posting of the nominal ledger: company, financial year, transaction date, sequence number, note and
	/// its lines, with the rest of its header (NominalTransactionBase), its tax lines, its batch and creator.
	/// Commit keeps the posting rules: a finished posting needs an open financial year and period, must balance
	/// and gets the next sequence number of its document type; an unfinished one is stored without posting.
	/// </summary>
	public class NominalLedgerTransaction : StoreRecord, IDisposable
	{
		/// <summary>The contra account shown for a posting with several contra lines.</summary>
		public const string DIVERSE = "DIVERSE";

		private ObjectID mOidCompany = new ObjectID();
		private ObjectID mOidFinancialYear = new ObjectID();
		private VDate mTransactionDate = new VDate("");
		private VString mSequenceNumber = new VString();
		private VString mNote = new VString();
		private List<NominalLedgerEntry> mEntries = new List<NominalLedgerEntry>();
		private NominalTransactionBase mHeader = new NominalTransactionBase();
		private List<NominalLedgerEntry> mTaxEntries = new List<NominalLedgerEntry>();
		private ObjectID mOidBatch = new ObjectID();
		private string mCreatorId = "";
		private bool mAutomaticCreated;
		private ObjectID mOidReversalOf = new ObjectID();
		private PuraIvaTo mPuraIvaTo;
		private PuraIvaTo mCorrectionDocument;
		private bool mIsCorrectionDocument;

		public NominalLedgerTransaction()
		{
		}

		public NominalLedgerTransaction(NominalLedgerTransaction other)
		{
			op_Assign(other);
		}

		/// <summary>Takes over all values of another posting (its oid included).</summary>
		public void op_Assign(NominalLedgerTransaction other)
		{
			mOid = other.GetStoreOid();
			mOidCompany = new ObjectID(other.mOidCompany);
			mOidFinancialYear = new ObjectID(other.mOidFinancialYear);
			mTransactionDate = new VDate(other.mTransactionDate);
			mSequenceNumber = new VString(other.mSequenceNumber);
			mNote = new VString(other.mNote);
			mEntries = other.mEntries.Select(e => new NominalLedgerEntry(e)).ToList();
			mHeader = new NominalTransactionBase(other.mHeader);
			mTaxEntries = other.mTaxEntries.Select(e => new NominalLedgerEntry(e)).ToList();
			mOidBatch = new ObjectID(other.mOidBatch);
			mCreatorId = other.mCreatorId;
			mAutomaticCreated = other.mAutomaticCreated;
			mOidReversalOf = new ObjectID(other.mOidReversalOf);
			mPuraIvaTo = other.mPuraIvaTo == null ? null : new PuraIvaTo(other.mPuraIvaTo);
			mCorrectionDocument = other.mCorrectionDocument == null ? null : new PuraIvaTo(other.mCorrectionDocument);
			mIsCorrectionDocument = other.mIsCorrectionDocument;
		}

		/// <summary>The company's postings, by transaction date and sequence number.</summary>
		public static List<NominalLedgerTransaction> GetTransactions(ObjectID oidCompany)
		{
			return ObjectStore.GetAll<NominalLedgerTransaction>(t => t.mOidCompany == oidCompany)
				.OrderBy(t => t.mTransactionDate).ThenBy(t => (string)t.mSequenceNumber, StringComparer.Ordinal).ToList();
		}

		/// <summary>The company's postings that match the filter, as a result set.</summary>
		public static NominalLedgerTransactionCallback GetTransactions(CompanyShort company, TransactionFilter filter)
		{
			NominalLedgerTransactionCallback callback = new NominalLedgerTransactionCallback();
			callback.AddRange(GetTransactions(new ObjectID(company.ObjectID)).Where(t => filter == null || filter.Matches(t)));
			callback.Finish();
			return callback;
		}

		/// <summary>The postings of a batch, as a result set.</summary>
		public static TransactionWithBatchTotalsCallback GetBatchTransactions(Batch batch)
		{
			TransactionWithBatchTotalsCallback callback = new TransactionWithBatchTotalsCallback();
			if (batch != null && batch.IsStored())
				callback.AddRange(ObjectStore.GetAll<NominalLedgerTransaction>(t => t.mOidBatch == batch.GetStoreOid())
					.OrderBy(t => t.mTransactionDate).ThenBy(t => t.GetStoreOid(), StringComparer.Ordinal));
			callback.Finish();
			return callback;
		}

		/// <summary>The stored posting of that oid; a VException when there is none.</summary>
		public static NominalLedgerTransaction GetTransaction(string oid)
		{
			NominalLedgerTransaction transaction = ObjectStore.Get<NominalLedgerTransaction>(oid);
			if (transaction == null)
				throw new VException("NominalLedgerTransaction", "The posting doesn't exist (any more).", 1);
			return transaction;
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public string GetObjectID()
		{
			return mOid;
		}

		public ObjectID GetOidCompany()
		{
			return mOidCompany;
		}

		public void SetOidCompany(ObjectID oidCompany)
		{
			mOidCompany = new ObjectID(oidCompany);
		}

		public ObjectID GetOidFinancialYear()
		{
			return mOidFinancialYear;
		}

		/// <summary>The financial year of the posting; a VException when it has none.</summary>
		public FinancialYear GetFinancialYear()
		{
			return GetNominalTransactionBase().GetFinancialYear();
		}

		public VDate GetTransactionDate()
		{
			return mTransactionDate;
		}

		public VString GetSequenceNumber()
		{
			return mSequenceNumber;
		}

		public VString GetNote()
		{
			return mNote;
		}

		/// <summary>The header (dates, numbers, note, total, flags) as a copy that stands for this posting.</summary>
		public NominalTransactionBase GetNominalTransactionBase()
		{
			NominalTransactionBase header = new NominalTransactionBase(mHeader);
			header.SetStoreOidOf(this);
			header.SetTransactionDate(mTransactionDate);
			header.SetSequenceNumber(mSequenceNumber);
			header.SetNote(mNote);
			if (mOidFinancialYear.IsEmpty())
				header.SetFinancialYear(null);
			else
				header.SetFinancialYear(ObjectStore.Get<FinancialYear>(mOidFinancialYear));
			header.SetTotal(new VFixed(mEntries.Concat(mTaxEntries).Sum(e => (decimal)e.GetDebit())));
			return header;
		}

		public void SetNominalTransactionBase(NominalTransactionBase header)
		{
			mHeader = new NominalTransactionBase(header);
			mTransactionDate = new VDate(header.GetTransactionDate());
			mSequenceNumber = new VString(header.GetSequenceNumber());
			mNote = new VString(header.GetNote());
			mOidFinancialYear = new ObjectID(header.GetOidFinancialYear());
		}

		public List<NominalLedgerEntry> GetEntries()
		{
			return mEntries;
		}

		public void SetEntries(List<NominalLedgerEntry> entries)
		{
			mEntries = entries.Select(e => new NominalLedgerEntry(e)).ToList();
		}

		public List<NominalLedgerEntry> GetTaxEntries()
		{
			return mTaxEntries;
		}

		public void SetTaxEntries(List<NominalLedgerEntry> entries)
		{
			mTaxEntries = entries.Select(e => new NominalLedgerEntry(e)).ToList();
		}

		public ObjectID GetOidBatch()
		{
			return mOidBatch;
		}

		public void SetOidBatch(ObjectID oidBatch)
		{
			mOidBatch = new ObjectID(oidBatch);
		}

		public string GetCreatorId()
		{
			return mCreatorId;
		}

		public bool GetIsUnfinished()
		{
			return mHeader.IsUnfinished();
		}

		public void SetIsUnfinished(bool unfinished)
		{
			mHeader.SetUnfinished(unfinished);
		}

		public bool IsAutomaticCreated()
		{
			return mAutomaticCreated;
		}

		/// <summary>True for the mirror posting of a reversal.</summary>
		public bool IsReversal()
		{
			return !mOidReversalOf.IsEmpty();
		}

		/// <summary>The code of the first line's account.</summary>
		public VString GetFirstAccountCode()
		{
			return mEntries.Count == 0 ? new VString() : mEntries[0].GetAccountCode();
		}

		/// <summary>
		/// The contra account of the first line: the one line on the other side, DIVERSE when there are several.
		/// </summary>
		public VString GetContraAccountCode()
		{
			if (mEntries.Count == 0)
				return new VString();
			bool firstIsDebit = !mEntries[0].GetDebit().IsZero();
			List<NominalLedgerEntry> contra = mEntries.Skip(1).Where(e => firstIsDebit ? !e.GetCredit().IsZero() : !e.GetDebit().IsZero()).ToList();
			if (contra.Count == 0)
				return new VString();
			return contra.Count == 1 ? contra[0].GetAccountCode() : new VString(DIVERSE);
		}

		public bool HasPuraIvaTo()
		{
			return mPuraIvaTo != null && !mPuraIvaTo.GetOidInvoiceOrCreditNote().IsEmpty();
		}

		public PuraIvaTo GetPuraIvaTo()
		{
			return mPuraIvaTo;
		}

		public void SetPuraIvaTo(PuraIvaTo puraIvaTo)
		{
			mPuraIvaTo = puraIvaTo == null ? null : new PuraIvaTo(puraIvaTo);
		}

		public bool HasCorrectionDocument()
		{
			return mCorrectionDocument != null && !mCorrectionDocument.GetOidInvoiceOrCreditNote().IsEmpty();
		}

		public PuraIvaTo GetCorrectionDocument()
		{
			return mCorrectionDocument;
		}

		public void SetCorrectionDocument(PuraIvaTo correctionDocument)
		{
			mCorrectionDocument = correctionDocument == null ? null : new PuraIvaTo(correctionDocument);
		}

		public bool GetIsCorrectionDocument()
		{
			return mIsCorrectionDocument;
		}

		public void SetIsCorrectionDocument(bool isCorrectionDocument)
		{
			mIsCorrectionDocument = isCorrectionDocument;
		}

		/// <summary>Reads the stored values again (a new posting stays as it is).</summary>
		public void Reload()
		{
			if (IsStored())
				op_Assign(GetTransaction(mOid));
		}

		/// <summary>
		/// Stores the posting. A finished one is posted: it needs a financial year that holds its date, is open
		/// and whose period of the date is open; its lines must balance; an empty sequence number gets the next
		/// one of its document type. The posting joins the creator's open batch.
		/// </summary>
		public void Commit()
		{
			if (mOidCompany.IsEmpty())
				throw new VException("NominalLedgerTransaction", "The posting has no company.", 2);
			if (mCreatorId.Length == 0)
				mCreatorId = Priravio.Instance().GetUser().ObjectID;
			if (!GetIsUnfinished())
				CheckPosting();
			mHeader.SetTotal(new VFixed(mEntries.Concat(mTaxEntries).Sum(e => (decimal)e.GetDebit())));
			if (mHeader.HasForeignCurrencyRate())
			{
				ForeignCurrencyRate rate = mHeader.GetForeignCurrencyRate();
				rate.SetBaseTotalOf(mHeader.GetTotal());
				mHeader.SetForeignCurrencyRate(rate);
			}
			if (mOidBatch.IsEmpty() || (ObjectStore.Get<Batch>(mOidBatch) ?? new Batch()).IsClosed)
				mOidBatch = new ObjectID(Batch.GetOpenBatch(mOidCompany, TransactionTypeEnum.TT_GL, mCreatorId).GetStoreOid());
			SequenceNoMapping mapping = null;
			if (!GetIsUnfinished() && mHeader.HasDocumentType())
			{
				using (FinancialYear year = GetFinancialYear())
					mapping = SequenceNoMapping.Find(year.GetObjectID(), mHeader.GetDocumentType(), DocumentCategoryEnum.NOMINAL_LEDGER);
				if (mapping != null)
				{
					if (mSequenceNumber.IsEmpty())
						mSequenceNumber = new VString(mapping.GetNextNumber(mTransactionDate));
					if ((string)mSequenceNumber == mapping.GetNextNumber(mTransactionDate))
						mapping.TakeNumber();
					else
						mapping = null;
				}
			}
			if (mapping != null)
				ObjectStore.Commit(this, mapping);
			else
				ObjectStore.Commit(this);
		}

		/// <summary>The rules of a finished posting (see Commit); a VException names the first one broken.</summary>
		private void CheckPosting()
		{
			FinancialYear year = mOidFinancialYear.IsEmpty() ? null : ObjectStore.Get<FinancialYear>(mOidFinancialYear);
			if (year == null || mTransactionDate.IsEmpty() || !year.Contains(mTransactionDate))
				throw new VException("NominalLedgerTransaction", "Couldn't post without financial year", 3);
			if (year.IsClosed())
				throw new VException("NominalLedgerTransaction", "The financial year " + year.GetCode() + " is closed.", 4);
			FinancialPeriod period = FinancialPeriod.GetFinancialPeriods(year).FirstOrDefault(p => p.GetStartDate() <= mTransactionDate && mTransactionDate <= p.GetEndDate());
			if (period != null && period.IsClosed())
				throw new VException("NominalLedgerTransaction", "The financial period " + period.GetNumber() + " of " + year.GetCode() + " is closed.", 5);
			if (mEntries.Count == 0)
				throw new VException("NominalLedgerTransaction", "The posting has no lines.", 6);
			decimal debit = mEntries.Concat(mTaxEntries).Sum(e => (decimal)e.GetDebit());
			decimal credit = mEntries.Concat(mTaxEntries).Sum(e => (decimal)e.GetCredit());
			if (debit != credit)
				throw new VException("NominalLedgerTransaction", "The lines are out of balance by " + (debit - credit).ToString("N2") + ".", 7);
		}

		/// <summary>Whether the posting may be deleted: only an unfinished one that is no reversal.</summary>
		public bool IsDeleteable()
		{
			return IsStored() && GetIsUnfinished() && !IsReversal();
		}

		public void Delete()
		{
			if (!IsDeleteable())
				throw new VException("NominalLedgerTransaction", "Only unfinished postings can be deleted.", 8);
			ObjectStore.Delete(this);
		}

		/// <summary>Whether the posting can be reversed: a stored, finished one that is neither reversed nor a reversal.</summary>
		public bool IsCancellable()
		{
			return IsStored() && !GetIsUnfinished() && !mHeader.IsCancelled() && !IsReversal();
		}

		/// <summary>
		/// Reverses the posting: stores the mirror posting (debit and credit swapped, on the same date and
		/// batch, or at the date and in the financial year given) and marks this one cancelled. Returns the mirror posting.
		/// </summary>
		public NominalLedgerTransaction Cancel(VDate date = null, ObjectID oidFinancialYear = null)
		{
			if (!IsCancellable())
				throw new VException("NominalLedgerTransaction", "The posting can't be reversed.", 9);
			NominalLedgerTransaction reversal = new NominalLedgerTransaction(this);
			reversal.mOid = "";
			reversal.mOidReversalOf = new ObjectID(mOid);
			reversal.mCreatorId = Priravio.Instance().GetUser().ObjectID;
			reversal.mSequenceNumber = new VString();
			reversal.mHeader.SetJournalNumber(new VString());
			reversal.mNote = new VString("Reversal of " + (mSequenceNumber.IsEmpty() ? mOid : (string)mSequenceNumber));
			if (date != null && !date.IsEmpty())
			{
				reversal.mTransactionDate = new VDate(date);
				reversal.mOidFinancialYear = new ObjectID(oidFinancialYear);
			}
			foreach (NominalLedgerEntry entry in reversal.mEntries.Concat(reversal.mTaxEntries))
			{
				VFixed debit = new VFixed(entry.GetDebit());
				entry.SetDebit(entry.GetCredit());
				entry.SetCredit(debit);
			}
			reversal.Commit();
			mHeader.SetCancelled(true);
			ObjectStore.Commit(this);
			return reversal;
		}

		public void Dispose()
		{
		}
	}
}
