using System;
using System.Linq;

namespace BaseWrapper
{
	/// <summary>
	/// The short form of a country (code, ISO code, name), as addresses and lists show it.
	/// </summary>
	public class CountryShort : StoreRecord, IDisposable
	{
		protected string mCode = "";
		protected string mISOCode = "";
		protected string mName = "";
		protected bool mIsSEPACountry;

		public CountryShort()
		{
		}

		public CountryShort(CountryShort other)
		{
			if (other == null)
				return;
			mOid = other.mOid;
			mCode = other.mCode;
			mISOCode = other.mISOCode;
			mName = other.mName;
			mIsSEPACountry = other.mIsSEPACountry;
		}

		/// <summary>The stored country of that oid, or null.</summary>
		public static CountryShort GetCountryShort(string oid)
		{
			CountryShort country = ObjectStore.Get<CountryShort>(oid);
			return country == null ? null : new CountryShort(country);
		}

		/// <summary>All stored countries, ordered by code.</summary>
		public static System.Collections.Generic.List<CountryShort> GetCountryShorts()
		{
			return ObjectStore.GetAll<CountryShort>().OrderBy(c => c.mCode, StringComparer.Ordinal).Select(c => new CountryShort(c)).ToList();
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public string Code
		{
			get { return mCode; }
		}

		public string ISOCode
		{
			get { return mISOCode; }
		}

		public string Name
		{
			get { return mName; }
		}

		public string CodeAndLocalizedDescription
		{
			get { return mCode + " " + mName; }
		}

		/// <summary>True for a country of the single euro payments area.</summary>
		public bool IsSEPACountry
		{
			get { return mIsSEPACountry; }
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public bool IsEqual(CountryShort other)
		{
			return other != null && other.mOid == mOid;
		}

		public void Dispose()
		{
		}
	}
}
