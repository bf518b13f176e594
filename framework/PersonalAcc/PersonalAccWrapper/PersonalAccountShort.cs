using System;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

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
		private string mOidControlAccount = "";
		private PaymentTypeEnum mPaymentType = PaymentTypeEnum.PaymentTypeUNDEF;
		private bool mNegotiatedExchangeRate;
		private bool mOneOff;
		private bool mTransit;
		private string mOidTermOfPayment = "";
		private string mOidCurrency = "";
		private string mOidTaxCode = "";
		private string mName = "";
		private string mStreet = "";
		private string mPostCode = "";
		private string mTown = "";
		private string mEmail = "";
		private string mFax = "";
		private bool mSplitPayment;
		private string mTaxNumber = "";

		public PersonalAccountShort()
		{
		}

		public PersonalAccountShort(PersonalAccountShort other)
		{
			RecordCopy.CopyFields(other, this);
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

		/// <summary>The stored personal account of that oid, or null.</summary>
		public static PersonalAccountShort GetPersonalAccountShort(string oid)
		{
			return ObjectStore.Get<PersonalAccountShort>(oid);
		}

		/// <summary>The personal accounts of a company, customers or suppliers or both, by code.</summary>
		public static System.Collections.Generic.List<PersonalAccountShort> GetPersonalAccounts(ObjectID oidCompany, bool customers, bool suppliers)
		{
			string company = oidCompany == null ? "" : oidCompany.ToString();
			System.Collections.Generic.List<PersonalAccountShort> accounts = ObjectStore.GetAll<PersonalAccountShort>(
				a => a.mOidCompany == company && (a.mCustomer ? customers : suppliers));
			accounts.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
			return accounts;
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		/// <summary>The oid of the nominal account that the account's postings are collected on.</summary>
		public string GetOidControlAccount()
		{
			return mOidControlAccount;
		}

		public VString GetControlAccountCode()
		{
			NominalLedgerItemShort account = ObjectStore.Get<NominalLedgerItemShort>(mOidControlAccount);
			return account == null ? new VString("") : account.GetCode();
		}

		public VString GetControlAccountShortName()
		{
			NominalLedgerItemShort account = ObjectStore.Get<NominalLedgerItemShort>(mOidControlAccount);
			return account == null ? new VString("") : account.GetDescription();
		}

		public PaymentTypeEnum GetPaymentType()
		{
			return mPaymentType;
		}

		/// <summary>True when the account's foreign postings use a rate agreed with it (the rate can't be changed).</summary>
		public bool IsNegotiatedExchangeRate()
		{
			return mNegotiatedExchangeRate;
		}

		/// <summary>True for a one-off (collective) account, whose open items carry their own address.</summary>
		public bool IsOneOffAccount()
		{
			return mOneOff;
		}

		/// <summary>True when the account's invoices are paid by split payment (their VAT part apart).</summary>
		public bool IsSplitPayment()
		{
			return mSplitPayment;
		}

		/// <summary>The account's tax (VAT registration) number.</summary>
		public string GetTaxNumber()
		{
			return mTaxNumber;
		}

		public bool IsTransitCustomer()
		{
			return mCustomer && mTransit;
		}

		public string GetOidTermOfPayment()
		{
			return mOidTermOfPayment;
		}

		public string GetOidCurrency()
		{
			return mOidCurrency;
		}

		public string GetOidTaxCode()
		{
			return mOidTaxCode;
		}

		/// <summary>The e-mail address advices and letters go to (empty: none).</summary>
		public string GetEmail()
		{
			return mEmail;
		}

		/// <summary>The fax number advices go to (empty: none).</summary>
		public string GetFax()
		{
			return mFax;
		}

		/// <summary>The full account.</summary>
		public PersonalAccount GetPersonalAccount()
		{
			return new PersonalAccount(this);
		}

		public PostalAddress GetPostalAddress()
		{
			PostalAddress address = new PostalAddress();
			address.Name = mName.Length != 0 ? mName : mShortAddress;
			address.Street = mStreet;
			address.PostalCode = mPostCode;
			address.Town = mTown;
			return address;
		}

		public PersonalAccountAddress GetPersonalAccountAddress()
		{
			PersonalAccountAddress address = new PersonalAccountAddress();
			address.ShortAddress = mShortAddress;
			address.Name = mName;
			address.Street = mStreet;
			address.PostCode = mPostCode;
			address.Town = mTown;
			address.Country = mCountry;
			address.SetNew(false);
			return address;
		}

		public void Dispose()
		{
		}
	}
}
