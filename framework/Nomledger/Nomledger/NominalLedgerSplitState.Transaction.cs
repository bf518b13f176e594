using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerComponents;
using NomledgerWrapper;

namespace Nomledger
{
	/// <summary>
	/// The split grid as the lines of a posting (TransactionType.TRANSACTION): a line with a tax code brings a
	/// tax line (its tax account, the line's amount times the rate) that counts in the sums.
	/// </summary>
	public partial class NominalLedgerSplitState
	{
		/// <summary>What the grid holds: the lines of a posting, or of a nominal-ledger preset.</summary>
		public enum TransactionType
		{
			TRANSACTION,
			NL
		}

		private TransactionType mTransactionType = TransactionType.NL;
		private VDate mTransactionDate = new VDate("");
		private FinancialYear mFinancialYear;
		private ForeignCurrencyRate mForeignCurrencyRate;
		private bool mCostingDisabled;

		/// <summary>
		/// Posting lines count their tax lines; whether they balance is the posting's rule when it is posted
		/// (an unfinished posting may be stored out of balance).
		/// </summary>
		public void SetTransactionType(TransactionType type)
		{
			mTransactionType = type;
			if (type == TransactionType.TRANSACTION)
				mIsNLPreset = false;
		}

		/// <summary>Prepares the grid for editing posting lines.</summary>
		public void InitializeFrame()
		{
			SetIsEditable(true);
		}

		/// <summary>Writes the headers of the amount columns (with the lines' currency); false leaves them as they are.</summary>
		public void ProcessGridHeader(bool process)
		{
			if (!process || mPercentage)
				return;
			VCurrency currency = GetCurrency();
			string code = currency == null ? "" : " (" + currency.Code + ")";
			mFrame.DebitColumn.HeaderText = "Debit" + code;
			mFrame.CreditColumn.HeaderText = "Credit" + code;
		}

		public void SetTransactionDate(VDate date)
		{
			mTransactionDate = new VDate(date);
		}

		public void SetFinancialYear(FinancialYear year)
		{
			mFinancialYear = year == null ? null : new FinancialYear(year);
		}

		/// <summary>The rate of a posting in a foreign currency (null: base currency).</summary>
		public void SetForeignCurrencyRate(ForeignCurrencyRate rate)
		{
			mForeignCurrencyRate = rate == null ? null : new ForeignCurrencyRate(rate);
		}

		/// <summary>A posting already posted to cost accounting keeps its lines as they are.</summary>
		public void DisableCosting(bool disable)
		{
			mCostingDisabled = disable;
			if (disable)
				SetIsEditable(false);
		}

		/// <summary>Shows the posting's lines in the grid.</summary>
		public void SetEntries(List<NominalLedgerEntry> entries)
		{
			SetEntryPresets(entries.Select(e => e.ToEntryPreset()).ToList());
			KeepFirstLine();
		}

		/// <summary>The tax lines follow from the lines' tax codes (see GetTaxEntries); the given ones are not kept.</summary>
		public void SetTaxEntries(List<NominalLedgerEntry> entries)
		{
		}

		/// <summary>The posting lines as last read by RetrieveData.</summary>
		public List<NominalLedgerEntry> GetEntries()
		{
			return GetEntryPresets().Select(e => new NominalLedgerEntry(e)).ToList();
		}

		/// <summary>The tax lines of the lines read last: one per line with a tax code, on its tax account.</summary>
		public List<NominalLedgerEntry> GetTaxEntries()
		{
			return TaxLines(GetEntryPresets());
		}

		public void ClearEntries()
		{
			SetEntryPresets(new List<NominalEntryPreset>());
		}

		public void ClearTaxEntries()
		{
		}

		/// <summary>Empties the grid and forgets the currency rate.</summary>
		public void ClearAll()
		{
			ClearEntries();
			mForeignCurrencyRate = null;
		}

		/// <summary>The debit, credit and out-of-balance sums of the lines (tax lines included), in the lines' currency.</summary>
		public SumTotals GetSumTotals()
		{
			SumTotals totals = new SumTotals();
			GetDebitSum(ref totals.mDebitSum);
			GetCreditSum(ref totals.mCreditSum);
			GetOutOfBalance(ref totals.mOutOfBalanceSum);
			totals.mCurrency = GetCurrency();
			return totals;
		}

		/// <summary>
		/// Puts the amount that balances the lines into the current line (on the credit side when the debits
		/// are higher, else on the debit side); false when the lines balance or no line is current.
		/// </summary>
		public bool BalanceCurrentLine()
		{
			System.Windows.Forms.DataGridViewRow row = mFrame.Grid.CurrentRow;
			decimal difference = Sum(true) - Sum(false);
			if (row == null || difference == 0m)
				return false;
			if (row.IsNewRow)
				row = mFrame.Grid.Rows[mFrame.Grid.Rows.Add()];
			decimal debit = (decimal)ParseNumber(Text(row, TVNominalLedgerSplitPanel.COL_DEBIT), new Line());
			decimal credit = (decimal)ParseNumber(Text(row, TVNominalLedgerSplitPanel.COL_CREDIT), new Line());
			decimal balance = debit - credit - difference;
			row.Cells[TVNominalLedgerSplitPanel.COL_DEBIT].Value = balance > 0m ? FormatNumber(new VFixed(balance)) : "";
			row.Cells[TVNominalLedgerSplitPanel.COL_CREDIT].Value = balance < 0m ? FormatNumber(new VFixed(-balance)) : "";
			return true;
		}

		private List<NominalLedgerEntry> TaxLines(List<NominalEntryPreset> lines)
		{
			List<NominalLedgerEntry> taxLines = new List<NominalLedgerEntry>();
			if (mTransactionType != TransactionType.TRANSACTION || !mWithTax)
				return taxLines;
			foreach (NominalEntryPreset line in lines)
			{
				TaxCode taxCode = line.GetOidTaxCode().IsEmpty() ? null : TaxCode.GetTaxCode(line.GetOidTaxCode());
				if (taxCode == null || taxCode.GetTaxAccount() == null)
					continue;
				decimal rate = (decimal)taxCode.GetRate() / 100m;
				NominalLedgerEntry taxLine = new NominalLedgerEntry();
				taxLine.SetOidAccount(taxCode.GetTaxAccount().GetObjectID());
				taxLine.SetDescription(line.GetDescription());
				taxLine.SetDebit(new VFixed(Math.Round((decimal)line.GetDebit() * rate, 2, MidpointRounding.AwayFromZero)));
				taxLine.SetCredit(new VFixed(Math.Round((decimal)line.GetCredit() * rate, 2, MidpointRounding.AwayFromZero)));
				taxLine.SetOidTaxCode(taxCode.GetObjectID());
				taxLines.Add(taxLine);
			}
			return taxLines;
		}

		/// <summary>The debit or credit sum of the tax lines of the grid's lines.</summary>
		private decimal TaxSum(bool debit)
		{
			if (mTransactionType != TransactionType.TRANSACTION || !mWithTax)
				return 0m;
			return TaxLines(ReadLines().Select(l => l.mEntry).ToList()).Sum(t => (decimal)(debit ? t.GetDebit() : t.GetCredit()));
		}
	}
}
