using System;
using FrameworkWrapper;
using VarCom10;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The types of advice of a repayments run's payments.
	/// </summary>
	public class GenerateRePaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public GenerateRePaymentTypeStringList()
		{
			Add("Bank transfer", PaymentTypeEnum.TOA_Payment);
			Add("Cheque", PaymentTypeEnum.PAYMENTTYPE_CHEQUE);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
			Add("Undefined", PaymentTypeEnum.PaymentTypeUNDEF);
		}
	}
}
