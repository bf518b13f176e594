using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A customer or supplier of a company (its personal account): code, short address, whether it is a
	/// customer, and the ISO code of the country it is based in.
	/// </summary>
	public class PersonalAccountShort : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private string mCode = "";
		private string mShortAddress = "";
		private bool mCustomer;
		private string mCountry = "";

		public PersonalAccountShort()
		{
		}

		public PersonalAccountShort(PersonalAccountShort other)
		{
			mOid = other.mOid;
			mOidCompany = other.mOidCompany;
			mCode = other.mCode;
			mShortAddress = other.mShortAddress;
			mCustomer = other.mCustomer;
			mCountry = other.mCountry;
		}

		/// <summary>The stored personal account of that oid, or null.</summary>
		public static PersonalAccountShort GetPersonalAccountShort(ObjectID oid)
		{
			return ObjectStore.Get<PersonalAccountShort>(oid);
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public ObjectID GetOidCompany()
		{
			return new ObjectID(mOidCompany);
		}

		public VString GetCode()
		{
			return new VString(mCode);
		}

		public VString GetShortAddress()
		{
			return new VString(mShortAddress);
		}

		/// <summary>True for a customer, false for a supplier.</summary>
		public bool IsCustomer()
		{
			return mCustomer;
		}

		/// <summary>True when the account is based in the country whose rules the company follows.</summary>
		public bool IsInland(BaseWrapper.CompanyShort company)
		{
			return company != null && mCountry == company.Jurisdiction.ToString();
		}

		public void Dispose()
		{
		}
	}
}
