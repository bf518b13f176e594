using System;

namespace CashbookWrapper
{
	/// <summary>
	/// Why an open item of a payment run could not be paid (the error list's message).
	/// </summary>
	public enum GeneratePaymentErrormessageEnum
	{
		GPE_BLOCKED,
		GPE_NO_BANK_ADDRESS,
		GPE_NO_SEPA_MANDATE,
		GPE_BELOW_MINIMUM,
		GPE_ABOVE_MAXIMUM,
		GPE_MAX_TOTAL_EXCEEDED,
		GPE_CREDIT_BALANCE,
		GPE_ENTRY_LIMIT
	}
}
