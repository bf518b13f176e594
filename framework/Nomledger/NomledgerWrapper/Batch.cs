using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A posting batch: the postings one user enters for a company and transaction type until the batch is
	/// closed (on leaving the view). A user has at most one open batch per company and type.
	/// </summary>
	public class Batch : StoreRecord, IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();
		private TransactionTypeEnum mTransactionType = TransactionTypeEnum.TT_GL;
		private string mUserId = "";
		private int mNumber;
		private VDate mCreationDate = new VDate("");
		private bool mClosed;

		public Batch()
		{
		}

		public Batch(Batch other)
		{
			mOid = other.GetStoreOid();
			mOidCompany = new ObjectID(other.mOidCompany);
			mTransactionType = other.mTransactionType;
			mUserId = other.mUserId;
			mNumber = other.mNumber;
			mCreationDate = new VDate(other.mCreationDate);
			mClosed = other.mClosed;
		}

		/// <summary>The company's batches of the type, of one user (all users for an empty user), by number.</summary>
		public static List<Batch> GetBatches(ObjectID oidCompany, TransactionTypeEnum type, string userId, bool onlyOpen)
		{
			return ObjectStore.GetAll<Batch>(b => b.mOidCompany == oidCompany && b.mTransactionType == type
				&& (string.IsNullOrEmpty(userId) || b.mUserId == userId) && (!onlyOpen || !b.mClosed)).OrderBy(b => b.mNumber).ToList();
		}

		/// <summary>True when the user has an open batch of the type in the company.</summary>
		public static bool ExistOpenBatches(CompanyShort company, TransactionTypeEnum type, string userId)
		{
			return company != null && GetBatches(new ObjectID(company.ObjectID), type, userId, true).Count > 0;
		}

		/// <summary>The user's open batch of the type in the company; a new one is stored when there is none.</summary>
		public static Batch GetOpenBatch(ObjectID oidCompany, TransactionTypeEnum type, string userId)
		{
			Batch batch = GetBatches(oidCompany, type, userId, true).FirstOrDefault();
			if (batch != null)
				return batch;
			batch = new Batch();
			batch.mOidCompany = new ObjectID(oidCompany);
			batch.mTransactionType = type;
			batch.mUserId = userId;
			batch.mNumber = ObjectStore.GetAll<Batch>(b => b.mOidCompany == oidCompany).Select(b => b.mNumber).DefaultIfEmpty(0).Max() + 1;
			batch.mCreationDate = VDate.Today();
			ObjectStore.Commit(batch);
			return batch;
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

		public string GetUserId()
		{
			return mUserId;
		}

		public int GetNumber()
		{
			return mNumber;
		}

		public VDate GetCreationDate()
		{
			return mCreationDate;
		}

		/// <summary>True when the batch is closed (no posting joins it any more).</summary>
		public bool IsClosed
		{
			get { return mClosed; }
		}

		/// <summary>Closes the batch and stores it.</summary>
		public void Close()
		{
			if (mClosed || !IsStored())
				return;
			mClosed = true;
			ObjectStore.Commit(this);
		}

		/// <summary>
		/// The batch journal as a report: a line per posting (sequence number, date, reference, note, debit and
		/// credit of its lines and tax lines in the base currency) and the batch's totals.
		/// </summary>
		public VPrintCallback Print(ReportExportFormatEnum format)
		{
			VPrintCallback callback = new VPrintCallback("NLBatchJournal", format);
			callback.AddRow("Batch", mNumber, "User", mUserId, "Created", mCreationDate, mClosed ? "closed" : "open");
			List<NominalLedgerTransaction> transactions = ObjectStore.GetAll<NominalLedgerTransaction>(t => t.GetOidBatch() == mOid);
			foreach (NominalLedgerTransaction transaction in transactions)
			{
				NominalTransactionBase header = transaction.GetNominalTransactionBase();
				callback.AddRow(header.GetSequenceNumber(), header.GetTransactionDate(), header.GetReferenceNumber(), header.GetNote(),
					TransactionWithBatchTotals.BaseSum(transaction, e => e.GetDebit()), TransactionWithBatchTotals.BaseSum(transaction, e => e.GetCredit()));
			}
			TransactionWithBatchTotals totals = new TransactionWithBatchTotals(this);
			callback.AddRow("Total", totals.GetCount(), totals.GetDebitTotal(), totals.GetCreditTotal());
			return callback;
		}

		public void Dispose()
		{
		}
	}
}
