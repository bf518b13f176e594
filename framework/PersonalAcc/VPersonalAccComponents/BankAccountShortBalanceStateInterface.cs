using System;
using System.Windows.Forms;
using NomledgerWrapper;
using VPersonalAccountDialogs;

namespace VPersonalAccComponents
{
	/// <summary>
	/// The state behind a bank-account balance panel: it runs the account search and names the financial year.
	/// </summary>
	public interface BankAccountShortBalanceStateInterface
	{
		DialogResult SelectBankAccount(TVSelectBankAccountShortForm selectBankAccount, string code, bool showForced);

		FinancialYear GetFinancialYear();
	}
}
