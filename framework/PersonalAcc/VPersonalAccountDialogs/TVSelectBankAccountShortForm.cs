using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// The search for a company bank account: the company's accounts whose code starts with the text typed. A
	/// single hit is taken without showing the list unless the list is asked for; otherwise the user picks one.
	/// </summary>
	public class TVSelectBankAccountShortForm : Form
	{
		private readonly ListBox mList = new ListBox();
		private readonly Button mOkButton = new Button();
		private readonly Button mCancelButton = new Button();
		private List<BankAccountShort> mAccounts = new List<BankAccountShort>();
		private BankAccountShort mSelected;

		public TVSelectBankAccountShortForm()
		{
			Text = "Select bank account";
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
			mAccounts = accounts;
			mSelected = null;
			if (accounts.Count == 1 && !showForced)
			{
				mSelected = accounts[0];
				return DialogResult.OK;
			}
			mList.Items.Clear();
			foreach (BankAccountShort account in accounts)
				mList.Items.Add(account.Code + "  " + account.ShortName);
			if (ShowDialog() != DialogResult.OK || mList.SelectedIndex < 0)
				return DialogResult.Cancel;
			mSelected = mAccounts[mList.SelectedIndex];
			return DialogResult.OK;
		}

		/// <summary>The account chosen, or null.</summary>
		public BankAccountShort GetSelectedAccount()
		{
			return mSelected == null ? null : new BankAccountShort(mSelected);
		}
	}
}
