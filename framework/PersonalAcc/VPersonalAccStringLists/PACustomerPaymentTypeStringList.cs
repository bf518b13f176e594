/*
 * Gives display names to the payment types offered for a customer.
 */
using System;
using VarCom10;
using FrameworkWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The payment types of a customer.
	/// </summary>
	public class PACustomerPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public PACustomerPaymentTypeStringList()
		{
			// The undefined type shows as empty text, so a blank choice means no payment type is
			// set.
			Add("", PaymentTypeEnum.PaymentTypeUNDEF);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
			Add("Payment by slip", PaymentTypeEnum.PAYMENTTYPE_PAYMENTBYSLIP);
			Add("Cash ledger", PaymentTypeEnum.eValue_CashLedger);
			Add("Exemption", PaymentTypeEnum.eValue_Exemption);
		}
	}
}
