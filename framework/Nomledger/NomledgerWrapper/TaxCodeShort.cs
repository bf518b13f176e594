using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The short view of a tax code: oid, code and whether its postings need a tax confirmation.
	/// </summary>
	public class TaxCodeShort : IDisposable
	{
		private ObjectID mOid;
		private VString mCode;
		private bool mConfirmation;

		public TaxCodeShort(TaxCode taxCode)
		{
			mOid = taxCode.GetObjectID();
			mCode = new VString(taxCode.GetCode());
			mConfirmation = taxCode.NeedsConfirmation();
		}

		public ObjectID GetObjectID()
		{
			return mOid;
		}

		public VString GetCode()
		{
			return mCode;
		}

		/// <summary>True when postings with this tax code need a tax confirmation.</summary>
		public bool GetConfirmation()
		{
			return mConfirmation;
		}

		public void Dispose()
		{
		}
	}
}
