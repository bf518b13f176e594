using System;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The filter of the personal-account search: company, code (a prefix of the code or short address) and
	/// side (customers, suppliers, or both for NEW).
	/// </summary>
	public class PersonalAccountFilter : IDisposable
	{
		private CompanyShort mCompany;
		private string mCode = "";
		private PersonalAccountTypeEnum mType = PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_NEW;

		public void SetCode(VString code) { mCode = code ?? ""; }
		public VString GetCode() { return new VString(mCode); }
		public void SetCompany(CompanyShort company) { mCompany = company; }
		public CompanyShort GetCompany() { return mCompany; }
		public void SetPersonalAccountType(PersonalAccountTypeEnum type) { mType = type; }
		public PersonalAccountTypeEnum GetPersonalAccountType() { return mType; }

		/// <summary>True when the type asks for customers (false: suppliers only).</summary>
		public bool WantsCustomers()
		{
			return mType != PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_SUPPLIER && mType != PersonalAccountTypeEnum.PersonalAccountTypeSupplier
				&& mType != PersonalAccountTypeEnum.PERSONALACCOUNTTYPE_SUPPLIER && mType != PersonalAccountTypeEnum.PAT_SUPPLIER;
		}

		public bool WantsSuppliers()
		{
			return mType != PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_CUSTOMER && mType != PersonalAccountTypeEnum.PersonalAccountTypeCustomer
				&& mType != PersonalAccountTypeEnum.PERSONALACCOUNTTYPE_CUSTOMER && mType != PersonalAccountTypeEnum.PAT_CUSTOMER;
		}

		public void Dispose()
		{
		}
	}
}
