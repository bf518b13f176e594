using System;

namespace BaseWrapper
{
	/// <summary>
	/// A postal address (of a company, a bank, a personal account); kept inside the record that owns it.
	/// </summary>
	public class PostalAddress : StoreRecord, IDisposable
	{
		private string mName = "";
		private string mStreet = "";
		private string mTown = "";
		private string mPostalCode = "";
		private string mRegion = "";
		private string mOidCountry = "";

		public PostalAddress()
		{
		}

		public PostalAddress(PostalAddress other)
		{
			if (other == null)
				return;
			mName = other.mName;
			mStreet = other.mStreet;
			mTown = other.mTown;
			mPostalCode = other.mPostalCode;
			mRegion = other.mRegion;
			mOidCountry = other.mOidCountry;
		}

		public string Name
		{
			get { return mName; }
			set { mName = value ?? ""; }
		}

		public string Street
		{
			get { return mStreet; }
			set { mStreet = value ?? ""; }
		}

		public string Town
		{
			get { return mTown; }
			set { mTown = value ?? ""; }
		}

		public string PostalCode
		{
			get { return mPostalCode; }
			set { mPostalCode = value ?? ""; }
		}

		public string Region
		{
			get { return mRegion; }
			set { mRegion = value ?? ""; }
		}

		/// <summary>The country of the address (an empty country when none is set).</summary>
		public CountryShort Country
		{
			get { return CountryShort.GetCountryShort(mOidCountry) ?? new CountryShort(); }
			set { mOidCountry = value == null ? "" : value.ObjectID; }
		}

		public void Dispose()
		{
		}
	}
}
