using System;
using System.Collections.Generic;
using BaseWrapper;

namespace NomledgerPLWrapper
{
	/// <summary>
	/// A posted invoice (or, as a correction, a credit note) of a customer or supplier, with its tax lines.
	/// A correction names the invoice it corrects.
	/// </summary>
	public class InvoiceTransaction : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private string mOidPersonalAccount = "";
		private string mReferenceNumber = "";
		private string mSequenceNumber = "";
		private DateTime mDocumentDate;
		private DateTime mTaxDate;
		private decimal mTotal;
		private NomledgerWrapper.ForeignCurrencyRate mForeignCurrencyRate;
		private bool mCorrection;
		private string mOidCorrectedInvoice = "";
		private List<InvoiceTaxEntry> mTaxEntries = new List<InvoiceTaxEntry>();

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public ObjectID GetOidCompany()
		{
			return new ObjectID(mOidCompany);
		}

		public ObjectID GetOidPersonalAccount()
		{
			return new ObjectID(mOidPersonalAccount);
		}

		public VString GetReferenceNumber()
		{
			return new VString(mReferenceNumber);
		}

		public VString GetSequenceNumber()
		{
			return new VString(mSequenceNumber);
		}

		public DateTime GetDocumentDate()
		{
			return mDocumentDate;
		}

		public DateTime GetTaxDate()
		{
			return mTaxDate;
		}

		/// <summary>The invoice total in the invoice's currency.</summary>
		public VFixed GetTotal()
		{
			return new VFixed(mTotal);
		}

		/// <summary>True when the invoice is in a foreign currency.</summary>
		public bool HasForeignCurrencyRate()
		{
			return mForeignCurrencyRate != null && mForeignCurrencyRate.GetCurrency() != null;
		}

		/// <summary>The foreign currency of the invoice, or null.</summary>
		public NomledgerWrapper.ForeignCurrencyRate GetForeignCurrencyRate()
		{
			return mForeignCurrencyRate;
		}

		/// <summary>True for a correction document (credit note).</summary>
		public bool IsCorrection()
		{
			return mCorrection;
		}

		/// <summary>The invoice this correction corrects, or null.</summary>
		public InvoiceTransaction GetCorrectedInvoice()
		{
			return mOidCorrectedInvoice.Length == 0 ? null : ObjectStore.Get<InvoiceTransaction>(mOidCorrectedInvoice);
		}

		public List<InvoiceTaxEntry> GetTaxEntries()
		{
			return mTaxEntries;
		}

		public void Dispose()
		{
		}
	}
}
