using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A search for company accounts: the company, the start of the code, and the kinds of account.
	/// </summary>
	public class BankAccountFilter : IDisposable
	{
		private CompanyShort mCompany;
		private string mCode = "";
		private BankAccountFilterBankAccountTypeEnum mBankAccountType;

		public CompanyShort Company
		{
			get { return mCompany; }
			set { mCompany = value; }
		}

		public string Code
		{
			get { return mCode; }
			set { mCode = value ?? ""; }
		}

		public BankAccountFilterBankAccountTypeEnum BankAccountType
		{
			get { return mBankAccountType; }
			set { mBankAccountType = value; }
		}

		/// <summary>The company's accounts that meet the filter (a cash search finds every kind of account).</summary>
		public List<BankAccountShort> GetBankAccounts()
		{
			string oidCompany = mCompany == null ? "" : mCompany.ObjectID;
			return BankAccountShort.GetBankAccountShorts(oidCompany, mBankAccountType == BankAccountFilterBankAccountTypeEnum.BANK_ACCOUNT_FILTER_BANK_ACCOUNT_TYPE_CASH
				? BankAccountTypeEnum.BANKACCOUNT_ALL : BankAccountTypeEnum.bankaccount, mCode);
		}

		public void Dispose()
		{
		}
	}
}
