/*
 * Gives each error a payment run can report for an open item its display text, as a
 * VEnumStringList filled in the constructor.
 */
using System;
using CashbookWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// The messages of a payment run's error list.
	/// </summary>
	public class GeneratePaymentErrormessageStringList : VEnumStringList<GeneratePaymentErrormessageEnum>
	{
		public GeneratePaymentErrormessageStringList()
		{
			Add("Open item is blocked", GeneratePaymentErrormessageEnum.GPE_BLOCKED);
			Add("No bank address", GeneratePaymentErrormessageEnum.GPE_NO_BANK_ADDRESS);
			Add("No SEPA mandate", GeneratePaymentErrormessageEnum.GPE_NO_SEPA_MANDATE);
			Add("Below the minimum amount", GeneratePaymentErrormessageEnum.GPE_BELOW_MINIMUM);
			// The minimum and maximum checks concern a single amount, while GPE_MAX_TOTAL_EXCEEDED
			// concerns the total allowed for the bank account.
			Add("Above the maximum amount", GeneratePaymentErrormessageEnum.GPE_ABOVE_MAXIMUM);
			Add("Maximum total of the bank account exceeded", GeneratePaymentErrormessageEnum.GPE_MAX_TOTAL_EXCEEDED);
			Add("Payee's balance is a credit", GeneratePaymentErrormessageEnum.GPE_CREDIT_BALANCE);
			Add("Entry limit reached", GeneratePaymentErrormessageEnum.GPE_ENTRY_LIMIT);
		}
	}
}
