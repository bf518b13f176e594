using System;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The account kinds a bank-account search looks for: cash-capable (bank and cash) accounts or bank accounts only.
	/// </summary>
	public enum BankAccountFilterBankAccountTypeEnum
	{
		BANK_ACCOUNT_FILTER_BANK_ACCOUNT_TYPE_CASH,
		BANK_ACCOUNT_FILTER_BANK_ACCOUNT_TYPE_BANK
	}
}
