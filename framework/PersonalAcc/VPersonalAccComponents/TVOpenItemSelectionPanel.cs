using CashbookWrapper;
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccComponents
{
	/// <summary>
	/// The selection of the open items a payment run pays (a range of reference numbers), for customers or suppliers; frozen while the run is free for payment.
	/// </summary>
	public class TVOpenItemSelectionPanel : TVRangeSelectionPanel
	{
		public TVOpenItemSelectionPanel() : base("Reference from")
		{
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
