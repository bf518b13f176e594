using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A tax code of a ledger: rate, input (receivable) or output (payable) tax, the account its tax is posted
	/// to, the dates it is valid in and whether its postings need a tax confirmation.
	/// </summary>
	public class TaxCode : StoreRecord, IDisposable
	{
		private ObjectID mOidLedger = new ObjectID();
		private VString mCode = new VString();
		private VString mDescription = new VString();
		private VFixed mRate = new VFixed();
		private bool mInputTax;
		private ObjectID mOidTaxAccount = new ObjectID();
		private bool mNeedsConfirmation;
		private VDate mValidFrom = new VDate("");
		private VDate mValidUntil = new VDate("");

		public TaxCode()
		{
		}

		public TaxCode(TaxCode other)
		{
			mOid = other.GetStoreOid();
			mOidLedger = new ObjectID(other.mOidLedger);
			mCode = new VString(other.mCode);
			mDescription = new VString(other.mDescription);
			mRate = new VFixed(other.mRate);
			mInputTax = other.mInputTax;
			mOidTaxAccount = new ObjectID(other.mOidTaxAccount);
			mNeedsConfirmation = other.mNeedsConfirmation;
			mValidFrom = new VDate(other.mValidFrom);
			mValidUntil = new VDate(other.mValidUntil);
		}

		/// <summary>True for the same stored tax code.</summary>
		public bool IsEqual(TaxCode other)
		{
			return other != null && other.GetStoreOid() == mOid;
		}

		/// <summary>
		/// The tax codes of the ledger (of every ledger for an empty oid) on that side that are valid on the
		/// date (an empty date or an empty validity end accepts any), by code.
		/// </summary>
		public static List<TaxCode> GetTaxCodes(ObjectID oidLedger, bool inputTax, VDate date)
		{
			return ObjectStore.GetAll<TaxCode>(t => (oidLedger == null || oidLedger.IsEmpty() || t.mOidLedger == oidLedger)
				&& t.mInputTax == inputTax && t.IsValidOn(date))
				.OrderBy(t => (string)t.mCode, StringComparer.Ordinal).ToList();
		}

		public static TaxCode GetTaxCode(ObjectID oid)
		{
			return ObjectStore.Get<TaxCode>(oid);
		}

		public bool IsValidOn(VDate date)
		{
			if (date == null || date.IsEmpty())
				return true;
			return (mValidFrom.IsEmpty() || mValidFrom <= date) && (mValidUntil.IsEmpty() || date <= mValidUntil);
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(GetStoreOid());
		}

		public VString GetCode()
		{
			return mCode;
		}

		public VString GetDescription()
		{
			return mDescription;
		}

		public VFixed GetRate()
		{
			return mRate;
		}

		public bool IsInputTax()
		{
			return mInputTax;
		}

		public bool NeedsConfirmation()
		{
			return mNeedsConfirmation;
		}

		/// <summary>The account the tax is posted to, or null when the code has none.</summary>
		public NominalLedgerItemShort GetTaxAccount()
		{
			return ObjectStore.Get<NominalLedgerItemShort>(mOidTaxAccount);
		}

		public TaxCodeShort GetTaxCodeShort()
		{
			return new TaxCodeShort(this);
		}

		public void Dispose()
		{
		}
	}
}
