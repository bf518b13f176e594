using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nomledger
{
	/// <summary>
	/// The posting-lines grid: account, description, debit, credit and tax code per line. A new line is
	/// typed into the last (empty) row; <see cref="NominalLedgerSplitState"/> fills and reads it.
	/// </summary>
	public class TVNominalLedgerSplitPanel : UserControl
	{
		public const int COL_ACCOUNT = 0;
		public const int COL_DESCRIPTION = 1;
		public const int COL_DEBIT = 2;
		public const int COL_CREDIT = 3;
		public const int COL_TAXCODE = 4;

		public DataGridView Grid;
		public DataGridViewComboBoxColumn AccountColumn;
		public DataGridViewTextBoxColumn DescriptionColumn;
		public DataGridViewTextBoxColumn DebitColumn;
		public DataGridViewTextBoxColumn CreditColumn;
		public DataGridViewComboBoxColumn TaxCodeColumn;

		public TVNominalLedgerSplitPanel()
		{
			Grid = new DataGridView();
			AccountColumn = new DataGridViewComboBoxColumn();
			DescriptionColumn = new DataGridViewTextBoxColumn();
			DebitColumn = new DataGridViewTextBoxColumn();
			CreditColumn = new DataGridViewTextBoxColumn();
			TaxCodeColumn = new DataGridViewComboBoxColumn();
			AccountColumn.HeaderText = "Account";
			AccountColumn.Width = 160;
			AccountColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			DescriptionColumn.HeaderText = "Description";
			DescriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			DebitColumn.HeaderText = "Debit";
			DebitColumn.Width = 100;
			DebitColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			CreditColumn.HeaderText = "Credit";
			CreditColumn.Width = 100;
			CreditColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			TaxCodeColumn.HeaderText = "Tax Code";
			TaxCodeColumn.Width = 100;
			TaxCodeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			Grid.Columns.AddRange(new DataGridViewColumn[] { AccountColumn, DescriptionColumn, DebitColumn, CreditColumn, TaxCodeColumn });
			Grid.Dock = DockStyle.Fill;
			Grid.AllowUserToAddRows = true;
			Grid.AllowUserToDeleteRows = true;
			Grid.RowHeadersWidth = 24;
			Grid.BackgroundColor = SystemColors.Control;
			Grid.DataError += GridDataError;
			Controls.Add(Grid);
		}

		/// <summary>A value that its combo doesn't offer (an account of another ledger) is shown as it is, not as an error box.</summary>
		private void GridDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}
	}
}
