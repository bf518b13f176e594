using System;
using System.Globalization;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;

namespace Nomledger
{
	/// <summary>
	/// The first line of the split as a caller fixes it (a write-off's line on the personal account's control
	/// account: its account and amount, and which of its cells the user may still change), and the tax code a
	/// new line is offered.
	/// </summary>
	public partial class NominalLedgerSplitState
	{
		private TaxCode mPreferredTaxCode;
		/// <summary>What SetFirst* put into the first line (null: nothing), kept when the lines are set again.</summary>
		private string[] mFirstLine;
		private bool mFirstGrossEditable = true;
		private bool mFirstTaxEditable = true;

		/// <summary>The first row of the grid (added when the grid is empty).</summary>
		private DataGridViewRow FirstRow()
		{
			if (mFrame.Grid.Rows.Count == 0 || mFrame.Grid.Rows[0].IsNewRow)
				mFrame.Grid.Rows.Insert(0, "", "", "", "", "");
			return mFrame.Grid.Rows[0];
		}

		private void SetFirstCell(int column, string text)
		{
			mFilling = true;
			try
			{
				FirstRow().Cells[column].Value = text;
				if (mFirstLine == null)
					mFirstLine = new string[TVNominalLedgerSplitPanel.COL_TAXCODE + 1];
				mFirstLine[column] = text;
			}
			finally
			{
				mFilling = false;
			}
			NotifyListeners(UPDATE_ALL);
		}

		public void SetFirstAccount(NominalLedgerItemShort account)
		{
			SetFirstCell(TVNominalLedgerSplitPanel.COL_ACCOUNT, account == null ? "" : AccountText(account));
		}

		/// <summary>The first line's debit (its credit is cleared).</summary>
		public void SetFirstDebit(VFixed amount)
		{
			SetFirstCell(TVNominalLedgerSplitPanel.COL_CREDIT, "");
			SetFirstCell(TVNominalLedgerSplitPanel.COL_DEBIT, amount == null ? "" : FormatNumber(amount.abs()));
		}

		/// <summary>The first line's credit (its debit is cleared).</summary>
		public void SetFirstCredit(VFixed amount)
		{
			SetFirstCell(TVNominalLedgerSplitPanel.COL_DEBIT, "");
			SetFirstCell(TVNominalLedgerSplitPanel.COL_CREDIT, amount == null ? "" : FormatNumber(amount.abs()));
		}

		public void SetIsFirstAccountEditable(bool editable)
		{
			FirstRow().Cells[TVNominalLedgerSplitPanel.COL_ACCOUNT].ReadOnly = !editable;
		}

		public void SetIsFirstDebitEditable(bool editable)
		{
			FirstRow().Cells[TVNominalLedgerSplitPanel.COL_DEBIT].ReadOnly = !editable;
		}

		public void SetIsFirstCreditEditable(bool editable)
		{
			FirstRow().Cells[TVNominalLedgerSplitPanel.COL_CREDIT].ReadOnly = !editable;
		}

		/// <summary>Whether the first line's amount may be entered gross (tax included).</summary>
		public void SetIsFirstGrossEditable(bool editable)
		{
			mFirstGrossEditable = editable;
		}

		public void SetIsFirstTaxEditable(bool editable)
		{
			mFirstTaxEditable = editable;
			FirstRow().Cells[TVNominalLedgerSplitPanel.COL_TAXCODE].ReadOnly = !editable;
		}

		/// <summary>The tax code a line without one is offered (null or a new code: none).</summary>
		public void SetPreferredTaxCode(TaxCode taxCode)
		{
			mPreferredTaxCode = taxCode == null || taxCode.GetObjectID().IsEmpty() ? null : taxCode;
		}

		public TaxCode GetPreferredTaxCode()
		{
			return mPreferredTaxCode;
		}

		/// <summary>Set lines without a first line of their own (a new write-off's none) keep the one fixed by
		/// SetFirst*.</summary>
		private void KeepFirstLine()
		{
			if (mFirstLine == null || (mFrame.Grid.Rows.Count > 0 && !mFrame.Grid.Rows[0].IsNewRow))
				return;
			for (int column = 0; column < mFirstLine.Length; column++)
			{
				if (mFirstLine[column] != null)
					SetFirstCell(column, mFirstLine[column]);
			}
		}

		/// <summary>The amounts changed their rate: the listeners reckon the sums again.</summary>
		public void UpdateBaseAmounts()
		{
			NotifyListeners(UPDATE_ALL);
		}
	}
}
