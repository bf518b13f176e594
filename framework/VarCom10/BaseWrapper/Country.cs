using System;

namespace BaseWrapper
{
	/// <summary>
	/// A country of the master data (seed data).
	/// </summary>
	public class Country : CountryShort
	{
		public Country()
		{
		}

		public Country(CountryShort other)
			: base(other)
		{
		}

		/// <summary>The stored country of that oid, or null.</summary>
		public static Country GetCountry(string oid)
		{
			CountryShort country = ObjectStore.Get<CountryShort>(oid);
			return country == null ? null : new Country(country);
		}
	}
}
