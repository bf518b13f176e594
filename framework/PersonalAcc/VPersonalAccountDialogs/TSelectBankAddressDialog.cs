using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// The choice of a personal account's bank address: those whose display code (bank code, else sorting code,
	/// IBAN or account number) starts with the text typed. A single hit is taken without showing the list unless
	/// the list is asked for; otherwise the user picks one.
	/// </summary>
	public class TSelectBankAddressDialog : Form
	{
		private readonly ListBox mList = new ListBox();
		private readonly Button mOkButton = new Button();
		private readonly Button mCancelButton = new Button();
		private List<BankAddress> mAddresses = new List<BankAddress>();
		private BankAddress mSelected;

		public TSelectBankAddressDialog()
		{
			Text = "Select bank address";
			ClientSize = new System.Drawing.Size(420, 300);
			mList.SetBounds(8, 8, 404, 250);
			mList.DoubleClick += delegate { if (mList.SelectedIndex >= 0) DialogResult = DialogResult.OK; };
			mOkButton.Text = "OK";
			mOkButton.DialogResult = DialogResult.OK;
			mOkButton.SetBounds(256, 266, 75, 25);
			mCancelButton.Text = "Cancel";
			mCancelButton.DialogResult = DialogResult.Cancel;
			mCancelButton.SetBounds(337, 266, 75, 25);
			Controls.AddRange(new Control[] { mList, mOkButton, mCancelButton });
			AcceptButton = mOkButton;
			CancelButton = mCancelButton;
			StartPosition = FormStartPosition.CenterParent;
		}

		public DialogResult ShowForm(string code, string oidPersonalAccount, bool mustShow)
		{
			mSelected = null;
			mAddresses = BankAddress.GetBankAddresses(new ObjectID(oidPersonalAccount))
				.FindAll(a => string.IsNullOrEmpty(code) || VPersonalAccStringLists.BankAddressStringList.GetBankAdressDisplayCode(a).StartsWith(code.Trim(), StringComparison.OrdinalIgnoreCase));
			if (mAddresses.Count == 1 && !mustShow)
			{
				mSelected = mAddresses[0];
				return DialogResult.OK;
			}
			mList.Items.Clear();
			foreach (BankAddress address in mAddresses)
				mList.Items.Add(VPersonalAccStringLists.BankAddressStringList.GetBankAdressDisplayCode(address) + "  " + address.BankOfBankAddress.Name);
			if (ShowDialog() != DialogResult.OK || mList.SelectedIndex < 0)
				return DialogResult.Cancel;
			mSelected = mAddresses[mList.SelectedIndex];
			return DialogResult.OK;
		}

		/// <summary>The bank address chosen, or null.</summary>
		public BankAddress GetSelectedBankAddress()
		{
			return mSelected;
		}
	}
}
