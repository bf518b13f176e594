/*
 * Gives each transaction type an English label for display, building the list in the constructor
 * in the order shown.
 */
using System;
using VarCom10;
using PersonalAccWrapper;
using NomledgerWrapper;

namespace NomledgerStringLists
{
	/// <summary>
	/// The transaction types an open item comes from.
	/// </summary>
	public class TransactionTypeStringList : VEnumStringList<TransactionTypeEnum>
	{
		/// <summary>
		/// Every instance builds its own list of these ten entries. A TransactionTypeEnum value not
		/// added here has no label in it.
		/// </summary>
		public TransactionTypeStringList()
		{
			Add("Invoice", TransactionTypeEnum.INVOICE);
			Add("Credit note", TransactionTypeEnum.TRANSACTION_TYPE_CREDIT_NOTE);
			Add("Credit advance", TransactionTypeEnum.TRANSACTION_TYPE_CREDIT_ADVANCE);
			Add("Cash", TransactionTypeEnum.CASH);
			Add("Bank transfer", TransactionTypeEnum.BANK_TRANSFER_POS);
			Add("Buying", TransactionTypeEnum.BUYING);
			Add("Selling", TransactionTypeEnum.SELLING);
			Add("Cash (accountable)", TransactionTypeEnum.TTE_CM_ACCOUNTABLE);
			Add("Cash (non-accountable)", TransactionTypeEnum.TTE_CM_NON_ACCOUNTABLE);
			Add("General ledger", TransactionTypeEnum.TT_GL);
		}
	}
}
