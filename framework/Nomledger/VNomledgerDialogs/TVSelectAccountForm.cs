using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;

namespace VNomledgerDialogs
{
	/// <summary>
	/// Lets the user pick one nominal account (or several) of a ledger. A typed code that names exactly one
	/// listed account is taken without showing the dialog unless it must be shown; otherwise the accounts
	/// whose code starts with the typed text are listed.
	/// </summary>
	public class TVSelectAccountForm : VarCom10.TVForm
	{
		public System.Windows.Forms.TextBox SearchEdit;
		public System.Windows.Forms.DataGridView AccountGrid;
		public System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Button CancelDialogButton;
		private System.ComponentModel.Container components = null;
		private List<NominalLedgerItemShort> mAccounts = new List<NominalLedgerItemShort>();
		private List<NominalLedgerItemShort> mShown = new List<NominalLedgerItemShort>();
		private List<NominalLedgerItemShort> mSelectedAccounts = new List<NominalLedgerItemShort>();
		private List<NominalLedgerItemShort> mAccountsToIgnore = new List<NominalLedgerItemShort>();
		private bool mEnterLikeTab;

		public TVSelectAccountForm()
		{
			bool __DisposeControl = true;
			try {
				InitializeComponent();
				__DisposeControl = false;
			}
			finally {
				if (__DisposeControl)
					base.Dispose(true);
			}
		}

		/// <summary>Whether Enter moves on like Tab in the list.</summary>
		public void SetEnterLikeTab(bool enterLikeTab)
		{
			mEnterLikeTab = enterLikeTab;
		}

		/// <summary>Accounts left out of the list (e.g. those already chosen).</summary>
		public void SetAccountsToIgnore(List<NominalLedgerItemShort> accounts)
		{
			mAccountsToIgnore = accounts == null ? new List<NominalLedgerItemShort>() : new List<NominalLedgerItemShort>(accounts);
		}

		/// <summary>The account chosen by the last OK, or null.</summary>
		public NominalLedgerItemShort GetSelectedAccount()
		{
			return mSelectedAccounts.Count == 0 ? null : mSelectedAccounts[0];
		}

		/// <summary>The accounts chosen by the last OK.</summary>
		public List<NominalLedgerItemShort> GetSelectedAccounts()
		{
			return mSelectedAccounts;
		}

		/// <summary>Picks one of the ledger's accounts of that kind (profit and loss, balance sheet or every one).</summary>
		public DialogResult ShowAccounts(string code, NominalLedger ledger, ProfitEnum profit, bool mustShow)
		{
			return Show(code, NominalLedgerItemShort.GetNominalAccounts(ledger.GetObjectID(), profit), false, mustShow);
		}

		/// <summary>Picks one of the ledger's accounts, or several with multiSelect.</summary>
		public DialogResult ShowAccounts(string code, NominalLedger ledger, bool multiSelect, bool mustShow)
		{
			return Show(code, NominalLedgerItemShort.GetNominalAccounts(ledger.GetObjectID(), ProfitEnum.EVERYONE), multiSelect, mustShow);
		}

		/// <summary>Picks one or several of the ledger's accounts of both account classes (ALL passes every account).</summary>
		public DialogResult ShowAccounts(string code, AssetEnum accountClass, AssetEnum assetKind, NominalLedger ledger, bool multiSelect, bool mustShow)
		{
			return Show(code, NominalLedgerItemShort.GetNominalAccounts(ledger.GetObjectID(), ProfitEnum.EVERYONE)
				.Where(a => IsOfClass(a, accountClass) && IsOfClass(a, assetKind)).ToList(), multiSelect, mustShow);
		}

		/// <summary>Picks one or several of the ledger's accounts of an account class.</summary>
		public DialogResult ShowAccounts(string code, NominalLedger ledger, AssetEnum accountClass, bool multiSelect, bool mustShow)
		{
			return ShowAccounts(code, accountClass, AssetEnum.ALL, ledger, multiSelect, mustShow);
		}

		/// <summary>Picks one or several of the ledger's balance sheet accounts.</summary>
		public DialogResult ShowBalanceSheetAccounts(string code, NominalLedger ledger, bool multiSelect, bool mustShow)
		{
			return ShowAccounts(code, AssetEnum.BALANCE_SHEET, AssetEnum.ALL, ledger, multiSelect, mustShow);
		}

		private static bool IsOfClass(NominalLedgerItemShort account, AssetEnum accountClass)
		{
			return accountClass == AssetEnum.ALL || account.IsProfit() == (accountClass == AssetEnum.PROFIT_AND_LOSS);
		}

		/// <summary>
		/// Lists the accounts whose code starts with the typed code; a code naming exactly one of them is
		/// taken without showing the dialog unless mustShow.
		/// </summary>
		private DialogResult Show(string code, List<NominalLedgerItemShort> accounts, bool multiSelect, bool mustShow)
		{
			string text = code == null ? "" : code.Trim();
			mSelectedAccounts = new List<NominalLedgerItemShort>();
			mAccounts = accounts.Where(a => !mAccountsToIgnore.Any(i => i.GetStoreOid() == a.GetStoreOid())).ToList();
			NominalLedgerItemShort exact = mAccounts.FirstOrDefault(a => string.Equals(a.GetCode(), text, StringComparison.OrdinalIgnoreCase));
			if (!mustShow && exact != null) {
				mSelectedAccounts.Add(exact);
				return DialogResult.OK;
			}
			AccountGrid.MultiSelect = multiSelect;
			SearchEdit.Text = text;
			FillGrid();
			DialogResult result = ShowDialog();
			if (result == DialogResult.OK) {
				foreach (DataGridViewRow row in AccountGrid.SelectedRows)
					mSelectedAccounts.Add(mShown[row.Index]);
				if (mSelectedAccounts.Count == 0)
					result = DialogResult.Cancel;
			}
			return result;
		}

		private void FillGrid()
		{
			string text = SearchEdit.Text.Trim();
			mShown = mAccounts.Where(a => ((string)a.GetCode()).StartsWith(text, StringComparison.OrdinalIgnoreCase)).ToList();
			if (mShown.Count == 0)
				mShown = new List<NominalLedgerItemShort>(mAccounts);
			AccountGrid.Rows.Clear();
			foreach (NominalLedgerItemShort account in mShown)
				AccountGrid.Rows.Add((string)account.GetCode(), (string)account.GetDescription());
		}

		private void SearchEditTextChanged(object sender, EventArgs e)
		{
			FillGrid();
		}

		private void AccountGridDoubleClick(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void AccountGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && !mEnterLikeTab) {
				e.Handled = true;
				DialogResult = DialogResult.OK;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SearchEdit = new System.Windows.Forms.TextBox();
			this.AccountGrid = new System.Windows.Forms.DataGridView();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).BeginInit();
			this.SuspendLayout();
			//
			// SearchEdit
			//
			this.SearchEdit.Location = new System.Drawing.Point(8, 8);
			this.SearchEdit.Name = "SearchEdit";
			this.SearchEdit.Size = new System.Drawing.Size(200, 21);
			this.SearchEdit.TabIndex = 0;
			this.SearchEdit.TextChanged += new System.EventHandler(this.SearchEditTextChanged);
			//
			// AccountGrid
			//
			this.AccountGrid.AllowUserToAddRows = false;
			this.AccountGrid.AllowUserToDeleteRows = false;
			this.AccountGrid.ColumnCount = 2;
			this.AccountGrid.Columns[0].HeaderText = "Account";
			this.AccountGrid.Columns[0].Width = 100;
			this.AccountGrid.Columns[1].HeaderText = "Description";
			this.AccountGrid.Columns[1].Width = 250;
			this.AccountGrid.Location = new System.Drawing.Point(8, 36);
			this.AccountGrid.Name = "AccountGrid";
			this.AccountGrid.ReadOnly = true;
			this.AccountGrid.RowHeadersVisible = false;
			this.AccountGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.AccountGrid.Size = new System.Drawing.Size(400, 250);
			this.AccountGrid.TabIndex = 1;
			this.AccountGrid.DoubleClick += new System.EventHandler(this.AccountGridDoubleClick);
			this.AccountGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AccountGridKeyDown);
			//
			// OKButton
			//
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(252, 294);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			//
			// CancelDialogButton
			//
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(333, 294);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 3;
			this.CancelDialogButton.Text = "Cancel";
			//
			// TVSelectAccountForm
			//
			this.AcceptButton = this.OKButton;
			base.CancelButton = this.CancelDialogButton;
			this.ClientSize = new System.Drawing.Size(416, 328);
			this.Controls.Add(this.SearchEdit);
			this.Controls.Add(this.AccountGrid);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.CancelDialogButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TVSelectAccountForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select account";
			((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
