using System;
using BaseWrapper;
using PostalAddress = PersonnelWrapper.PostalAddress;
namespace PersonnelCompassignmentWrapper
{
	/// <summary>The postal address of a company plant with its post-office box.</summary>
	public class CompanyPlantPostalAddress : StoreRecord, IDisposable
	{
		private PostalAddress mPostalAddress = new PostalAddress();
		private string mPigeonHole = "";
		private string mPostalCodeOfPigeonHole = "";

		public CompanyPlantPostalAddress()
		{
		}

		public CompanyPlantPostalAddress(CompanyPlantPostalAddress other)
		{
			Assign(other);
		}

		/// <summary>Takes over all values of the other object (its oid too).</summary>
		public void Assign(CompanyPlantPostalAddress other)
		{
			mOid = other.mOid;
			mPostalAddress = new PostalAddress(other.mPostalAddress);
			mPigeonHole = other.mPigeonHole;
			mPostalCodeOfPigeonHole = other.mPostalCodeOfPigeonHole;
		}

		public PostalAddress GetPostalAddress()
		{
			return mPostalAddress;
		}

		public void SetPostalAddress(PostalAddress value)
		{
			mPostalAddress = new PostalAddress(value);
		}

		public string GetPigeonHole()
		{
			return mPigeonHole;
		}

		public void SetPigeonHole(string value)
		{
			mPigeonHole = value ?? "";
		}

		public string GetPostalCodeOfPigeonHole()
		{
			return mPostalCodeOfPigeonHole;
		}

		public void SetPostalCodeOfPigeonHole(string value)
		{
			mPostalCodeOfPigeonHole = value ?? "";
		}

		/// <summary>The postal code of the street address.</summary>
		public string GetPostalCode()
		{
			return mPostalAddress.GetPostalCode();
		}

		/// <summary>The city of the street address.</summary>
		public string GetCity()
		{
			return mPostalAddress.GetCity();
		}

		public void Dispose()
		{
		}
	}
}
