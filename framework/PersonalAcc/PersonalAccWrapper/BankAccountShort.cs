/*
 * Holds one bank or cash account as a store record. Its data are plain properties, and its
 * currency, bank country and nominal account are kept as oids, with lookups that turn the currency
 * and country oids into objects. Static methods find accounts in the ObjectStore either by oid or
 * by company, type and code prefix.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A bank or cash account of the company: code, name, currency, the bank data (IBAN, BIC, sort code, country), the nominal account its postings go to, and its balance.
	/// </summary>
	public class BankAccountShort : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private string mCode = "";
		private string mShortName = "";
		private BankAccountTypeEnum mType = BankAccountTypeEnum.bankaccount;
		private string mOidCurrency = "";
		private string mOidNominalAccount = "";
		private string mBankAccountSwift = "";
		private string mBankAccountIban = "";
		private string mBankAccountSortCode = "";
		private string mAccountNumber = "";
		private string mOidBankCountry = "";
		private bool mGenerateSEPA;
		private bool mSepaExpressDirectDebit;
		private decimal mBalance;
		private decimal mMaxTotalOfPayments;

		public BankAccountShort()
		{
		}

		public BankAccountShort(BankAccountShort other)
		{
			// Copies each instance field declared in this class by reflection, so any new field of
			// this class is copied too. The values are assigned as they are, which is enough here
			// because they are strings, enums, bools and decimals.
			foreach (System.Reflection.FieldInfo field in typeof(BankAccountShort).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
				field.SetValue(this, field.GetValue(other));
		}

		/// <summary>The stored account of that oid, or null.</summary>
		public static BankAccountShort GetBankAccountShort(string oid)
		{
			return ObjectStore.Get<BankAccountShort>(oid);
		}

		/// <summary>The company's accounts of that type (BANKACCOUNT_ALL: any) whose code starts with the text.</summary>
		public static List<BankAccountShort> GetBankAccountShorts(string oidCompany, BankAccountTypeEnum type, string code)
		{
			// The company oid must match exactly. BANKACCOUNT_ALL skips the type test, and a null
			// or empty code skips the prefix test. The prefix ignores case, so "ba" finds "BANK1"
			// and "Bar".
			return ObjectStore.GetAll<BankAccountShort>(a => a.mOidCompany == oidCompany && (type == BankAccountTypeEnum.BANKACCOUNT_ALL || a.mType == type)
				&& (string.IsNullOrEmpty(code) || a.mCode.StartsWith(code, StringComparison.OrdinalIgnoreCase)));
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public bool IsNew()
		{
			// True until the record has been stored.
			return !IsStored();
		}

		public bool HasCurrency
		{
			// Only tests that an oid is set, not that the currency exists. Currency then gives a
			// fresh empty VCurrency when the lookup finds nothing.
			get { return mOidCurrency.Length != 0; }
		}

		public FrameworkWrapper.VCurrency Currency
		{
			get { return FrameworkWrapper.VCurrency.GetCurrency(mOidCurrency) ?? new FrameworkWrapper.VCurrency(); }
		}

		public bool HasBankCountry
		{
			// The bank country follows the same pattern: an oid being set doesn't mean the country
			// is found, and BankCountry then gives a new empty Country.
			get { return mOidBankCountry.Length != 0; }
		}

		public Country BankCountry
		{
			get { return Country.GetCountry(mOidBankCountry) ?? new Country(); }
		}

		public string OidCompany
		{
			get { return mOidCompany; }
			set { mOidCompany = value; }
		}

		public string Code
		{
			get { return mCode; }
			set { mCode = value; }
		}

		public string ShortName
		{
			get { return mShortName; }
			set { mShortName = value; }
		}

		public BankAccountTypeEnum Type
		{
			get { return mType; }
			set { mType = value; }
		}

		public string OidCurrency
		{
			get { return mOidCurrency; }
			set { mOidCurrency = value; }
		}

		public string OidNominalAccount
		{
			get { return mOidNominalAccount; }
			set { mOidNominalAccount = value; }
		}

		public string BankAccountSwift
		{
			get { return mBankAccountSwift; }
			set { mBankAccountSwift = value; }
		}

		public string BankAccountIban
		{
			get { return mBankAccountIban; }
			set { mBankAccountIban = value; }
		}

		public string BankAccountSortCode
		{
			get { return mBankAccountSortCode; }
			set { mBankAccountSortCode = value; }
		}

		public string AccountNumber
		{
			get { return mAccountNumber; }
			set { mAccountNumber = value; }
		}

		public string OidBankCountry
		{
			get { return mOidBankCountry; }
			set { mOidBankCountry = value; }
		}

		public bool GenerateSEPA
		{
			get { return mGenerateSEPA; }
			set { mGenerateSEPA = value; }
		}

		public bool SepaExpressDirectDebit
		{
			get { return mSepaExpressDirectDebit; }
			set { mSepaExpressDirectDebit = value; }
		}

		/// <summary>The current balance (posted payments change it).</summary>
		public decimal Balance
		{
			get { return mBalance; }
			set { mBalance = value; }
		}

		/// <summary>The maximum total of one payment run's payments through the account (0: none).</summary>
		public decimal MaxTotalOfPayments
		{
			get { return mMaxTotalOfPayments; }
			set { mMaxTotalOfPayments = value; }
		}

		public void Dispose()
		{
		}
	}
}
