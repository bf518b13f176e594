/*
 * Pairs every payment type with a display text, with an empty entry for the undefined type first.
 * The supplier list is this one without payment by slip.
 */
using System;
using VarCom10;
using FrameworkWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// All payment types.
	/// </summary>
	public class PaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public PaymentTypeStringList()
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
