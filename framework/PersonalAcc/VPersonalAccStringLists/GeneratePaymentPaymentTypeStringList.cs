/*
 * Gives display names to the payment types a payment run can choose; Undefined is listed last, so
 * a run with no type set can still be shown.
 */
using System;
using FrameworkWrapper;
using VarCom10;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The types of advice of a payments run's payments.
	/// </summary>
	public class GeneratePaymentPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public GeneratePaymentPaymentTypeStringList()
		{
			Add("Bank transfer", PaymentTypeEnum.TOA_Payment);
			Add("Cheque", PaymentTypeEnum.PAYMENTTYPE_CHEQUE);
			Add("Bill of exchange", PaymentTypeEnum.PAYMENTTYPE_BILL);
			Add("Payment by slip", PaymentTypeEnum.PAYMENTTYPE_PAYMENTBYSLIP);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
			Add("Undefined", PaymentTypeEnum.PaymentTypeUNDEF);
		}
	}
}
