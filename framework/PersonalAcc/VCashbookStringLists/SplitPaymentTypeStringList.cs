using System;
using CashbookWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// How a payment run treats split payments.
	/// </summary>
	public class SplitPaymentTypeStringList : VEnumStringList<SplitPaymentTypeEnum>
	{
		public SplitPaymentTypeStringList()
		{
			Add("None", SplitPaymentTypeEnum.SPTE_NONE);
			Add("Net amount only", SplitPaymentTypeEnum.SPTE_NET_ONLY);
			Add("VAT only", SplitPaymentTypeEnum.SPTE_VAT_ONLY);
		}
	}
}
