/*
 * Lets the user pick one of a personal account's bank addresses. ShowBankAccounts reloads the
 * addresses on every call. Unless mustShow is set, it takes an address whose account number equals
 * the trimmed code without showing the dialog; otherwise it lists each number with its bank name.
 * GetSelectedBankAccount returns what the last call chose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Lets the user pick a bank account of a personal account; a typed account number that names exactly
	/// one is taken without showing the dialog unless it must be shown.
	/// </summary>
	public class TVSelectBankAccountForm : VarCom10.TVForm
	{
		public ListBox AccountListBox = new ListBox();
		public Button OKButton = new Button();
		public Button CancelDialogButton = new Button();
		/// <summary>
		/// The addresses of the last call, in list box order, so the selected index maps straight
		/// back to an address.
		/// </summary>
		private List<BankAddress> mShown = new List<BankAddress>();
		private BankAddress mSelected;

		public TVSelectBankAccountForm()
		{
			Text = "Select bank account";
			ClientSize = new System.Drawing.Size(300, 220);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			AccountListBox.Location = new System.Drawing.Point(8, 8);
			AccountListBox.Size = new System.Drawing.Size(284, 170);
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			OKButton.Location = new System.Drawing.Point(136, 186);
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			CancelDialogButton.Location = new System.Drawing.Point(217, 186);
			AcceptButton = OKButton;
			CancelButton = CancelDialogButton;
			Controls.AddRange(new Control[] { AccountListBox, OKButton, CancelDialogButton });
		}

		public DialogResult ShowBankAccounts(PersonalAccount account, string code, bool mustShow)
		{
			// Cleared first, so a cancelled call never leaves the previous choice behind.
			mSelected = null;
			mShown = account == null ? new List<BankAddress>() : account.GetBankAddresses();
			// The match is exact and case-sensitive on the trimmed code, and a null code counts as
			// empty. When two addresses share a number, the first one wins.
			BankAddress exact = mShown.Find(b => b.AccountNumber == (code ?? "").Trim());
			if (!mustShow && exact != null)
			{
				mSelected = exact;
				return DialogResult.OK;
			}
			AccountListBox.Items.Clear();
			foreach (BankAddress bank in mShown)
				AccountListBox.Items.Add(bank.AccountNumber + "  " + bank.BankOfBankAddress.Name);
			DialogResult result = ShowDialog();
			if (result == DialogResult.OK && AccountListBox.SelectedIndex >= 0)
				mSelected = mShown[AccountListBox.SelectedIndex];
			// OK with no row selected is reported as Cancel, so OK always comes with an address.
			return mSelected == null ? DialogResult.Cancel : result;
		}

		public BankAddress GetSelectedBankAccount()
		{
			return mSelected;
		}
	}
}
