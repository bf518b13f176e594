using System;

namespace BaseWrapper
{
	/// <summary>
	/// A company of the master data (seed data): the short form plus the contact data, logo and group flag.
	/// </summary>
	public class Company : CompanyShort
	{
		private string mLogoFilename = "";
		private bool mHasGroup;
		/// <summary>The currency the company keeps its books in.</summary>
		private string mOidBaseCurrency = "";
		private ElectronicAddress mElectronicAddress = new ElectronicAddress();

		public Company()
		{
		}

		public Company(CompanyShort other)
			: base(other)
		{
			var company = other as Company;
			if (company == null)
				company = ObjectStore.Get<Company>(other == null ? null : other.ObjectID);
			if (company == null)
				return;
			mLogoFilename = company.mLogoFilename;
			mHasGroup = company.mHasGroup;
			mOidBaseCurrency = company.mOidBaseCurrency;
			mElectronicAddress = new ElectronicAddress(company.mElectronicAddress);
		}

		/// <summary>The company of that oid, or null.</summary>
		public static Company GetCompany(string oid)
		{
			Company company = ObjectStore.Get<Company>(oid);
			return company == null ? null : new Company(company);
		}

		/// <summary>The currency the company keeps its books in (what its finance setup starts from).</summary>
		public FrameworkWrapper.VCurrency GetBaseCurrency()
		{
			return FrameworkWrapper.VCurrency.GetCurrency(mOidBaseCurrency);
		}

		/// <summary>True if the company belongs to a group of companies (intercompany postings).</summary>
		public bool HasGroup
		{
			get { return mHasGroup; }
		}

		/// <summary>The logo picture's bytes (no logo is kept: empty).</summary>
		public byte[] Logo
		{
			get { return new byte[0]; }
		}

		public string LogoFilename
		{
			get { return mLogoFilename; }
		}

		public ElectronicAddress ElectronicAddress
		{
			get { return mElectronicAddress; }
		}
	}
}
