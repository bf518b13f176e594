using VarCom10;

namespace NomledgerWrapper
{
	/// <summary>The result set of a posting search (NominalLedgerTransaction.GetTransactions).</summary>
	public class NominalLedgerTransactionCallback : VCallback<NominalLedgerTransaction>
	{
	}
}
