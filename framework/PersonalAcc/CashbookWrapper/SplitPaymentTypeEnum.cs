using System;

namespace CashbookWrapper
{
	/// <summary>
	/// How a payment run treats split payments (VAT paid separately).
	/// </summary>
	public enum SplitPaymentTypeEnum
	{
		SPTE_NONE,
		SPTE_NET_ONLY,
		SPTE_VAT_ONLY
	}
}
