using System;

namespace CashbookWrapper
{
	/// <summary>
	/// What a payment-run kind (the form's code 0..6) needs of the business objects: whether its sessions pay
	/// (or collect) through company bank accounts, which every kind of run does.
	/// </summary>
	public class PaymentBaseBOFromType : IDisposable
	{
		private readonly int mPaymentBaseFromType;

		public PaymentBaseBOFromType(int paymentBaseFromType)
		{
			mPaymentBaseFromType = paymentBaseFromType;
		}

		public bool UsesBankAccounts()
		{
			return mPaymentBaseFromType >= 0 && mPaymentBaseFromType <= 6;
		}

		public void Dispose()
		{
		}
	}
}
