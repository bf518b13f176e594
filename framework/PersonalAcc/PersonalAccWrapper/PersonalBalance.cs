using System;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The balance of a personal account: what its open items leave open, in base currency.
	/// </summary>
	public static class PersonalBalance
	{
		/// <summary>The balance of the account in base currency (currency, analysis and cost filters given as
		/// empty are not applied).</summary>
		public static Balance GetBalance(FinancialYear year, string oidPersonalAccount, VCurrency currency, string filter1, string filter2)
		{
			if (string.IsNullOrEmpty(oidPersonalAccount))
				return new Balance();
			decimal balance = 0m;
			foreach (OpenItem openItem in OpenItem.GetOpenItems(oidPersonalAccount))
				balance += openItem.GetBaseOpenAmount().ToDecimal();
			return new Balance(balance);
		}

		public static Balance GetBalance(FinancialYear year, PersonalAccountShort account, VCurrency currency, string filter1, string filter2)
		{
			return GetBalance(year, account == null ? null : account.GetObjectID().ToString(), currency, filter1, filter2);
		}
	}
}
