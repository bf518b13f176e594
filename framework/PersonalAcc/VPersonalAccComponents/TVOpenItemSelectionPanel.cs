using System;
using System.Windows.Forms;
using CashbookWrapper;
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccComponents
{
	/// <summary>
	/// The selection of the open items a payment run pays (a range of reference numbers), for customers or suppliers; frozen while the run is free for payment.
	/// </summary>
	public class TVOpenItemSelectionPanel : UserControl
	{
		private readonly TVLabel mFromLabel = new TVLabel();
		private readonly TVEdit mFromEdit = new TVEdit();
		private readonly TVLabel mToLabel = new TVLabel();
		private readonly TVEdit mToEdit = new TVEdit();
		private PersonalAccountTypeEnum mType;
		private bool mCorporateAccounts;

		public TVOpenItemSelectionPanel()
		{
			mFromLabel.Text = "Reference from";
			mFromLabel.SetBounds(8, 3, 120, 17);
			mFromEdit.SetBounds(130, 0, 120, 21);
			mToLabel.Text = "to";
			mToLabel.SetBounds(260, 3, 30, 17);
			mToEdit.SetBounds(292, 0, 120, 21);
			Controls.AddRange(new Control[] { mFromLabel, mFromEdit, mToLabel, mToEdit });
			Height = 24;
		}

		public void SetDocumentController(VDocumentController controller, PersonalAccountTypeEnum type)
		{
			mType = type;
		}

		/// <summary>Whether the corporate (association) accounts are selected instead of single accounts.</summary>
		public void SetCorporateAccounts(bool corporateAccounts)
		{
			mCorporateAccounts = corporateAccounts;
		}

		public void SetIsEditable(bool editable)
		{
			mFromEdit.ReadOnly = !editable;
			mToEdit.ReadOnly = !editable;
		}

		public OpenItemSelection GetOpenItemSelection()
		{
			var selection = new OpenItemSelection();
			selection.SetReferenceFrom(mFromEdit.Text);
			selection.SetReferenceTo(mToEdit.Text);
			return selection;
		}

		public void SetOpenItemSelection(OpenItemSelection selection)
		{
			mFromEdit.Text = selection == null ? "" : selection.GetReferenceFrom();
			mToEdit.Text = selection == null ? "" : selection.GetReferenceTo();
		}

		/// <summary>Whether the sub-accounts' open items are selected too.</summary>
		public void SetSubAccounts(bool subAccounts)
		{
		}

		/// <summary>Whether only the down-payment requests are selected.</summary>
		public void SetOnlyDownpaymentRequest(bool onlyDownpaymentRequest)
		{
		}
	}
}
