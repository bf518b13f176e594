namespace NomledgerWrapper
{
	/// <summary>
	/// The kind of a transaction: TT_GL for nominal-ledger postings (and their batches); the others are the
	/// kinds of the personal-account and cashbook transactions.
	/// </summary>
	public enum TransactionTypeEnum
	{
		TT_GL,
		INVOICE,
		TRANSACTION_TYPE_CREDIT_NOTE,
		TRANSACTION_TYPE_CREDIT_ADVANCE,
		CASH,
		BANK_TRANSFER_POS,
		BUYING,
		SELLING,
		TTE_CM_ACCOUNTABLE,
		TTE_CM_NON_ACCOUNTABLE
	}
}
