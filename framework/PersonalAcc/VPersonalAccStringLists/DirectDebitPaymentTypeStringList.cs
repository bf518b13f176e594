using System;
using FrameworkWrapper;
using VarCom10;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The types of advice of a direct-debit run's collections.
	/// </summary>
	public class DirectDebitPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public DirectDebitPaymentTypeStringList()
		{
			Add("Direct debit", PaymentTypeEnum.TOA_Payment);
			Add("Undefined", PaymentTypeEnum.PaymentTypeUNDEF);
		}
	}
}
