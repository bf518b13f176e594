using System;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using VNomledgerDialogs;
using VPersonalAccountDialogs;

namespace VPersonalAccount
{
	/// <summary>
	/// The state behind a personal-account balance panel: it runs the account searches (personal and, where it
	/// allows them, nominal accounts) and is told when the panel took another account.
	/// </summary>
	public interface PersonalAccountBalanceStateInterface
	{
		void AccountChanged(string name, bool isPersonal);

		bool HasNominal();

		DialogResult SelectNominalAccount(TVSelectAccountForm selectNominalAccount, string code, bool showForced);

		DialogResult SelectPersonalAccount(TVSelectPersonalAccountForm selectPersonalAccount, PersonalAccountFilter filter, bool showForced);

		FinancialYear GetFinancialYear();
	}
}
