using System;
using FrameworkWrapper;
using VarCom10;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The types of advice of a reverse-factoring run's payments.
	/// </summary>
	public class ReverseFactoringPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public ReverseFactoringPaymentTypeStringList()
		{
			Add("Bank transfer", PaymentTypeEnum.TOA_Payment);
			Add("Undefined", PaymentTypeEnum.PaymentTypeUNDEF);
		}
	}
}
