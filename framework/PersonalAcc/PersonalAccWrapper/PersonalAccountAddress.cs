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

		public void Dispose()
		{
		}
	}
}
