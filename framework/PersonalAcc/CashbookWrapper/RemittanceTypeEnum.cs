using System;

namespace CashbookWrapper
{
	/// <summary>
	/// How a payment session sends the remittance advice to a payee by default.
	/// </summary>
	public enum RemittanceTypeEnum
	{
		RTE_LETTER,
		RTE_EMAIL,
		RTE_FAX
	}
}
