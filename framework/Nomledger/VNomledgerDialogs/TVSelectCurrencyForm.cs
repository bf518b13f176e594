/*
 * Shows a multi-select list of the currencies from VCurrency.GetCurrencies, minus the excluded
 * ones, and after OK records the ones the user highlighted. The list box rows are added in the
 * same order as mShown, so a selected row index maps straight back to its currency. ShowCurrencies
 * has to run before GetSelectedCurrencies returns anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FrameworkWrapper;

namespace VNomledgerDialogs
{
	/// <summary>
	/// Lets the user pick one or more currencies of the master data, leaving out those given as excluded.
	/// </summary>
	public class TVSelectCurrencyForm : VarCom10.TVForm
	{
		public System.Windows.Forms.ListBox CurrencyListBox;
		public System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Button CancelDialogButton;
		/// <summary>
		/// The currencies in list-box order: row i of CurrencyListBox is mShown[i].
		/// </summary>
		private List<VCurrency> mShown = new List<VCurrency>();
		/// <summary>
		/// Reset at the start of every ShowCurrencies, so a cancelled dialog leaves it empty.
		/// </summary>
		private List<VCurrency> mSelectedCurrencies = new List<VCurrency>();

		public TVSelectCurrencyForm()
		{
			InitializeComponent();
		}

		/// <summary>Shows the currencies that are not excluded (matched by code).</summary>
		public DialogResult ShowCurrencies(List<VCurrency> excludeCurrencies)
		{
			mSelectedCurrencies = new List<VCurrency>();
			// A null exclusion list excludes nothing. Otherwise a currency is left out when any
			// excluded entry's IsEqual accepts it.
			mShown = VCurrency.GetCurrencies().Where(c => excludeCurrencies == null || !excludeCurrencies.Any(e => e.IsEqual(c))).ToList();
			CurrencyListBox.Items.Clear();
			foreach (VCurrency currency in mShown)
				CurrencyListBox.Items.Add(currency.Code + "  " + currency.Name);
			DialogResult result = ShowDialog();
			if (result == DialogResult.OK)
			{
				// The list box uses MultiExtended selection, so several indices can come back, and
				// each one indexes mShown.
				foreach (int index in CurrencyListBox.SelectedIndices)
					mSelectedCurrencies.Add(mShown[index]);
			}
			return result;
		}

		/// <summary>The currencies chosen by the last OK.</summary>
		public List<VCurrency> GetSelectedCurrencies()
		{
			// Hands back a new list, so the caller cannot add to or remove from the form's own
			// record of the selection.
			return new List<VCurrency>(mSelectedCurrencies);
		}

		private void InitializeComponent()
		{
			this.CurrencyListBox = new System.Windows.Forms.ListBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.CurrencyListBox.Location = new System.Drawing.Point(8, 8);
			this.CurrencyListBox.Name = "CurrencyListBox";
			this.CurrencyListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.CurrencyListBox.Size = new System.Drawing.Size(250, 200);
			this.CurrencyListBox.TabIndex = 0;
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(102, 216);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(183, 216);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 2;
			this.CancelDialogButton.Text = "Cancel";
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(266, 250);
			this.Controls.Add(this.CurrencyListBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TVSelectCurrencyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select currencies";
			this.ResumeLayout(false);
		}
	}
}
