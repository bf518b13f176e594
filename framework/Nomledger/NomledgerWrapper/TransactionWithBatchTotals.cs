using System;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The totals of a batch's postings: how many, and the sums of their debit and credit lines (tax lines
	/// included) in the base currency.
	/// </summary>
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
			mDebitTotal = new VFixed(transactions.Sum(t => BaseSum(t, e => e.GetDebit())));
			mCreditTotal = new VFixed(transactions.Sum(t => BaseSum(t, e => e.GetCredit())));
		}

		/// <summary>
		/// One side (debit or credit) of a posting's lines and tax lines in the base currency: a posting in a
		/// foreign currency converts the side's sum by its rate, rounded to cents as its base total is.
		/// </summary>
		internal static decimal BaseSum(NominalLedgerTransaction transaction, Func<NominalLedgerEntry, VFixed> side)
		{
			decimal sum = transaction.GetEntries().Concat(transaction.GetTaxEntries()).Sum(e => (decimal)side(e));
			NominalTransactionBase header = transaction.GetNominalTransactionBase();
			if (!header.HasForeignCurrencyRate())
				return sum;
			return Math.Round(header.GetForeignCurrencyRate().GetConversionRate().ToBase(sum), 2, MidpointRounding.AwayFromZero);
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
