using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerStringLists;
using NomledgerWrapper;
using VarCom10;

namespace Nomledger
{
	/// <summary>
	/// Edits the lines of a posting or preset in a <see cref="TVNominalLedgerSplitPanel"/>: offers the accounts of
	/// the company's ledger and the valid tax codes, sums debit and credit, and checks the lines before a save
	/// (every line needs a known account and one number per side; a nominal-ledger preset must balance; the
	/// percentages of a percentage preset must make 100% on each side they use). Listeners hear of every change.
	/// </summary>
	public partial class NominalLedgerSplitState : VState
	{
		/// <summary>A change that alters the sums (the listeners recount).</summary>
		public const int UPDATE_ALL = 0;

		public static string STATE_ID = "NominalLedgerSplitState";

		private TVNominalLedgerSplitPanel mFrame;
		private VAccountingStateHelper mStateHelper;
		private bool mEnableDialogs;
		private List<DataChangedListenerInterface<int>> mListeners = new List<DataChangedListenerInterface<int>>();
		private List<NominalLedgerItemShort> mAccounts = new List<NominalLedgerItemShort>();
		private ValidTaxCodeWithAccountStringList mTaxCodes;
		private List<NominalEntryPreset> mEntryPresets = new List<NominalEntryPreset>();
		private VCurrency mCurrency;
		private bool mWithTax;
		private bool mDiscountable;
		private bool mDefaultGross;
		private bool mFirstGross;
		private bool mEditingPreset;
		private bool mIsNLPreset = true;
		private bool mPercentage;
		private bool mFilling;
		private PostDescriptionAreaEnum mPostDescriptionArea;

		public NominalLedgerSplitState(TVNominalLedgerSplitPanel frame, VDocumentController controller, VAccountingStateHelper stateHelper, bool enableDialogs)
			: base(controller)
		{
			mFrame = frame;
			mStateHelper = stateHelper;
			mEnableDialogs = enableDialogs;
			mFrame.Grid.CellValueChanged += GridCellValueChanged;
			mFrame.Grid.RowsRemoved += GridRowsRemoved;
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		public PostDescriptionAreaEnum PostDescriptionArea
		{
			get { return mPostDescriptionArea; }
			set { mPostDescriptionArea = value; }
		}

		public void AddDataChangedListener(DataChangedListenerInterface<int> listener)
		{
			mListeners.Add(listener);
		}

		public void RemoveDataChangedListener(DataChangedListenerInterface<int> listener)
		{
			mListeners.Remove(listener);
		}

		private void NotifyListeners(int updateKind)
		{
			if (mFilling)
				return;
			foreach (DataChangedListenerInterface<int> listener in mListeners.ToList())
				listener.DataChanged(updateKind);
		}

		private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			NotifyListeners(UPDATE_ALL);
		}

		/// <summary>
		/// A line deleted with the Del key (Mono raises no UserDeletedRow for it) leaves the sums. The grid also
		/// removes its new row, the last one, on its own: that changes no line.
		/// </summary>
		private void GridRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			if (e.RowIndex < mFrame.Grid.Rows.Count)
				NotifyListeners(UPDATE_ALL);
		}

		public void SetWithTax(bool withTax)
		{
			mWithTax = withTax;
		}

		public void SetDiscountable(bool discountable)
		{
			mDiscountable = discountable;
		}

		public void SetDefaultGross(bool defaultGross)
		{
			mDefaultGross = defaultGross;
		}

		public void SetFirstGross(bool firstGross)
		{
			mFirstGross = firstGross;
		}

		public void SetEditingPreset(bool editingPreset)
		{
			mEditingPreset = editingPreset;
		}

		/// <summary>Nominal-ledger lines must balance; the lines of other presets are one side of a posting.</summary>
		public void SetIsNLPreset(bool isNLPreset)
		{
			mIsNLPreset = isNLPreset;
		}

		/// <summary>Switches the debit and credit columns between amounts and percentages.</summary>
		public void SetPercentage(bool percentage)
		{
			mPercentage = percentage;
			mFrame.DebitColumn.HeaderText = percentage ? "Debit %" : "Debit";
			mFrame.CreditColumn.HeaderText = percentage ? "Credit %" : "Credit";
		}

		public void SetIsEditable(bool editable)
		{
			mFrame.Grid.ReadOnly = !editable;
			mFrame.Grid.AllowUserToAddRows = editable;
			mFrame.Grid.AllowUserToDeleteRows = editable;
		}

		public void SetCurrency(VCurrency currency)
		{
			mCurrency = currency == null ? null : new VCurrency(currency);
		}

		/// <summary>The currency of the lines: the one set, else the company's base currency (null if unknown).</summary>
		public VCurrency GetCurrency()
		{
			if (mCurrency != null)
				return mCurrency;
			try
			{
				return mStateHelper.GetBaseCurrency();
			}
			catch (VException)
			{
				return null;
			}
		}

		/// <summary>Offers the accounts of the ledger of the helper's company (none while it has no finance setup).</summary>
		public override void CompanySelectionChanged(int index)
		{
			try
			{
				mAccounts = NominalLedgerItemShort.GetNominalAccounts(mStateHelper.GetFinanceSetup().GetLedger().GetObjectID(), ProfitEnum.EVERYONE);
			}
			catch (VException)
			{
				mAccounts = new List<NominalLedgerItemShort>();
			}
			mFrame.AccountColumn.Items.Clear();
			foreach (NominalLedgerItemShort account in mAccounts)
				mFrame.AccountColumn.Items.Add(AccountText(account));
		}

		/// <summary>A refresh notice: the accounts are read again for the helper's company.</summary>
		public void CompanySelectionChanged(FrameworkStringLists.NotificationCodeEnum notification)
		{
			((VState)this).CompanySelectionChanged(0);
		}

		private static string AccountText(NominalLedgerItemShort account)
		{
			return account.GetCode() + " " + account.GetDescription();
		}

		/// <summary>Offers these tax codes on the lines (none for null); a line's code the list lacks is cleared.</summary>
		public void SetValidTaxCodeWithAccountStringList(ValidTaxCodeWithAccountStringList taxCodes)
		{
			mTaxCodes = taxCodes;
			List<string> keys = taxCodes == null ? new List<string>() : taxCodes.ToList();
			mFrame.TaxCodeColumn.Items.Clear();
			mFrame.TaxCodeColumn.Items.Add("");
			foreach (string key in keys)
				mFrame.TaxCodeColumn.Items.Add(key);
			mFrame.TaxCodeColumn.Visible = keys.Count > 0;
			foreach (DataGridViewRow row in mFrame.Grid.Rows)
			{
				string key = row.IsNewRow ? "" : Convert.ToString(row.Cells[TVNominalLedgerSplitPanel.COL_TAXCODE].Value);
				if (key.Length > 0 && !keys.Contains(key))
					row.Cells[TVNominalLedgerSplitPanel.COL_TAXCODE].Value = "";
			}
		}

		/// <summary>Shows the preset lines in the grid.</summary>
		public void SetEntryPresets(List<NominalEntryPreset> entries)
		{
			mFilling = true;
			try
			{
				mFrame.Grid.Rows.Clear();
				foreach (NominalEntryPreset entry in entries)
				{
					NominalLedgerItemShort account = entry.GetAccount();
					TaxCode taxCode = TaxCode.GetTaxCode(entry.GetOidTaxCode());
					mFrame.Grid.Rows.Add(account == null ? "" : AccountText(account), (string)entry.GetDescription(),
						FormatNumber(entry.GetDebit()), FormatNumber(entry.GetCredit()), taxCode == null ? "" : (string)taxCode.GetCode());
				}
				mEntryPresets = entries.Select(e => new NominalEntryPreset(e)).ToList();
			}
			finally
			{
				mFilling = false;
			}
		}

		/// <summary>The preset lines as last read by <see cref="RetrieveData"/>.</summary>
		public List<NominalEntryPreset> GetEntryPresets()
		{
			return mEntryPresets;
		}

		/// <summary>Reads the grid's lines (empty rows are left out).</summary>
		public override void RetrieveData()
		{
			mFrame.Grid.EndEdit();
			mEntryPresets = ReadLines().Select(l => l.mEntry).ToList();
		}

		public override void CheckValues()
		{
			mFrame.Grid.EndEdit();
			foreach (Line line in ReadLines())
			{
				if (line.mEntry.GetOidAccount().IsEmpty())
					throw new VException("NominalLedgerSplit", line.mAccountText.Length == 0 ? "Line " + line.mNumber + " has no account."
						: "Line " + line.mNumber + ": the account '" + line.mAccountText + "' doesn't exist.", 1);
				if (line.mBadNumber != null)
					throw new VException("NominalLedgerSplit", "Line " + line.mNumber + ": '" + line.mBadNumber + "' is not a number.", 2);
				if (!line.mEntry.GetDebit().IsZero() && !line.mEntry.GetCredit().IsZero())
					throw new VException("NominalLedgerSplit", "Line " + line.mNumber + " has both a debit and a credit.", 3);
			}
			decimal debit = Sum(true);
			decimal credit = Sum(false);
			if (mPercentage && ((debit != 0m && debit != 100m) || (credit != 0m && credit != 100m) || debit + credit == 0m))
				throw new VException("NominalLedgerSplit", "The percentages of each side must add up to 100%.", 4);
			if (mIsNLPreset && debit != credit)
				throw new VException("NominalLedgerSplit", "The lines are out of balance by " + FormatNumber(new VFixed(debit - credit)) + ".", 5);
		}

		public void GetDebitSum(ref VFixed sum)
		{
			sum = new VFixed(Sum(true));
		}

		public void GetCreditSum(ref VFixed sum)
		{
			sum = new VFixed(Sum(false));
		}

		/// <summary>Debit sum minus credit sum.</summary>
		public void GetOutOfBalance(ref VFixed sum)
		{
			sum = new VFixed(Sum(true) - Sum(false));
		}

		private decimal Sum(bool debit)
		{
			return ReadLines().Sum(l => (decimal)(debit ? l.mEntry.GetDebit() : l.mEntry.GetCredit())) + TaxSum(debit);
		}

		private string FormatNumber(VFixed value)
		{
			return value.IsZero() ? "" : ((decimal)value).ToString("N2", CultureInfo.CurrentCulture);
		}

		/// <summary>A grid row read into a preset line.</summary>
		private class Line
		{
			public int mNumber;
			public string mAccountText;
			public string mBadNumber;
			public NominalEntryPreset mEntry = new NominalEntryPreset();
		}

		private List<Line> ReadLines()
		{
			List<Line> lines = new List<Line>();
			foreach (DataGridViewRow row in mFrame.Grid.Rows)
			{
				if (row.IsNewRow)
					continue;
				Line line = new Line();
				line.mNumber = row.Index + 1;
				line.mAccountText = Text(row, TVNominalLedgerSplitPanel.COL_ACCOUNT);
				string description = Text(row, TVNominalLedgerSplitPanel.COL_DESCRIPTION);
				string debit = Text(row, TVNominalLedgerSplitPanel.COL_DEBIT);
				string credit = Text(row, TVNominalLedgerSplitPanel.COL_CREDIT);
				string taxKey = Text(row, TVNominalLedgerSplitPanel.COL_TAXCODE);
				if (line.mAccountText.Length == 0 && description.Length == 0 && debit.Length == 0 && credit.Length == 0)
					continue;
				NominalLedgerItemShort account = mAccounts.FirstOrDefault(a => AccountText(a) == line.mAccountText
					|| string.Equals(a.GetCode(), line.mAccountText, StringComparison.OrdinalIgnoreCase));
				if (account != null)
					line.mEntry.SetOidAccount(account.GetObjectID());
				line.mEntry.SetDescription(description);
				line.mEntry.SetDebit(ParseNumber(debit, line));
				line.mEntry.SetCredit(ParseNumber(credit, line));
				TaxCodeWithAccount taxCode = mTaxCodes == null ? null : mTaxCodes.GetObject(taxKey);
				if (taxCode != null)
					line.mEntry.SetOidTaxCode(taxCode.GetTaxCode().GetObjectID());
				lines.Add(line);
			}
			return lines;
		}

		private static string Text(DataGridViewRow row, int column)
		{
			return Convert.ToString(row.Cells[column].Value, CultureInfo.CurrentCulture).Trim();
		}

		private static VFixed ParseNumber(string text, Line line)
		{
			decimal value;
			if (text.Length == 0)
				return new VFixed();
			if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
				return new VFixed(value);
			line.mBadNumber = text;
			return new VFixed();
		}

		public override void UpdateActions()
		{
		}
	}
}
