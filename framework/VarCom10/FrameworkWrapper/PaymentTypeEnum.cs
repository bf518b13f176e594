using System;

namespace FrameworkWrapper
{
	/// <summary>
	/// How a personal account pays or is paid (its type of advice).
	/// </summary>
	public enum PaymentTypeEnum
	{
		PaymentTypeUNDEF,
		PaymentTypeCash,
		TOA_Payment,
		PAYMENTTYPE_PAYMENTBYSLIP,
		eValue_CashLedger,
		eValue_Exemption,
		PAYMENTTYPE_CHEQUE,
		PAYMENTTYPE_BILL
	}
}
