/*
 * Collects the ledgers of a company's finance setups, sorted by code, and either takes a typed
 * code's match at once or lets the user pick one from a single-select list. mShown keeps the same
 * order as the list box rows, so the selected index maps back to its ledger. A result of OK always
 * comes with a non-null GetSelectedLedger: the early exit sets the ledger before returning OK, and
 * otherwise OK is passed on only once a row has been picked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;

namespace VNomledgerDialogs
{
	/// <summary>
	/// Lets the user pick a nominal ledger of a company (a ledger one of its finance setups posts into). A typed
	/// code that names one of them is taken without showing the dialog unless it must be shown.
	/// </summary>
	public class TVSelectLedgerForm : VarCom10.TVForm
	{
		public System.Windows.Forms.ListBox LedgerListBox;
		public System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Button CancelDialogButton;
		private List<NominalLedger> mShown = new List<NominalLedger>();
		private NominalLedger mSelectedLedger;

		public TVSelectLedgerForm()
		{
			InitializeComponent();
		}

		public DialogResult ShowLedgersOnlyForCompany(string code, CompanyShort company, bool mustShow)
		{
			ObjectID oidCompany = new ObjectID(company.ObjectID);
			mSelectedLedger = null;
			// Ordered by code ordinally, so it is case-sensitive and "B" sorts before "a".
			mShown = ObjectStore.GetAll<FinanceSetupShort>(f => f.GetOidCompany() == oidCompany).Select(f => f.GetLedger())
				.OrderBy(l => (string)l.GetCode(), StringComparer.Ordinal).ToList();
			// The typed code is trimmed, with null treated as empty, then compared ignoring case;
			// for example " gl01 " matches a ledger coded "GL01". The first match in sort order
			// wins.
			NominalLedger exact = mShown.FirstOrDefault(l => string.Equals(l.GetCode(), (code ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
			// mustShow forces the dialog to open even when the code names a ledger.
			if (!mustShow && exact != null)
			{
				mSelectedLedger = exact;
				return DialogResult.OK;
			}
			LedgerListBox.Items.Clear();
			foreach (NominalLedger ledger in mShown)
				LedgerListBox.Items.Add(ledger.GetCode() + "  " + ledger.GetDescription());
			DialogResult result = ShowDialog();
			// OK with no row selected leaves the selection null.
			if (result == DialogResult.OK && LedgerListBox.SelectedIndex >= 0)
				mSelectedLedger = mShown[LedgerListBox.SelectedIndex];
			// That case turns into Cancel, so a caller never sees OK without a ledger.
			return mSelectedLedger == null ? DialogResult.Cancel : result;
		}

		/// <summary>The ledger chosen by the last OK, or null.</summary>
		public NominalLedger GetSelectedLedger()
		{
			return mSelectedLedger;
		}

		private void InitializeComponent()
		{
			this.LedgerListBox = new System.Windows.Forms.ListBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.LedgerListBox.Location = new System.Drawing.Point(8, 8);
			this.LedgerListBox.Name = "LedgerListBox";
			this.LedgerListBox.Size = new System.Drawing.Size(250, 200);
			this.LedgerListBox.TabIndex = 0;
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
			this.Controls.Add(this.LedgerListBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TVSelectLedgerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select nominal ledger";
			this.ResumeLayout(false);
		}
	}
}
