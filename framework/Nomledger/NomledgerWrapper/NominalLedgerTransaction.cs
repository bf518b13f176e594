using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A posting of the nominal ledger: company, financial year, transaction date, sequence number, note and
	/// its lines.
	/// </summary>
	public class NominalLedgerTransaction : StoreRecord, IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();
		private ObjectID mOidFinancialYear = new ObjectID();
		private VDate mTransactionDate = new VDate("");
		private VString mSequenceNumber = new VString();
		private VString mNote = new VString();
		private List<NominalLedgerEntry> mEntries = new List<NominalLedgerEntry>();

		/// <summary>The company's postings, by transaction date and sequence number.</summary>
		public static List<NominalLedgerTransaction> GetTransactions(ObjectID oidCompany)
		{
			return ObjectStore.GetAll<NominalLedgerTransaction>(t => t.mOidCompany == oidCompany)
				.OrderBy(t => t.mTransactionDate).ThenBy(t => (string)t.mSequenceNumber, StringComparer.Ordinal).ToList();
		}

		public ObjectID GetOidFinancialYear()
		{
			return mOidFinancialYear;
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

		public List<NominalLedgerEntry> GetEntries()
		{
			return mEntries;
		}

		public void Dispose()
		{
		}
	}
}
