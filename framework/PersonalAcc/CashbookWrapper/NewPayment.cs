using System;
using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// A payment the user adds to a session's proposal by hand: the session, and the personal account whose
	/// open items it pays.
	/// </summary>
	public class NewPayment : StoreRecord, IDisposable
	{
		private string mOidGeneratePaymentSession = "";
		private string mOidPersonalAccount = "";

		public NewPayment()
		{
		}

		public NewPayment(NewPayment other)
		{
			mOidGeneratePaymentSession = other.mOidGeneratePaymentSession;
			mOidPersonalAccount = other.mOidPersonalAccount;
		}

		public ObjectID GetOidGeneratePaymentSession()
		{
			return new ObjectID(mOidGeneratePaymentSession);
		}

		public void SetOidGeneratePaymentSession(ObjectID oid)
		{
			mOidGeneratePaymentSession = (object)oid == null ? "" : oid.ToString();
		}

		public ObjectID GetOidPersonalAccount()
		{
			return new ObjectID(mOidPersonalAccount);
		}

		public void SetOidPersonalAccount(ObjectID oid)
		{
			mOidPersonalAccount = (object)oid == null ? "" : oid.ToString();
		}

		public void Dispose()
		{
		}
	}
}
