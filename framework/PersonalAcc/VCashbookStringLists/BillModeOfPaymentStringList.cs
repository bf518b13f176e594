using System;
using FrameworkWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// The modes of payment of a bills run's bank accounts.
	/// </summary>
	public class BillModeOfPaymentStringList : VEnumStringList<PaymentTypeEnum>
	{
		public BillModeOfPaymentStringList()
		{
			Add("Bill of exchange", PaymentTypeEnum.TOA_Payment);
		}
	}
}
