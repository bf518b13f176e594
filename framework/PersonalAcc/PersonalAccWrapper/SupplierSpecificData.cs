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
		private OptBool mEsrPayment = new OptBool();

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

		/// <summary>Payment by ESR slip (null: not set).</summary>
		public OptBool EsrPayment
		{
			get { return mEsrPayment; }
			set { mEsrPayment = value ?? new OptBool(); }
		}

		public void Dispose()
		{
		}
	}
}
