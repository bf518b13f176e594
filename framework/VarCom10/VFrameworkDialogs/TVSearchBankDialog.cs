using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkDialogs
{
	/// <summary>
	/// The search in the bank directory: the banks whose bank code number starts with the text (in the filter's
	/// country). A single hit is taken without showing the list unless the list is asked for; otherwise the user
	/// picks one.
	/// </summary>
	public class TVSearchBankDialog : Form
	{
		private readonly ListBox mList = new ListBox();
		private readonly Button mOkButton = new Button();
		private readonly Button mCancelButton = new Button();
		private List<BankInstitution> mBanks = new List<BankInstitution>();
		private BankInstitution mSelected;

		public TVSearchBankDialog()
		{
			Text = "Search bank";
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

		public void SetDocumentController(VDocumentController controller)
		{
		}

		public DialogResult Show(BankInstitutionFilter filter, bool mustShow)
		{
			mSelected = null;
			mBanks = BankInstitution.GetBankInstitutions(filter);
			if (mBanks.Count == 1 && !mustShow)
			{
				mSelected = mBanks[0];
				return DialogResult.OK;
			}
			mList.Items.Clear();
			foreach (BankInstitution bank in mBanks)
				mList.Items.Add(bank.BankCodeNumber + "  " + bank.Bic + "  " + bank.Name);
			if (ShowDialog() != DialogResult.OK || mList.SelectedIndex < 0)
				return DialogResult.Cancel;
			mSelected = mBanks[mList.SelectedIndex];
			return DialogResult.OK;
		}

		/// <summary>The bank chosen, or null.</summary>
		public BankInstitution GetSelected()
		{
			return mSelected;
		}
	}
}
