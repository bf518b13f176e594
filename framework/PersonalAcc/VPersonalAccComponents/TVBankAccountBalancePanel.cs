/*
 * Shows an account code in a text box with a description label beside it. When the user leaves the
 * box after editing it, the panel calls the state's AccountChanged so the state can react to the
 * new code. The layout and Required properties are only stored and are never applied to the
 * controls.
 */
using System;
using System.Windows.Forms;

namespace VPersonalAccComponents
{
	/// <summary>
	/// Shows a bank account code with its description; the state that holds it picks the account.
	/// </summary>
	public class TVBankAccountBalancePanel : UserControl
	{
		public TextBox AccountEdit = new TextBox();
		public Label DescriptionLabel = new Label();
		private BankAccountBalanceStateInterface mState;

		public TVBankAccountBalancePanel()
		{
			AccountEdit.Location = new System.Drawing.Point(4, 4);
			DescriptionLabel.Location = new System.Drawing.Point(140, 6);
			DescriptionLabel.AutoSize = true;
			AccountEdit.Leave += AccountEditLeave;
			Controls.Add(AccountEdit);
			Controls.Add(DescriptionLabel);
		}

		public int Left0 { get; set; }
		public int Left1 { get; set; }
		public int Left2 { get; set; }
		public int Left3 { get; set; }
		public int Width0 { get; set; }
		public int Width1 { get; set; }
		public int Width2 { get; set; }
		public int Width2a { get; set; }
		public int Width3 { get; set; }
		public bool Required { get; set; }

		public void SetState(BankAccountBalanceStateInterface state)
		{
			mState = state;
		}

		private void AccountEditLeave(object sender, EventArgs e)
		{
			// With no state set, or with no edit since the last report, leaving the box does
			// nothing.
			if (mState != null && AccountEdit.Modified)
			{
				// Reset before the callback, so leaving the box again without typing does not
				// report the same change twice.
				AccountEdit.Modified = false;
				mState.AccountChanged(this);
			}
		}
	}
}
