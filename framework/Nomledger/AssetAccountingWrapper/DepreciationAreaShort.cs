using System;
using BaseWrapper;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// A depreciation area (e.g. the balance sheet or the tax valuation of assets), optionally bound to the
	/// depreciation rules of a country.
	/// </summary>
	public class DepreciationAreaShort : StoreRecord, IDisposable
	{
		protected string mCode = "";
		protected bool mBalanceSheet;
		protected ObjectID mOidCountry = new ObjectID();

		public DepreciationAreaShort()
		{
		}

		public DepreciationAreaShort(DepreciationAreaShort other)
		{
			mOid = other.GetStoreOid();
			mCode = other.mCode;
			mBalanceSheet = other.mBalanceSheet;
			mOidCountry = new ObjectID(other.mOidCountry);
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public bool IsEqual(DepreciationAreaShort other)
		{
			return other != null && other.GetStoreOid() == GetStoreOid();
		}

		/// <summary>True for the area of the balance sheet valuation.</summary>
		public bool BelongsToBalanceSheet
		{
			get { return mBalanceSheet; }
		}

		public bool HasDepreciationCountry
		{
			get { return DepreciationCountry != null; }
		}

		/// <summary>The country whose depreciation rules the area follows, or null.</summary>
		public CountryShort DepreciationCountry
		{
			get { return mOidCountry.IsEmpty() ? null : ObjectStore.Get<CountryShort>(mOidCountry.ToString()); }
		}

		public void Dispose()
		{
		}
	}
}
