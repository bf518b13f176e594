using System;
using FrameworkWrapper;
using VarCom10;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The types of advice of a bills run's payments.
	/// </summary>
	public class BillPaymentTypeStringList : VEnumStringList<PaymentTypeEnum>
	{
		public BillPaymentTypeStringList()
		{
			Add("Bill of exchange", PaymentTypeEnum.TOA_Payment);
			Add("Undefined", PaymentTypeEnum.PaymentTypeUNDEF);
		}
	}
}
