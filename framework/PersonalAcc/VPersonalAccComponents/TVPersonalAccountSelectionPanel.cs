using CashbookWrapper;
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccComponents
{
	/// <summary>
	/// The selection of the personal accounts a payment run pays (a range of account codes), for customers or suppliers; frozen while the run is free for payment.
	/// </summary>
	public class TVPersonalAccountSelectionPanel : TVRangeSelectionPanel
	{
		public TVPersonalAccountSelectionPanel() : base("Account from")
		{
		}

		public PersonalAccountSelection GetPersonalAccountSelection()
		{
			var selection = new PersonalAccountSelection();
			selection.SetCodeFrom(mFromEdit.Text);
			selection.SetCodeTo(mToEdit.Text);
			return selection;
		}

		public void SetPersonalAccountSelection(PersonalAccountSelection selection)
		{
			mFromEdit.Text = selection == null ? "" : selection.GetCodeFrom();
			mToEdit.Text = selection == null ? "" : selection.GetCodeTo();
		}
	}
}
