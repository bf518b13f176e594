using System;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>A postal address of the payroll records (street, postal code, city).</summary>
	public class PostalAddress : StoreRecord, IDisposable
	{
		private string mStreet = "";
		private string mPostalCode = "";
		private string mCity = "";

		public PostalAddress()
		{
		}

		public PostalAddress(PostalAddress other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(PostalAddress other)
		{
			mOid = other.mOid;
			mStreet = other.mStreet;
			mPostalCode = other.mPostalCode;
			mCity = other.mCity;
		}

		public string GetStreet()
		{
			return mStreet;
		}

		public void SetStreet(string value)
		{
			mStreet = value ?? "";
		}

		public string GetPostalCode()
		{
			return mPostalCode;
		}

		public void SetPostalCode(string value)
		{
			mPostalCode = value ?? "";
		}

		public string GetCity()
		{
			return mCity;
		}

		public void SetCity(string value)
		{
			mCity = value ?? "";
		}


		public void Dispose()
		{
		}
	}
}
