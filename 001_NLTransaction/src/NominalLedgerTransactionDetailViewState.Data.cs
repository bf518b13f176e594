using System;
using BaseWrapper;
using NomledgerComponents;

namespace NLTransaction
{
	/// <summary>The read-only view of a posting: its sums.</summary>
	public partial class NominalLedgerTransactionDetailViewState
	{
		/// <summary>Shows the debit, credit and out-of-balance sums of the lines.</summary>
		private void UpdateSums()
		{
			SumTotals totals = new SumTotals();
			VFixed sum = null;
			mSplitState.GetDebitSum(ref sum);
			totals.mDebitSum = sum;
			mSplitState.GetCreditSum(ref sum);
			totals.mCreditSum = sum;
			mSplitState.GetOutOfBalance(ref sum);
			totals.mOutOfBalanceSum = sum;
			totals.mCurrency = mSplitState.GetCurrency();
			using (TransactionSumData data = new TransactionSumData(totals, null))
			{
				mFrame.VTransactionSumPanel1.SetTransactionSumData(data, true);
			}
		}
	}
}
