using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// What an open item of a supplier holds beyond a customer's: forced payment and payment by ESR slip.
	/// </summary>
	public class SupplierSpecificData : StoreRecord, IDisposable
	{
		private bool mForcedPayment;
		private bool mEsrPayment;

		public SupplierSpecificData()
		{
		}

		public SupplierSpecificData(SupplierSpecificData other)
		{
			RecordCopy.CopyFields(other, this);
		}

		public bool ForcedPayment
		{
			get { return mForcedPayment; }
			set { mForcedPayment = value; }
		}

		public bool EsrPayment
		{
			get { return mEsrPayment; }
			set { mEsrPayment = value; }
		}

		public void Dispose()
		{
		}
	}
}
