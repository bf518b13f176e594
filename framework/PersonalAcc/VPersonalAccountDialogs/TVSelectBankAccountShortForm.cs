using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;
using VFrameworkDialogs;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// The search for a company bank account: the company's accounts whose code starts with the text typed. A
	/// single hit is taken without showing the list unless the list is asked for; otherwise the user picks one.
	/// </summary>
	public class TVSelectBankAccountShortForm : TVPickListDialog<BankAccountShort>
	{
		public TVSelectBankAccountShortForm() : base("Select bank account")
		{
		}

		/// <summary>The company's accounts of the type whose code starts with the text.</summary>
		public DialogResult ShowAccounts(string code, CompanyShort company, BankAccountTypeEnum type, bool showForced)
		{
			return Show(BankAccountShort.GetBankAccountShorts(company == null ? "" : company.ObjectID, type, code), showForced);
		}

		/// <summary>The accounts that meet the filter.</summary>
		public DialogResult ShowAccounts(BankAccountFilter filter, bool mustShow)
		{
			return Show(filter.GetBankAccounts(), mustShow);
		}

		private DialogResult Show(List<BankAccountShort> accounts, bool showForced)
		{
			return Pick(() => accounts, showForced, account => account.Code + "  " + account.ShortName);
		}

		/// <summary>The account chosen, or null.</summary>
		public BankAccountShort GetSelectedAccount()
		{
			return GetPicked() == null ? null : new BankAccountShort(GetPicked());
		}
	}
}
