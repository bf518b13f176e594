using System;
using BaseWrapper;

namespace NomledgerStringLists
{
	/// <summary>
	/// The input or output tax codes valid on a date that a cash posting may use (of one ledger).
	/// </summary>
	public class CashTransactionTaxCodeWithAccountStringList : ValidTaxCodeWithAccountStringList
	{
		public CashTransactionTaxCodeWithAccountStringList(bool inputTax, VDate date, ObjectID oidLedger)
			: base(FromStore(oidLedger, inputTax, date))
		{
			SetInputTax(inputTax);
		}
	}
}
