using System;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>The totals of a batch's postings: how many, and the sums of their debit and credit lines.</summary>
	public class TransactionWithBatchTotals : IDisposable
	{
		private int mCount;
		private VFixed mDebitTotal = new VFixed();
		private VFixed mCreditTotal = new VFixed();

		public TransactionWithBatchTotals()
		{
		}

		public TransactionWithBatchTotals(Batch batch)
		{
			var transactions = ObjectStore.GetAll<NominalLedgerTransaction>(t => batch != null && batch.IsStored() && t.GetOidBatch() == batch.GetStoreOid());
			mCount = transactions.Count;
			mDebitTotal = new VFixed(transactions.SelectMany(t => t.GetEntries()).Sum(e => (decimal)e.GetDebit()));
			mCreditTotal = new VFixed(transactions.SelectMany(t => t.GetEntries()).Sum(e => (decimal)e.GetCredit()));
		}

		public int GetCount()
		{
			return mCount;
		}

		public VFixed GetDebitTotal()
		{
			return mDebitTotal;
		}

		public VFixed GetCreditTotal()
		{
			return mCreditTotal;
		}

		public void Dispose()
		{
		}
	}
}
