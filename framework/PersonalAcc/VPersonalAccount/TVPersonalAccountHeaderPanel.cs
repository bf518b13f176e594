using System;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;

namespace VPersonalAccount
{
	/// <summary>
	/// Shows the code and short address of a personal account with its balance.
	/// </summary>
	public class TVPersonalAccountHeaderPanel : UserControl
	{
		public Label AccountLabel = new Label();
		public Label BalanceLabel = new Label();
		private PersonalAccountShort mAccount;

		public TVPersonalAccountHeaderPanel()
		{
			AccountLabel.Location = new System.Drawing.Point(4, 4);
			AccountLabel.AutoSize = true;
			BalanceLabel.Location = new System.Drawing.Point(4, 24);
			BalanceLabel.AutoSize = true;
			Controls.Add(AccountLabel);
			Controls.Add(BalanceLabel);
		}

		public void SetPersonalAccount(PersonalAccountShort account)
		{
			mAccount = account == null ? null : new PersonalAccountShort(account);
			UpdateBalance();
		}

		/// <summary>Shows the account and its balance again.</summary>
		public void UpdateBalance()
		{
			AccountLabel.Text = mAccount == null ? "" : mAccount.GetCode() + "  " + mAccount.GetShortAddress();
			BalanceLabel.Text = mAccount == null ? "" : PersonalBalance.GetBalance(null, mAccount, null, "", "").BalanceValue.ToString();
		}
	}
}
