using System;
using System.Windows.Forms;
using FrameworkWrapper;
using VarCom10;

namespace VFrameworkDialogs
{
	/// <summary>
	/// An edit field for a bank code number (sort code): leaving it looks the typed code up in the bank directory
	/// (a single hit is taken, else the search opens); its button always opens the search. The owner is told
	/// before the search opens (to set the filter) and when another bank was taken.
	/// </summary>
	public class BankCodeNumberField : TVEditPanel
	{
		private TVSearchBankDialog mDialog;
		private BankInstitutionFilter mFilter = new BankInstitutionFilter();
		private BankInstitution mBank;

		public event OnBeforeShowDialog FOnBeforeShowDialog;
		public event OnBoChangeBankCode FOnBoChange;

		public BankCodeNumberField()
		{
			OnPanelExit += delegate(object sender) { if (IsChanged()) Lookup(false); };
			OnButtonClick += delegate(object sender) { Lookup(true); };
		}

		/// <summary>Whether only codes of the directory are accepted (the typed text is kept otherwise).</summary>
		public bool VOnlyValidNumbers { get; set; }

		public void SetDocumentController(VDocumentController controller)
		{
		}

		public void SetFilter(BankInstitutionFilter filter)
		{
			mFilter = filter;
		}

		/// <summary>The bank taken last (null when none).</summary>
		public void GetBankInstitution(ref BankInstitution bank)
		{
			bank = mBank;
		}

		private void Lookup(bool showForced)
		{
			if (FOnBeforeShowDialog != null)
				FOnBeforeShowDialog(this);
			var filter = new BankInstitutionFilter();
			filter.SetBankCodeNumber(Text);
			filter.SetIsoCountry(mFilter.GetIsoCountry());
			if (mDialog == null)
				mDialog = new TVSearchBankDialog();
			if (mDialog.Show(filter, showForced) != DialogResult.OK)
			{
				if (VOnlyValidNumbers)
					Text = mBank == null ? "" : mBank.BankCodeNumber;
				return;
			}
			mBank = mDialog.GetSelected();
			Text = mBank.BankCodeNumber;
			if (FOnBoChange != null)
				FOnBoChange(this);
		}
	}
}
