using System;
using System.Windows.Forms;
using NomledgerWrapper;
using VPersonalAccountDialogs;

namespace VPersonalAccComponents
{
	/// <summary>
	/// What a TVBankAccountBalancePanel asks of the state that holds it.
	/// </summary>
	public interface BankAccountBalanceStateInterface
	{
		void AccountChanged(object sender);

		DialogResult SelectBankAccount(TVSelectBankAccountForm selectBankAccount, string code, bool showForced);

		VarCom10.VDocumentController GetDocumentController();

		FinancialYear GetFinancialYear();

		bool IsBankAccount();
	}
}
