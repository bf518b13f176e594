using System;
using NomledgerComponents;

namespace NLTransaction
{
	/// <summary>The read-only view of a posting: its sums.</summary>
	public partial class NominalLedgerTransactionDetailViewState
	{
		/// <summary>Shows the debit, credit and out-of-balance sums of the lines.</summary>
		private void UpdateSums()
		{
			using (TransactionSumData data = new TransactionSumData(mSplitState.GetSumTotals(), null))
			{
				mFrame.VTransactionSumPanel1.SetTransactionSumData(data, true);
			}
		}
	}
}
