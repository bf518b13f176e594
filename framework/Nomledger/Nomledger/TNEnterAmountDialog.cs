/*
 * Builds a fixed-size amount prompt that opens centred on its owner. OK and Cancel close it
 * through their DialogResult values. After an OK result, the caller reads the typed value back
 * with GetAmount.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;

namespace Nomledger
{
	/// <summary>A small dialog that asks for an amount (OK answers it through GetAmount).</summary>
	public class TNEnterAmountDialog : TVForm
	{
		public TVLabel AmountLabel;
		public TVNumberField AmountField;
		public Button OkButton;
		public Button CancelButton;

		public TNEnterAmountDialog()
		{
			AmountLabel = new TVLabel();
			AmountField = new TVNumberField();
			OkButton = new Button();
			CancelButton = new Button();
			Text = "Enter Amount";
			ClientSize = new Size(260, 80);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			AmountLabel.Text = "Amount";
			AmountLabel.AutoSize = true;
			AmountLabel.Location = new Point(8, 12);
			AmountField.Location = new Point(80, 8);
			AmountField.Width = 160;
			OkButton.Text = "OK";
			// Setting DialogResult on the buttons lets a modal ShowDialog close and return OK or
			// Cancel without any click handler.
			OkButton.DialogResult = DialogResult.OK;
			OkButton.Location = new Point(80, 44);
			CancelButton.Text = "Cancel";
			CancelButton.DialogResult = DialogResult.Cancel;
			CancelButton.Location = new Point(165, 44);
			Controls.Add(AmountLabel);
			Controls.Add(AmountField);
			Controls.Add(OkButton);
			Controls.Add(CancelButton);
			// Enter presses OK and Escape presses Cancel. base.CancelButton is needed because the
			// public CancelButton field hides the Form property of the same name.
			AcceptButton = OkButton;
			base.CancelButton = CancelButton;
		}

		/// <summary>The amount entered.</summary>
		public VFixed GetAmount()
		{
			// The result is whatever the number field returns; no range or emptiness check is made
			// here.
			return AmountField.GetFixed();
		}
	}
}
