using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The link of a posting to an invoice or credit note (Pura-IVA) or to a corrected posting (stored inline):
	/// the linked document's oid and reference number.
	/// </summary>
	public class PuraIvaTo : StoreRecord, IDisposable
	{
		private ObjectID mOidInvoiceOrCreditNote = new ObjectID();
		private VString mReferenceNumber = new VString();

		public PuraIvaTo()
		{
		}

		public PuraIvaTo(ObjectID oidInvoiceOrCreditNote, VString referenceNumber)
		{
			mOidInvoiceOrCreditNote = new ObjectID(oidInvoiceOrCreditNote);
			mReferenceNumber = new VString(referenceNumber);
		}

		public PuraIvaTo(PuraIvaTo other)
		{
			mOidInvoiceOrCreditNote = new ObjectID(other.mOidInvoiceOrCreditNote);
			mReferenceNumber = new VString(other.mReferenceNumber);
		}

		public ObjectID GetOidInvoiceOrCreditNote()
		{
			return mOidInvoiceOrCreditNote;
		}

		public VString GetReferenceNumber()
		{
			return mReferenceNumber;
		}

		public void Dispose()
		{
		}
	}
}
