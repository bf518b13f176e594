using System;
using FrameworkWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// The modes of payment of a repayments run's bank accounts.
	/// </summary>
	public class GenerateRePaymentModeOfPaymentStringList : VEnumStringList<PaymentTypeEnum>
	{
		public GenerateRePaymentModeOfPaymentStringList()
		{
			Add("Bank transfer", PaymentTypeEnum.TOA_Payment);
			Add("Cash", PaymentTypeEnum.PaymentTypeCash);
		}
	}
}
