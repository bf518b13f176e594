using System;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The kind of bank account a search offers.
	/// </summary>
	public enum BankAccountTypeEnum
	{
		eValue_None,
		BANKACCOUNT_ALL,
		bankaccount
	}
}
