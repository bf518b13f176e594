using System;

namespace FrameworkWrapper
{
	/// <summary>
	/// The kind of a payment run, valued as the payment forms' codes (PaymentBaseFromType 0..6): direct debit,
	/// payments, foreign payments, repayments, bills payable, bills receivable, reverse factoring. A payment
	/// session keeps it as its form type, so each run lists and creates sessions of its own kind.
	/// </summary>
	public enum PaymentBaseFromTypeEnum
	{
		paymentbasefromtypeiban = 0,
		paymentbasefromtypebankgiro = 1,
		paymentbasefromtypepaymentimport = 2,
		paymentbasefromtypeplusgiro = 3,
		paymentbasefromtypeautogiro = 4,
		paymentbasefromtypecarnet = 5,
		paymentbasefromtypecheque = 6
	}
}
