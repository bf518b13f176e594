namespace NLTransaction
{
	/// <summary>Picks a posting of the company (a correction document's corrected posting) through the posting search.</summary>
	public partial class TVSearchNLTransactionDialog
	{
		private NominalLedgerTransactionSearchListState mTransactionSearchListState;	///< The search the dialog shows
	}
}
