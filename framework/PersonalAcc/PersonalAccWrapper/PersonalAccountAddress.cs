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
		public string EcTaxNumber = "";
		/// <summary>The language letters to the account are written in (null: the company's).</summary>
		public Language CorrespondanceLanguage;
		private bool mNew = true;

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
			EcTaxNumber = other.EcTaxNumber;
			CorrespondanceLanguage = other.CorrespondanceLanguage;
			mNew = other.mNew;
		}

		/// <summary>True for an address that no account holds yet.</summary>
		public bool IsNew()
		{
			return mNew;
		}

		internal void SetNew(bool isNew)
		{
			mNew = isNew;
		}

		/// <summary>The address as a postal address (name, street, postal code, town, country).</summary>
		public PostalAddress PostalAddress
		{
			get
			{
				PostalAddress address = new PostalAddress();
				address.Name = Name.Length != 0 ? Name : ShortAddress;
				address.Street = Street;
				address.PostalCode = PostCode;
				address.Town = Town;
				address.Country = CountryShort.GetCountryShorts().Find(c => c.Code == Country || c.ISOCode == Country);
				return address;
			}
			set
			{
				PostalAddress address = value ?? new PostalAddress();
				Name = address.Name;
				Street = address.Street;
				PostCode = address.PostalCode;
				Town = address.Town;
				Country = address.Country == null ? "" : address.Country.Code;
			}
		}

		/// <summary>True when no line of the address is filled.</summary>
		public bool IsEmpty
		{
			get { return (ShortAddress + Name + Street + PostCode + Town + Country).Trim().Length == 0; }
		}

		public void Dispose()
		{
		}
	}
}
