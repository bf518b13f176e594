using System;
using BaseWrapper;

namespace NomledgerPLWrapper
{
	/// <summary>
	/// A tax line of an invoice: the tax code, the tax amount and, for a code that needs one, the
	/// confirmation stored for it.
	/// </summary>
	public class InvoiceTaxEntry : StoreRecord, IDisposable
	{
		private string mOidTaxCode = "";
		private decimal mAmount;
		private TaxConfirmation mConfirmation;

		public ObjectID GetOidTaxCode()
		{
			return new ObjectID(mOidTaxCode);
		}

		public NomledgerWrapper.TaxCode GetTaxCode()
		{
			return NomledgerWrapper.TaxCode.GetTaxCode(mOidTaxCode);
		}

		/// <summary>The tax amount in the invoice's currency.</summary>
		public VFixed GetAmount()
		{
			return new VFixed(mAmount);
		}

		public TaxConfirmation GetConfirmation()
		{
			return mConfirmation;
		}

		public void SetConfirmation(TaxConfirmation confirmation)
		{
			mConfirmation = confirmation;
		}

		public void Dispose()
		{
		}
	}
}
