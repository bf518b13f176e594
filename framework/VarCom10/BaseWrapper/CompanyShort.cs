using System;
using System.Collections.Generic;
using System.Linq;

namespace BaseWrapper
{
	/// <summary>
	/// The short form of a company: code, names, address, jurisdiction. The company combo of every view lists
	/// <see cref="GetCompanyShorts"/>.
	/// </summary>
	public class CompanyShort : StoreRecord, BWObjectStruct, IDisposable
	{
		protected string mCode = "";
		protected string mShortName = "";
		/// <summary>The country whose rules (tax, payments) the company follows.</summary>
		protected JurisdictionEnum mJurisdiction;
		protected PostalAddress mPostalAddress = new PostalAddress();
		/// <summary>The company whose consolidation this company belongs to (empty if none).</summary>
		protected string mOidConsolidatingCompany = "";
		/// <summary>The language of the company's correspondence.</summary>
		protected string mOidLanguage = "";
		/// <summary>True for a company kept in the payroll part.</summary>
		protected bool mIsPayrollCompany;

		public CompanyShort()
		{
		}

		public CompanyShort(CompanyShort other)
		{
			if (other == null)
				return;
			mOid = other.mOid;
			mCode = other.mCode;
			mShortName = other.mShortName;
			mJurisdiction = other.mJurisdiction;
			mPostalAddress = new PostalAddress(other.mPostalAddress);
			mOidConsolidatingCompany = other.mOidConsolidatingCompany;
			mOidLanguage = other.mOidLanguage;
			mIsPayrollCompany = other.mIsPayrollCompany;
		}

		/// <summary>All companies, ordered by code: the list of the company combo.</summary>
		public static List<CompanyShort> GetCompanyShorts()
		{
			return ObjectStore.GetAll<CompanyShort>().OrderBy(c => c.mCode, StringComparer.Ordinal).Select(c => new CompanyShort(c)).ToList();
		}

		/// <summary>The company of that oid, or null.</summary>
		public static CompanyShort GetCompanyShort(string oid)
		{
			CompanyShort company = ObjectStore.Get<CompanyShort>(oid);
			return company == null ? null : new CompanyShort(company);
		}

		/// <summary>The company of that code, or null.</summary>
		public static CompanyShort GetCompanyShortByCode(string code)
		{
			CompanyShort company = ObjectStore.GetAll<CompanyShort>(c => c.mCode == code).FirstOrDefault();
			return company == null ? null : new CompanyShort(company);
		}

		/// <summary>The companies consolidated into the given one, ordered by code.</summary>
		public static List<CompanyShort> GetConsolidatedCompaniesOfCompany(string oidCompany)
		{
			return ObjectStore.GetAll<CompanyShort>(c => c.mOidConsolidatingCompany == oidCompany && c.mOid != oidCompany)
				.OrderBy(c => c.mCode, StringComparer.Ordinal).Select(c => new CompanyShort(c)).ToList();
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public string Code
		{
			get { return mCode; }
		}

		public string ShortName
		{
			get { return mShortName; }
		}

		/// <summary>The country whose rules the company follows (see <see cref="BaseWrapper.Jurisdiction"/>).</summary>
		public JurisdictionEnum Jurisdiction
		{
			get { return mJurisdiction; }
		}

		public PostalAddress PostalAddress
		{
			get { return mPostalAddress; }
		}

		/// <summary>The language of the company's correspondence (null if none is set).</summary>
		public Language Language
		{
			get
			{
				Language language = ObjectStore.Get<Language>(mOidLanguage);
				return language == null ? null : new Language(language);
			}
		}

		public bool IsPayrollCompany
		{
			get { return mIsPayrollCompany; }
		}

		/// <summary>The country the company is registered in for EC tax purposes (that of its address).</summary>
		public CountryShort ECCountry
		{
			get { return mPostalAddress.Country; }
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public bool IsEqual(CompanyShort other)
		{
			return other != null && other.mOid == mOid;
		}

		public override string ToString()
		{
			return mCode + " " + mShortName;
		}

		public void Dispose()
		{
		}
	}
}
