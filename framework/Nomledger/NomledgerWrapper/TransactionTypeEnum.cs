using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// The kind of transaction an open item comes from.
	/// </summary>
	public enum TransactionTypeEnum
	{
		INVOICE,
		TRANSACTION_TYPE_CREDIT_NOTE,
		TRANSACTION_TYPE_CREDIT_ADVANCE,
		CASH,
		BANK_TRANSFER_POS,
		BUYING,
		SELLING,
		TTE_CM_ACCOUNTABLE,
		TTE_CM_NON_ACCOUNTABLE,
		TT_GL
	}
}
