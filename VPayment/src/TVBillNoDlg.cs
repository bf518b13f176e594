/*
 * Builds a small form in code that asks for the first bill number, allowing integers only and
 * defaulting to 1. The title names payable bills when that flag is set, else receivable bills,
 * else plain bills. The OK and Cancel buttons set the dialog result, and GetFirstBillNo returns
 * the field's value only after OK.
 */
using System;
using System.Windows.Forms;
using VarCom10;

namespace VPayment
{
	/// <summary>
	/// Asks for the first bill number of a bills run (payable or receivable) before its bills are numbered.
	/// </summary>
	public class TVBillNoDlg : TVForm
	{
		public TVLabel FirstBillNoLabel;
		public TVNumberField FirstBillNoNumberField;
		public Button OKButton;
		public Button CancelDialogButton;

		public TVBillNoDlg(bool payableBills, bool receivableBills)
		{
			FirstBillNoLabel = new TVLabel();
			FirstBillNoNumberField = new TVNumberField();
			OKButton = new Button();
			CancelDialogButton = new Button();
			// When both flags are true, payableBills wins and the title reads Bills payable.
			Text = payableBills ? "Bills payable" : (receivableBills ? "Bills receivable" : "Bills");
			ClientSize = new System.Drawing.Size(300, 90);
			FirstBillNoLabel.Text = "First bill number";
			FirstBillNoLabel.SetBounds(8, 11, 120, 17);
			FirstBillNoNumberField.IntegerOnly = true;
			FirstBillNoNumberField.SetBounds(140, 8, 150, 21);
			FirstBillNoNumberField.SetInt(1);
			OKButton.Text = "OK";
			OKButton.DialogResult = DialogResult.OK;
			OKButton.SetBounds(134, 56, 75, 25);
			CancelDialogButton.Text = "Cancel";
			CancelDialogButton.DialogResult = DialogResult.Cancel;
			CancelDialogButton.SetBounds(215, 56, 75, 25);
			Controls.AddRange(new Control[] { FirstBillNoLabel, FirstBillNoNumberField, OKButton, CancelDialogButton });
			// Enter presses OK and Escape presses Cancel.
			AcceptButton = OKButton;
			CancelButton = CancelDialogButton;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>The first bill number entered (-1 when the dialog was cancelled).</summary>
		public int GetFirstBillNo()
		{
			// Any result other than OK gives -1, including a dialog that was closed without a
			// button or has not been closed yet.
			return DialogResult == DialogResult.OK ? FirstBillNoNumberField.GetInt() : -1;
		}
	}
}
