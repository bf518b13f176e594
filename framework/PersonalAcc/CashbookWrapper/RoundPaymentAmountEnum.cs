using System;

namespace CashbookWrapper
{
	/// <summary>
	/// How a payment run rounds the payments' amounts.
	/// </summary>
	public enum RoundPaymentAmountEnum
	{
		RPA_NONE,
		RPA_DOWN_TO_WHOLE,
		RPA_UP_TO_WHOLE
	}
}
