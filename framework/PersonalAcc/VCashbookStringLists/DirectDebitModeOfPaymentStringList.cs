using System;
using FrameworkWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// The modes of collection of a direct-debit run's bank accounts.
	/// </summary>
	public class DirectDebitModeOfPaymentStringList : VEnumStringList<PaymentTypeEnum>
	{
		public DirectDebitModeOfPaymentStringList()
		{
			Add("Direct debit", PaymentTypeEnum.TOA_Payment);
		}
	}
}
