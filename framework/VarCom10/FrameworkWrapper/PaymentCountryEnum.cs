using System;

namespace FrameworkWrapper
{
	/// <summary>
	/// The country whose payment rules a payment run follows, where they differ (undefined: the company's own).
	/// </summary>
	public enum PaymentCountryEnum
	{
		paymentcountryundefined,
		paymentcountrysweden
	}
}
