using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The bank accounts of a personal account (optionally after an empty entry).
	/// </summary>
	public class BankAddressStringList : VNewObjectStringList<BankAddress>
	{
		public BankAddressStringList(PersonalAccountShort account, bool withEmptyEntry)
			: this(account == null ? null : new PersonalAccount(account), withEmptyEntry)
		{
		}

		public BankAddressStringList(PersonalAccount account, bool withEmptyEntry)
			: base(b => b.GetStoreOid())
		{
			if (withEmptyEntry)
				AddItem("", null);
			if (account == null)
				return;
			foreach (BankAddress bank in BankAddress.GetBankAddresses(account.GetObjectID()))
				AddItem(bank.AccountNumber, bank);
		}

		/// <summary>How a bank address is shown in a grid: its bank's code, else its IBAN, else its account number.</summary>
		public static string GetBankAdressDisplayCode(BankAddress bankAddress)
		{
			Bank bank = bankAddress.BankOfBankAddress ?? new Bank();
			if (!string.IsNullOrEmpty(bank.Code))
				return bank.Code;
			return string.IsNullOrEmpty(bank.OtherReference) ? bankAddress.AccountNumber : bank.OtherReference;
		}
	}
}
