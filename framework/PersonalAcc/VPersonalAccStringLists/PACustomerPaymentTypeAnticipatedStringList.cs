using System;
using VarCom10;
using FrameworkWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The payment types of a customer that can be anticipated.
	/// </summary>
	public class PACustomerPaymentTypeAnticipatedStringList : VEnumStringList<PaymentTypeEnum>
	{
		public PACustomerPaymentTypeAnticipatedStringList()
		{
			Add("", PaymentTypeEnum.PaymentTypeUNDEF);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
			Add("Payment by slip", PaymentTypeEnum.PAYMENTTYPE_PAYMENTBYSLIP);
		}
	}
}
