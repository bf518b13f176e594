using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A customer or supplier with its terms: the full form of PersonalAccountShort (the same stored record).
	/// </summary>
	public class PersonalAccount : IDisposable
	{
		private PersonalAccountShort mShort = new PersonalAccountShort();

		public PersonalAccount()
		{
		}

		public PersonalAccount(PersonalAccount other)
		{
			Assign(other);
		}

		public PersonalAccount(PersonalAccountShort account)
		{
			if (account != null)
				mShort = new PersonalAccountShort(account);
		}

		/// <summary>The stored personal account of that oid, or null.</summary>
		public static PersonalAccount GetPersonalAccount(string oid)
		{
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(oid);
			return account == null ? null : new PersonalAccount(account);
		}

		/// <summary>The control account of a personal account (the nominal account its postings collect on).</summary>
		public static NominalLedgerItemShort GetControlAccount(string oidPersonalAccount, VDate date, ObjectID oidFinancialYear)
		{
			PersonalAccountShort account = PersonalAccountShort.GetPersonalAccountShort(oidPersonalAccount);
			return account == null ? null : ObjectStore.Get<NominalLedgerItemShort>(account.GetOidControlAccount());
		}

		/// <summary>The due date of an item dated valueDate: the term's days after it (the account's default term
		/// when none is given).</summary>
		public static VDate GetDueDate(VDate valueDate, ObjectID oidPersonalAccount, TermOfPayment term)
		{
			if (valueDate == null || valueDate.IsEmpty())
				return new VDate();
			if (term == null)
			{
				PersonalAccount account = GetPersonalAccount(oidPersonalAccount);
				if (account != null && account.HasDefaultTermOfPayment())
					term = account.GetDefaultTermOfPayment();
			}
			return term == null ? new VDate(valueDate) : valueDate.AddDay(term.GetDays());
		}

		public void Assign(PersonalAccount other)
		{
			mShort = other == null ? new PersonalAccountShort() : new PersonalAccountShort(other.mShort);
		}

		public ObjectID GetObjectID()
		{
			return mShort.GetObjectID();
		}

		public PersonalAccountShort GetPersonalAccountShort()
		{
			return new PersonalAccountShort(mShort);
		}

		public VString GetCode()
		{
			return mShort.GetCode();
		}

		public VString GetShortAddress()
		{
			return mShort.GetShortAddress();
		}

		public bool IsCustomer()
		{
			return mShort.IsCustomer();
		}

		public bool IsOneOffAccount()
		{
			return mShort.IsOneOffAccount();
		}

		public PaymentTypeEnum GetPaymentType()
		{
			return mShort.GetPaymentType();
		}

		public PersonalAccountAddress GetPersonalAccountAddress()
		{
			return mShort.GetPersonalAccountAddress();
		}

		/// <summary>The account's currency, else the company's base currency.</summary>
		public VCurrency GetDefaultCurrency()
		{
			VCurrency currency = VCurrency.GetCurrency(mShort.GetOidCurrency());
			if (currency != null)
				return currency;
			Company company = Company.GetCompany(mShort.GetOidCompany());
			return company == null ? new VCurrency() : company.GetBaseCurrency();
		}

		public bool HasDefaultTermOfPayment()
		{
			return TermOfPayment.GetTermOfPayment(mShort.GetOidTermOfPayment()) != null;
		}

		public TermOfPayment GetDefaultTermOfPayment()
		{
			return TermOfPayment.GetTermOfPayment(mShort.GetOidTermOfPayment());
		}

		public bool HasDefaultTaxCode()
		{
			return ObjectStore.Get<TaxCode>(mShort.GetOidTaxCode()) != null;
		}

		public TaxCode GetDefaultTaxCode()
		{
			return ObjectStore.Get<TaxCode>(mShort.GetOidTaxCode());
		}

		public List<BankAddress> GetBankAddresses()
		{
			return BankAddress.GetBankAddresses(GetObjectID());
		}

		/// <summary>The first bank account of the account (an empty one when it has none).</summary>
		public BankAddress GetDefaultBankAddress()
		{
			List<BankAddress> banks = GetBankAddresses();
			return banks.Count == 0 ? new BankAddress() : banks[0];
		}

		public void Dispose()
		{
		}
	}
}
