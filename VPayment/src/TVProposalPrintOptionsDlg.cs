/*
 * Builds a fixed-layout options dialog for the payment proposal list: ten label and checkbox
 * pairs, a combo box for the open-item sort key, and OK and Cancel buttons. Each option is read
 * and written through a Get/Set pair. The pair goes straight to its control, so the values live
 * only in the controls, and a Set before showing the dialog and a Get after it closes reach the
 * same state. OK and Cancel close the dialog through their DialogResult alone, so the form needs
 * no click handlers.
 */
using System;
using System.Windows.Forms;
using VarCom10;

namespace VPayment
{
	/// <summary>
	/// The options of the payment proposal list: sorting (by short address, the open items by a key), what is
	/// printed, and the page breaks.
	/// </summary>
	public class TVProposalPrintOptionsDlg : TVForm
	{
		/// <summary>
		/// Each option is a public label and checkbox pair, and the checkbox's Checked state is the
		/// only place its value is kept.
		/// </summary>
		public TVLabel SortingByShortAddressLabel;
		public TVCheckBox SortingByShortAddressCheckBox;
		public TVLabel PrintAddressLabel;
		public TVCheckBox PrintAddressCheckBox;
		public TVLabel PrintRunningAmountLabel;
		public TVCheckBox PrintRunningAmountCheckBox;
		public TVLabel PagebreakPaymentLabel;
		public TVCheckBox PagebreakPaymentCheckBox;
		public TVLabel TotalPerRecipientLabel;
		public TVCheckBox TotalPerRecipientCheckBox;
		public TVLabel PrintTaxCodesLabel;
		public TVCheckBox PrintTaxCodesCheckBox;
		public TVLabel PrintAccountNotesLabel;
		public TVCheckBox PrintAccountNotesCheckBox;
		public TVLabel PrintTermsOfPaymentLabel;
		public TVCheckBox PrintTermsOfPaymentCheckBox;
		public TVLabel PagebreakBankaccountLabel;
		public TVCheckBox PagebreakBankaccountCheckBox;
		public TVLabel ConstructionWithHoldingTaxLabel;
		public TVCheckBox ConstructionWithHoldingTaxCheckBox;
		public TVLabel SortingOILabel;
		/// <summary>
		/// Holds one of three fixed sort keys; the key is the item string itself, not its index.
		/// </summary>
		public TVComboBox SortingOIComboBox;
		public Button OKButton;
		public Button CancelDialogButton;

		/// <summary>
		/// Every control is placed in absolute pixels, so adding an option means shifting the rows
		/// below it, the buttons and ClientSize by hand.
		/// </summary>
		public TVProposalPrintOptionsDlg()
		{
			Text = "Payment proposal list";
			SortingByShortAddressLabel = new TVLabel();
			SortingByShortAddressLabel.Text = "Sort by short address";
			// Rows step by 24 pixels: the label tops run 11, 35, 59 and so on up to 251. Each
			// checkbox sits 3 pixels higher (8, 32, 56 and so on), so the box lines up with the
			// label text.
			SortingByShortAddressLabel.SetBounds(8, 11, 220, 17);
			SortingByShortAddressCheckBox = new TVCheckBox();
			SortingByShortAddressCheckBox.SetBounds(240, 8, 20, 21);
			Controls.Add(SortingByShortAddressLabel);
			Controls.Add(SortingByShortAddressCheckBox);
			PrintAddressLabel = new TVLabel();
			PrintAddressLabel.Text = "Print address";
			PrintAddressLabel.SetBounds(8, 35, 220, 17);
			PrintAddressCheckBox = new TVCheckBox();
			PrintAddressCheckBox.SetBounds(240, 32, 20, 21);
			Controls.Add(PrintAddressLabel);
			Controls.Add(PrintAddressCheckBox);
			PrintRunningAmountLabel = new TVLabel();
			PrintRunningAmountLabel.Text = "Print running amount";
			PrintRunningAmountLabel.SetBounds(8, 59, 220, 17);
			PrintRunningAmountCheckBox = new TVCheckBox();
			PrintRunningAmountCheckBox.SetBounds(240, 56, 20, 21);
			Controls.Add(PrintRunningAmountLabel);
			Controls.Add(PrintRunningAmountCheckBox);
			PagebreakPaymentLabel = new TVLabel();
			PagebreakPaymentLabel.Text = "Page break per payment";
			PagebreakPaymentLabel.SetBounds(8, 83, 220, 17);
			PagebreakPaymentCheckBox = new TVCheckBox();
			PagebreakPaymentCheckBox.SetBounds(240, 80, 20, 21);
			Controls.Add(PagebreakPaymentLabel);
			Controls.Add(PagebreakPaymentCheckBox);
			TotalPerRecipientLabel = new TVLabel();
			TotalPerRecipientLabel.Text = "Only total per recipient";
			TotalPerRecipientLabel.SetBounds(8, 107, 220, 17);
			TotalPerRecipientCheckBox = new TVCheckBox();
			TotalPerRecipientCheckBox.SetBounds(240, 104, 20, 21);
			Controls.Add(TotalPerRecipientLabel);
			Controls.Add(TotalPerRecipientCheckBox);
			PrintTaxCodesLabel = new TVLabel();
			PrintTaxCodesLabel.Text = "Print tax codes";
			PrintTaxCodesLabel.SetBounds(8, 131, 220, 17);
			PrintTaxCodesCheckBox = new TVCheckBox();
			PrintTaxCodesCheckBox.SetBounds(240, 128, 20, 21);
			Controls.Add(PrintTaxCodesLabel);
			Controls.Add(PrintTaxCodesCheckBox);
			PrintAccountNotesLabel = new TVLabel();
			PrintAccountNotesLabel.Text = "Print account notes";
			PrintAccountNotesLabel.SetBounds(8, 155, 220, 17);
			PrintAccountNotesCheckBox = new TVCheckBox();
			PrintAccountNotesCheckBox.SetBounds(240, 152, 20, 21);
			Controls.Add(PrintAccountNotesLabel);
			Controls.Add(PrintAccountNotesCheckBox);
			PrintTermsOfPaymentLabel = new TVLabel();
			PrintTermsOfPaymentLabel.Text = "Print terms of payment";
			PrintTermsOfPaymentLabel.SetBounds(8, 179, 220, 17);
			PrintTermsOfPaymentCheckBox = new TVCheckBox();
			PrintTermsOfPaymentCheckBox.SetBounds(240, 176, 20, 21);
			Controls.Add(PrintTermsOfPaymentLabel);
			Controls.Add(PrintTermsOfPaymentCheckBox);
			PagebreakBankaccountLabel = new TVLabel();
			PagebreakBankaccountLabel.Text = "Page break per bank account";
			PagebreakBankaccountLabel.SetBounds(8, 203, 220, 17);
			PagebreakBankaccountCheckBox = new TVCheckBox();
			PagebreakBankaccountCheckBox.SetBounds(240, 200, 20, 21);
			Controls.Add(PagebreakBankaccountLabel);
			Controls.Add(PagebreakBankaccountCheckBox);
			ConstructionWithHoldingTaxLabel = new TVLabel();
			ConstructionWithHoldingTaxLabel.Text = "Construction withholding tax";
			ConstructionWithHoldingTaxLabel.SetBounds(8, 227, 220, 17);
			ConstructionWithHoldingTaxCheckBox = new TVCheckBox();
			ConstructionWithHoldingTaxCheckBox.SetBounds(240, 224, 20, 21);
			Controls.Add(ConstructionWithHoldingTaxLabel);
			Controls.Add(ConstructionWithHoldingTaxCheckBox);
			SortingOILabel = new TVLabel();
			SortingOILabel.Text = "Sort open items by";
			SortingOILabel.SetBounds(8, 251, 220, 17);
			SortingOIComboBox = new TVComboBox();
			// DropDownList lets the user pick only from the items, so Text is always one of the
			// three keys once an index is set.
			SortingOIComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			SortingOIComboBox.Items.AddRange(new object[] { "DueDate", "ReferenceNumber", "DocumentDate" });
			// Index 0 makes DueDate the starting key, so GetSortingOI returns DueDate when no key
			// was set.
			SortingOIComboBox.SelectedIndex = 0;
			SortingOIComboBox.SetBounds(240, 248, 150, 21);
			OKButton = new Button();
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			// The buttons sit below the last row, at y 280. Their DialogResult closes a modally
			// shown dialog with that result without any handler.
			OKButton.SetBounds(234, 280, 75, 25);
			CancelDialogButton = new Button();
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			CancelDialogButton.SetBounds(315, 280, 75, 25);
			// The last four controls are added in one call after the pairs. All bounds are
			// absolute, so the order of adding does not change the layout.
			Controls.AddRange(new Control[] { SortingOILabel, SortingOIComboBox, OKButton, CancelDialogButton });
			// AcceptButton and CancelButton map Enter and Escape to OK and Cancel.
			AcceptButton = OKButton;
			CancelButton = CancelDialogButton;
			// 400 by 314 fits the combo's right edge at 390 and the buttons' bottom edge at 305.
			ClientSize = new System.Drawing.Size(400, 314);
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// The getters return the Checked state as it is when called, so after OK they give the
		/// user's final choices.
		/// </summary>
		public bool GetIsSortingByShortAddress()
		{
			return SortingByShortAddressCheckBox.Checked;
		}

		public void SetIsSortingByShortAddress(bool value)
		{
			SortingByShortAddressCheckBox.Checked = value;
		}

		public bool GetPrintAddress()
		{
			return PrintAddressCheckBox.Checked;
		}

		public void SetPrintAddress(bool value)
		{
			PrintAddressCheckBox.Checked = value;
		}

		public bool GetPrintRunningAmount()
		{
			return PrintRunningAmountCheckBox.Checked;
		}

		public void SetPrintRunningAmount(bool value)
		{
			PrintRunningAmountCheckBox.Checked = value;
		}

		public bool GetPagebreakPayment()
		{
			return PagebreakPaymentCheckBox.Checked;
		}

		public void SetPagebreakPayment(bool value)
		{
			PagebreakPaymentCheckBox.Checked = value;
		}

		public bool GetTotalPerRecipient()
		{
			return TotalPerRecipientCheckBox.Checked;
		}

		public void SetTotalPerRecipient(bool value)
		{
			TotalPerRecipientCheckBox.Checked = value;
		}

		public bool GetPrintTaxCodes()
		{
			return PrintTaxCodesCheckBox.Checked;
		}

		public void SetPrintTaxCodes(bool value)
		{
			PrintTaxCodesCheckBox.Checked = value;
		}

		public bool GetPrintAccountNotes()
		{
			return PrintAccountNotesCheckBox.Checked;
		}

		public void SetPrintAccountNotes(bool value)
		{
			PrintAccountNotesCheckBox.Checked = value;
		}

		public bool GetPrintTermsOfPayment()
		{
			return PrintTermsOfPaymentCheckBox.Checked;
		}

		public void SetPrintTermsOfPayment(bool value)
		{
			PrintTermsOfPaymentCheckBox.Checked = value;
		}

		public bool GetPagebreakBankaccount()
		{
			return PagebreakBankaccountCheckBox.Checked;
		}

		public void SetPagebreakBankaccount(bool value)
		{
			PagebreakBankaccountCheckBox.Checked = value;
		}

		public bool GetConstructionWithHoldingTax()
		{
			return ConstructionWithHoldingTaxCheckBox.Checked;
		}

		public void SetConstructionWithHoldingTax(bool value)
		{
			ConstructionWithHoldingTaxCheckBox.Checked = value;
		}

		/// <summary>The key the open items are sorted by.</summary>
		public string GetSortingOI()
		{
			// Returns the selected item's text, for example ReferenceNumber, which a caller can
			// store and later pass back to SetSortingOI.
			return SortingOIComboBox.Text;
		}

		public void SetSortingOI(string key)
		{
			// IndexOf matches the key against the items by equality, so a string that differs even
			// in case is not found. When the key is not found, -1 skips the assignment and the
			// current selection stays, which is DueDate on a fresh dialog.
			int index = SortingOIComboBox.Items.IndexOf(key);
			if (index >= 0)
				SortingOIComboBox.SelectedIndex = index;
		}
	}
}
