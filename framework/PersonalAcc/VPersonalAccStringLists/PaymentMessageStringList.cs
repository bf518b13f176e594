/*
 * Pairs payment types with the texts a payment message uses, beginning with an empty entry for the
 * undefined type. It holds the same pairs, in the same order, as the full payment type list.
 */
using System;
using VarCom10;
using FrameworkWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The payment types as a payment message names them.
	/// </summary>
	public class PaymentMessageStringList : VEnumStringList<PaymentTypeEnum>
	{
		public PaymentMessageStringList()
		{
			Add("", PaymentTypeEnum.PaymentTypeUNDEF);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
			Add("Transfer", PaymentTypeEnum.TOA_Payment);
			Add("Payment by slip", PaymentTypeEnum.PAYMENTTYPE_PAYMENTBYSLIP);
			Add("Cash ledger", PaymentTypeEnum.eValue_CashLedger);
			Add("Exemption", PaymentTypeEnum.eValue_Exemption);
		}
	}
}
