using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The address of a customer or supplier as an open item of a one-off account carries it.
	/// </summary>
	public class PersonalAccountAddress : IDisposable
	{
		public string ShortAddress = "";
		public string Name = "";
		public string Street = "";
		public string PostCode = "";
		public string Town = "";
		public string Country = "";

		public PersonalAccountAddress()
		{
		}

		public PersonalAccountAddress(PersonalAccountAddress other)
		{
			if (other == null)
				return;
			ShortAddress = other.ShortAddress;
			Name = other.Name;
			Street = other.Street;
			PostCode = other.PostCode;
			Town = other.Town;
			Country = other.Country;
		}

		/// <summary>True when no line of the address is filled.</summary>
		public bool IsEmpty
		{
			get { return (ShortAddress + Name + Street + PostCode + Town + Country).Trim().Length == 0; }
		}

		/// <summary>The address as a postal address (the country by its ISO code).</summary>
		public BaseWrapper.PostalAddress PostalAddress
		{
			get
			{
				var address = new BaseWrapper.PostalAddress();
				address.Name = Name;
				address.Street = Street;
				address.PostalCode = PostCode;
				address.Town = Town;
				address.Country = BaseWrapper.CountryShort.GetCountryShorts().Find(c => c.ISOCode == Country);
				return address;
			}
		}

		public void Dispose()
		{
		}
	}
}
