/*
 * Lets the user pick a customer or supplier from the filter's company. ShowForm loads the accounts
 * for the wanted side and leaves out those passed to SetAccountsToIgnore. Unless mustShow is set,
 * it takes an account whose code equals the typed code without showing the dialog; otherwise it
 * shows a grid that is refiltered as the search text changes. GetSelectedAccount returns what the
 * last call chose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;

namespace VPersonalAccountDialogs
{
	/// <summary>
	/// Lets the user pick a customer or supplier of the filter's company. A typed code that names exactly one
	/// account is taken without showing the dialog unless it must be shown; otherwise the accounts whose code
	/// or short address starts with the typed text are listed.
	/// </summary>
	public class TVSelectPersonalAccountForm : VarCom10.TVForm
	{
		public System.Windows.Forms.TextBox SearchEdit;
		public System.Windows.Forms.DataGridView AccountGrid;
		public System.Windows.Forms.Button OKButton;
		public System.Windows.Forms.Button CancelDialogButton;
		/// <summary>
		/// All accounts loaded by the last ShowForm; mShown holds the grid rows in grid order, so a
		/// row index maps back to an account.
		/// </summary>
		private List<PersonalAccountShort> mAccounts = new List<PersonalAccountShort>();
		private List<PersonalAccountShort> mShown = new List<PersonalAccountShort>();
		private List<PersonalAccountShort> mAccountsToIgnore = new List<PersonalAccountShort>();
		private PersonalAccountShort mSelectedAccount;

		public TVSelectPersonalAccountForm()
		{
			InitializeComponent();
		}

		public TVSelectPersonalAccountForm(VarCom10.VDocumentController controller)
			: this()
		{
		}

		/// <summary>Accounts left out of the list (e.g. those already chosen).</summary>
		public void SetAccountsToIgnore(List<PersonalAccountShort> accounts)
		{
			// Kept in a list of its own, so later changes to the caller's list don't alter it;
			// null ignores nothing.
			mAccountsToIgnore = accounts == null ? new List<PersonalAccountShort>() : new List<PersonalAccountShort>(accounts);
		}

		/// <summary>The account chosen by the last OK, or null.</summary>
		public PersonalAccountShort GetSelectedAccount()
		{
			return mSelectedAccount;
		}

		public DialogResult ShowForm(PersonalAccountFilter filter, bool withOneOff, bool mustShow)
		{
			return ShowForm(filter, withOneOff, mustShow, false);
		}

		/// <summary>Picks an account of the filter's company and side (all: customers and suppliers).</summary>
		public DialogResult ShowForm(PersonalAccountFilter filter, bool withOneOff, bool mustShow, bool all)
		{
			mSelectedAccount = null;
			CompanyShort company = filter.GetCompany();
			// Passing all loads customers and suppliers whatever the filter asks for. Ignored
			// accounts are matched by store oid, not by reference.
			mAccounts = PersonalAccountShort.GetPersonalAccounts(company == null ? new ObjectID("") : new ObjectID(company.ObjectID),
				all || filter.WantsCustomers(), all || filter.WantsSuppliers())
				.Where(a => !mAccountsToIgnore.Any(i => i.GetStoreOid() == a.GetStoreOid())).ToList();
			string text = ((string)filter.GetCode()).Trim();
			// Case-insensitive equality on the whole trimmed code; the first match wins.
			PersonalAccountShort exact = mAccounts.FirstOrDefault(a => string.Equals(a.GetCode(), text, StringComparison.OrdinalIgnoreCase));
			if (!mustShow && exact != null)
			{
				mSelectedAccount = exact;
				return DialogResult.OK;
			}
			SearchEdit.Text = text;
			FillGrid();
			DialogResult result = ShowDialog();
			if (result == DialogResult.OK)
			{
				// OK with no current row is turned into Cancel, so OK always comes with an
				// account.
				if (AccountGrid.CurrentRow != null && AccountGrid.CurrentRow.Index < mShown.Count)
					mSelectedAccount = mShown[AccountGrid.CurrentRow.Index];
				else
					result = DialogResult.Cancel;
			}
			return result;
		}

		private void FillGrid()
		{
			string text = SearchEdit.Text.Trim();
			// Case-insensitive prefix match on code or short address; an empty text keeps every
			// account.
			mShown = mAccounts.Where(a => ((string)a.GetCode()).StartsWith(text, StringComparison.OrdinalIgnoreCase)
				|| ((string)a.GetShortAddress()).StartsWith(text, StringComparison.OrdinalIgnoreCase)).ToList();
			// When nothing matches, every account is listed rather than an empty grid. For
			// example, typing "zz" with no match still shows all of them.
			if (mShown.Count == 0)
				mShown = new List<PersonalAccountShort>(mAccounts);
			AccountGrid.Rows.Clear();
			foreach (PersonalAccountShort account in mShown)
				AccountGrid.Rows.Add((string)account.GetCode(), (string)account.GetShortAddress(), account.IsCustomer() ? "Customer" : "Supplier");
		}

		private void SearchEditTextChanged(object sender, EventArgs e)
		{
			FillGrid();
		}

		private void AccountGridDoubleClick(object sender, EventArgs e)
		{
			// A double-click closes the dialog with OK and takes the current row.
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.SearchEdit = new System.Windows.Forms.TextBox();
			this.AccountGrid = new System.Windows.Forms.DataGridView();
			this.OKButton = new System.Windows.Forms.Button();
			this.CancelDialogButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).BeginInit();
			this.SuspendLayout();
			this.SearchEdit.Location = new System.Drawing.Point(8, 8);
			this.SearchEdit.Name = "SearchEdit";
			this.SearchEdit.Size = new System.Drawing.Size(200, 21);
			this.SearchEdit.TabIndex = 0;
			this.SearchEdit.TextChanged += new System.EventHandler(this.SearchEditTextChanged);
			this.AccountGrid.AllowUserToAddRows = false;
			this.AccountGrid.AllowUserToDeleteRows = false;
			this.AccountGrid.ColumnCount = 3;
			this.AccountGrid.Columns[0].HeaderText = "Code";
			this.AccountGrid.Columns[0].Width = 80;
			this.AccountGrid.Columns[1].HeaderText = "Short address";
			this.AccountGrid.Columns[1].Width = 220;
			this.AccountGrid.Columns[2].HeaderText = "Type";
			this.AccountGrid.Columns[2].Width = 80;
			this.AccountGrid.Location = new System.Drawing.Point(8, 36);
			this.AccountGrid.Name = "AccountGrid";
			this.AccountGrid.ReadOnly = true;
			this.AccountGrid.RowHeadersVisible = false;
			this.AccountGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.AccountGrid.Size = new System.Drawing.Size(400, 250);
			this.AccountGrid.TabIndex = 1;
			this.AccountGrid.DoubleClick += new System.EventHandler(this.AccountGridDoubleClick);
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(252, 294);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.CancelDialogButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelDialogButton.Location = new System.Drawing.Point(333, 294);
			this.CancelDialogButton.Name = "CancelDialogButton";
			this.CancelDialogButton.Size = new System.Drawing.Size(75, 25);
			this.CancelDialogButton.TabIndex = 3;
			this.CancelDialogButton.Text = "Cancel";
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
			this.Name = "TVSelectPersonalAccountForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select personal account";
			((System.ComponentModel.ISupportInitialize)(this.AccountGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
