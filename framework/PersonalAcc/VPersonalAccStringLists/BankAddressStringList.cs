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
	}
}
