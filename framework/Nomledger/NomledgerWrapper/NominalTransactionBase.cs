/*
 * Holds the header fields of a posting. Setters store new wrappers built from their arguments, and
 * document type and financial year are held as oids resolved through the object store on each
 * call. Setting a journal number also sets the journalized flag, which has no setter of its own.
 * The header's store oid is taken from the owning posting through SetStoreOidOf or the copy
 * constructor. Print needs that oid to look up the posting and list its lines.
 */
using System;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The header of a posting (stored inline in its record): transaction date and financial year, document,
	/// value and tax-point dates, reference, sequence, order and journal numbers, note, total, document type,
	/// tax register, currency rate, tax type and the state flags (unfinished, journalized, cancelled).
	/// </summary>
	public class NominalTransactionBase : StoreRecord, IDisposable
	{
		/// <summary>
		/// Dates start as VDate values built from an empty string, and the oids start as empty
		/// ObjectIDs until set.
		/// </summary>
		private VDate mTransactionDate = new VDate("");
		private ObjectID mOidFinancialYear = new ObjectID();
		private VDate mDocumentDate = new VDate("");
		private VDate mValueDate = new VDate("");
		private VDate mTaxDate = new VDate("");
		private VString mReferenceNumber = new VString();
		private VString mSequenceNumber = new VString();
		private VString mProcessId = new VString();
		private VString mNote = new VString();
		private VString mJournalNumber = new VString();
		private VFixed mTotal = new VFixed();
		private ObjectID mOidTaxRegister = new ObjectID();
		private ObjectID mOidDocumentType = new ObjectID();
		private bool mCostingAlreadyPosted;
		/// <summary>
		/// Null means no foreign-currency rate. HasForeignCurrencyRate also requires the rate to
		/// carry a currency.
		/// </summary>
		private ForeignCurrencyRate mForeignCurrencyRate;
		private bool mInputTax;
		private bool mUnfinished;
		private bool mJournalized;
		private bool mCancelled;

		public NominalTransactionBase()
		{
		}

		public NominalTransactionBase(NominalTransactionBase other)
		{
			// The copy keeps the source's store oid, so Print on the copy finds the same stored
			// posting.
			mOid = other.GetStoreOid();
			mTransactionDate = new VDate(other.mTransactionDate);
			mOidFinancialYear = new ObjectID(other.mOidFinancialYear);
			mDocumentDate = new VDate(other.mDocumentDate);
			mValueDate = new VDate(other.mValueDate);
			mTaxDate = new VDate(other.mTaxDate);
			mReferenceNumber = new VString(other.mReferenceNumber);
			mSequenceNumber = new VString(other.mSequenceNumber);
			mProcessId = new VString(other.mProcessId);
			mNote = new VString(other.mNote);
			mJournalNumber = new VString(other.mJournalNumber);
			mTotal = new VFixed(other.mTotal);
			mOidTaxRegister = new ObjectID(other.mOidTaxRegister);
			mOidDocumentType = new ObjectID(other.mOidDocumentType);
			mCostingAlreadyPosted = other.mCostingAlreadyPosted;
			// A null rate stays null in the copy; otherwise the copy gets a new
			// ForeignCurrencyRate built from the source's rate.
			mForeignCurrencyRate = other.mForeignCurrencyRate == null ? null : new ForeignCurrencyRate(other.mForeignCurrencyRate);
			mInputTax = other.mInputTax;
			mUnfinished = other.mUnfinished;
			mJournalized = other.mJournalized;
			mCancelled = other.mCancelled;
		}

		/// <summary>The header stands for the posting that owns it (its Print finds the posting by this oid).</summary>
		internal void SetStoreOidOf(StoreRecord owner)
		{
			// Print needs this oid to reach the posting's lines; without it, Print outputs only
			// the header row.
			mOid = owner.GetStoreOid();
		}

		public VDate GetTransactionDate()
		{
			return mTransactionDate;
		}

		public void SetTransactionDate(VDate date)
		{
			mTransactionDate = new VDate(date);
		}

		public ObjectID GetOidFinancialYear()
		{
			return mOidFinancialYear;
		}

		/// <summary>The financial year of the posting; a VException when it has none.</summary>
		public FinancialYear GetFinancialYear()
		{
			// An empty oid and an oid with no stored year both end in the same exception, code 1.
			FinancialYear year = mOidFinancialYear.IsEmpty() ? null : ObjectStore.Get<FinancialYear>(mOidFinancialYear);
			if (year == null)
				throw new VException("NominalTransactionBase", "The posting has no financial year.", 1);
			return year;
		}

		public void SetFinancialYear(FinancialYear year)
		{
			// A null year stores an empty oid, which GetFinancialYear then reports as missing.
			mOidFinancialYear = year == null ? new ObjectID() : new ObjectID(year.GetStoreOid());
		}

		public VDate GetDocumentDate()
		{
			return mDocumentDate;
		}

		public void SetDocumentDate(VDate date)
		{
			mDocumentDate = new VDate(date);
		}

		public VDate GetValueDate()
		{
			return mValueDate;
		}

		public void SetValueDate(VDate date)
		{
			mValueDate = new VDate(date);
		}

		public VDate GetTaxDate()
		{
			return mTaxDate;
		}

		public void SetTaxDate(VDate date)
		{
			mTaxDate = new VDate(date);
		}

		public VString GetReferenceNumber()
		{
			return mReferenceNumber;
		}

		public void SetReferenceNumber(VString referenceNumber)
		{
			mReferenceNumber = new VString(referenceNumber);
		}

		public VString GetSequenceNumber()
		{
			return mSequenceNumber;
		}

		public void SetSequenceNumber(VString sequenceNumber)
		{
			mSequenceNumber = new VString(sequenceNumber);
		}

		public VString GetProcessId()
		{
			return mProcessId;
		}

		public void SetProcessId(VString processId)
		{
			mProcessId = new VString(processId);
		}

		public VString GetNote()
		{
			return mNote;
		}

		public void SetNote(VString note)
		{
			mNote = new VString(note);
		}

		public VString GetJournalNumber()
		{
			return mJournalNumber;
		}

		public void SetJournalNumber(VString journalNumber)
		{
			mJournalNumber = new VString(journalNumber);
			// Journalized is derived, not set: a non-empty number marks the posting journalized,
			// and an empty one clears the flag.
			mJournalized = !mJournalNumber.IsEmpty();
		}

		/// <summary>The posting's total (the debit sum of its lines and tax lines) in the posting's currency.</summary>
		public VFixed GetTotal()
		{
			return mTotal;
		}

		public void SetTotal(VFixed total)
		{
			mTotal = new VFixed(total);
		}

		public ObjectID GetOidTaxRegister()
		{
			return mOidTaxRegister;
		}

		public void SetOidTaxRegister(ObjectID oidTaxRegister)
		{
			mOidTaxRegister = new ObjectID(oidTaxRegister);
		}

		public bool HasDocumentType()
		{
			// Unlike GetDocumentType, this returns false instead of throwing when the oid is empty
			// or points to no stored document type.
			return !mOidDocumentType.IsEmpty() && ObjectStore.Get<DocumentType>(mOidDocumentType) != null;
		}

		/// <summary>The document type; a VException when the posting has none.</summary>
		public DocumentType GetDocumentType()
		{
			DocumentType documentType = mOidDocumentType.IsEmpty() ? null : ObjectStore.Get<DocumentType>(mOidDocumentType);
			if (documentType == null)
				throw new VException("NominalTransactionBase", "The posting has no document type.", 2);
			return documentType;
		}

		public void ClearDocumentType()
		{
			mOidDocumentType = new ObjectID();
		}

		public void SetDocumentType(DocumentType documentType)
		{
			mOidDocumentType = documentType == null ? new ObjectID() : new ObjectID(documentType.GetStoreOid());
		}

		public bool GetCostingAlreadyPosted()
		{
			return mCostingAlreadyPosted;
		}

		public void SetCostingAlreadyPosted(bool posted)
		{
			mCostingAlreadyPosted = posted;
		}

		public bool HasForeignCurrencyRate()
		{
			// A rate object without a currency counts as no rate.
			return mForeignCurrencyRate != null && mForeignCurrencyRate.GetCurrency() != null;
		}

		public ForeignCurrencyRate GetForeignCurrencyRate()
		{
			return mForeignCurrencyRate;
		}

		public void SetForeignCurrencyRate(ForeignCurrencyRate rate)
		{
			mForeignCurrencyRate = rate == null ? null : new ForeignCurrencyRate(rate);
		}

		public bool IsInputTax()
		{
			return mInputTax;
		}

		public void SetInputTax(bool inputTax)
		{
			mInputTax = inputTax;
		}

		public bool IsUnfinished()
		{
			return mUnfinished;
		}

		public void SetUnfinished(bool unfinished)
		{
			mUnfinished = unfinished;
		}

		public bool IsJournalized()
		{
			return mJournalized;
		}

		public bool IsCancelled()
		{
			return mCancelled;
		}

		public void SetCancelled(bool cancelled)
		{
			mCancelled = cancelled;
		}

		/// <summary>
		/// The posting document as a report: a header row (reference, sequence number, dates, note) and, unless
		/// the type is NONE, one row per line and tax line of the stored posting whose header it is.
		/// </summary>
		public VPrintCallback Print(PrintDocumentTypeEnum type, ReportExportFormatEnum format)
		{
			// The header row is always present; line rows follow only when a posting is found and
			// the type is not NONE.
			VPrintCallback callback = new VPrintCallback("NLPostingDocument", format);
			callback.AddRow("Reference", mReferenceNumber, "Sequence", mSequenceNumber, "Date", mTransactionDate, "Document date", mDocumentDate, "Note", mNote, "Total", mTotal);
			// An empty own oid skips the lookup, so a header not yet tied to a stored posting
			// prints without lines.
			NominalLedgerTransaction transaction = mOid.Length == 0 ? null : ObjectStore.Get<NominalLedgerTransaction>(mOid);
			if (transaction != null && type != PrintDocumentTypeEnum.NONE)
			{
				// Ordinary lines come first, then tax lines, each giving account code,
				// description, debit and credit.
				foreach (NominalLedgerEntry entry in transaction.GetEntries().Concat(transaction.GetTaxEntries()))
					callback.AddRow(entry.GetAccountCode(), entry.GetDescription(), entry.GetDebit(), entry.GetCredit());
			}
			return callback;
		}

		public void Dispose()
		{
		}
	}
}
