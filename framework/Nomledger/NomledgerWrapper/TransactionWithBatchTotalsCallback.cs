using VarCom10;

namespace NomledgerWrapper
{
	/// <summary>The result set of the postings of a batch (NominalLedgerTransaction.GetBatchTransactions).</summary>
	public class TransactionWithBatchTotalsCallback : VCallback<NominalLedgerTransaction>
	{
	}
}
