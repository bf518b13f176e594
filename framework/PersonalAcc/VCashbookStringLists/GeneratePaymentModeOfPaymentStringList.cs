using System;
using FrameworkWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// The modes of payment of a payments run's bank accounts.
	/// </summary>
	public class GeneratePaymentModeOfPaymentStringList : VEnumStringList<PaymentTypeEnum>
	{
		public GeneratePaymentModeOfPaymentStringList()
		{
			Add("Bank transfer", PaymentTypeEnum.TOA_Payment);
			Add("Payment by slip", PaymentTypeEnum.PAYMENTTYPE_PAYMENTBYSLIP);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
		}
	}
}
