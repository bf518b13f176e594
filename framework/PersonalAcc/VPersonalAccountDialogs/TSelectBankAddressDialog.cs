using System;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;
using VFrameworkDialogs;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// The choice of a personal account's bank address: those whose display code (bank code, else sorting code,
	/// IBAN or account number) starts with the text typed. A single hit is taken without showing the list unless
	/// the list is asked for; otherwise the user picks one.
	/// </summary>
	public class TSelectBankAddressDialog : TVPickListDialog<BankAddress>
	{
		public TSelectBankAddressDialog() : base("Select bank address")
		{
		}

		public DialogResult ShowForm(string code, string oidPersonalAccount, bool mustShow)
		{
			return Pick(() => BankAddress.GetBankAddresses(new ObjectID(oidPersonalAccount))
				.FindAll(a => string.IsNullOrEmpty(code) || VPersonalAccStringLists.BankAddressStringList.GetBankAdressDisplayCode(a).StartsWith(code.Trim(), StringComparison.OrdinalIgnoreCase)),
				mustShow, address => VPersonalAccStringLists.BankAddressStringList.GetBankAdressDisplayCode(address) + "  " + address.BankOfBankAddress.Name);
		}

		/// <summary>The bank address chosen, or null.</summary>
		public BankAddress GetSelectedBankAddress()
		{
			return GetPicked();
		}
	}
}
