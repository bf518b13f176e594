/*
 * Drives the posting-preset view through a TestHost: each test opens
 * TVNominalTransactionPresetForm, may switch company, runs the view's actions by name, edits the
 * detail frame's controls, and then checks three things: the list state, the TransactionPreset
 * records read straight from the store, and the dialog texts collected in mMessages. The list and
 * detail states are fetched from the form's document controller by state id, so assertions see the
 * view's own state rather than a copy. Stored queries the store apart from the view, which shows
 * what a save really committed. The seed data used here is: DE01 is the starting company with
 * MIETE, GB01 holds RENT and OFFICE, and DE02 holds no presets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using Nomledger;
using NomledgerWrapper;
using Tests.Framework;
using VarCom10;
using VFrameworkComponents;
using VNominalTransactionPreset;
using Xunit;

namespace Tests.P002
{
	/// <summary>The jobs of the posting-preset view (002), run from the main window on the seed records.</summary>
	public class NominalTransactionPresetTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own host and view.
		/// </summary>
		private readonly TestHost mHost = new TestHost();
		private readonly TVNominalTransactionPresetForm mForm;
		private readonly List<string> mMessages = new List<string>();

		public NominalTransactionPresetTests()
		{
			// The responder is set before the view opens, so any dialog shown while opening is
			// already answered; every text is recorded and every question gets Yes.
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return DialogResult.Yes; };
			mForm = mHost.OpenView<TVNominalTransactionPresetForm>();
		}

		public void Dispose()
		{
			// Questions raised while the host shuts down are answered No. The responder is then
			// cleared, so the next test does not inherit this one's answers.
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			mHost.Dispose();
			TVMessageDialog.Responder = null;
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private NominalTransactionPresetListState List()
		{
			// GetState returns the state registered under that id whichever state is current. The
			// cast assumes the id belongs to the list state.
			return (NominalTransactionPresetListState)Controller().GetState(NominalTransactionPresetListState.STATE_ID);
		}

		private NominalTransactionPresetDetailState Detail()
		{
			return (NominalTransactionPresetDetailState)Controller().GetState(NominalTransactionPresetDetailState.STATE_ID);
		}

		private List<string> ListedCodes()
		{
			// The codes come back in the list's current order, so the sort and navigation tests
			// can compare order and not just membership.
			return List().GetBoList().Select(p => (string)p.GetCode()).ToList();
		}

		private static List<TransactionPreset> Stored(string companyCode)
		{
			// The filter is disposed once the query returns. The result reflects the store, not
			// what the view holds in memory.
			using (TransactionPresetFilter filter = new TransactionPresetFilter())
			{
				filter.SetCompanyShort(CompanyShort.GetCompanyShortByCode(companyCode));
				return TransactionPreset.GetTransactionPresets(filter);
			}
		}

		private void SelectCompany(string code)
		{
			// The index comes from the combo's own company list. A code that is not in the list
			// gives -1. Pump runs before any assertion so the company change has reached the list.
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == code);
			TestHost.Pump();
		}

		/// <summary>Opens the detail of the listed preset of that code.</summary>
		private TVNominalTransactionPresetDetailFrame OpenDetail(string code)
		{
			// The index is taken from the listed order, so it follows any sort applied beforehand.
			List().SetSelected(ListedCodes().IndexOf(code));
			mHost.RunAction("DetailAction");
			// Checking that the detail state is now current makes a failed open show up here and
			// not in a later assertion.
			Assert.Same(Detail(), Controller().GetCurrentState());
			return mForm.VNominalTransactionPresetDetailFrame1;
		}

		private static void SetLine(TVNominalLedgerSplitPanel panel, int row, string account, string debit, string credit)
		{
			// The last grid row is treated as the new-row placeholder, so rows are added until the
			// target row lies above it. For example, an empty grid has 1 row; for row 0, 1 - 1 = 0
			// <= 0 adds one row, and then 2 - 1 = 1 > 0 stops the loop.
			while (panel.Grid.Rows.Count - 1 <= row)
				panel.Grid.Rows.Add();
			// Cells get plain strings. An account is given as "number name" text, which a save
			// resolves to the account's oid (see CreatesPreset).
			panel.Grid.Rows[row].Cells[TVNominalLedgerSplitPanel.COL_ACCOUNT].Value = account;
			panel.Grid.Rows[row].Cells[TVNominalLedgerSplitPanel.COL_DEBIT].Value = debit;
			panel.Grid.Rows[row].Cells[TVNominalLedgerSplitPanel.COL_CREDIT].Value = credit;
		}

		[Fact]
		public void ReloadKeepsThePresetShown()
		{
			SelectCompany("GB01");
			// The list is sorted before the detail opens, so the reload runs on a sorted list.
			List().SortByColumn(1, true);
			TVNominalTransactionPresetDetailFrame frame = OpenDetail("RENT");
			mHost.RunAction("ReloadAction");
			// After the reload, the list again holds both GB01 codes, and the open detail frame
			// still shows RENT.
			Assert.Equal(new[] { "RENT", "OFFICE" }, ListedCodes());
			Assert.Equal("RENT", frame.CodeEdit.Text);
		}

		[Fact]
		public void ListsPresetsOfSelectedCompany()
		{
			Assert.Same(List(), Controller().GetCurrentState());
			// A fresh view opens on DE01.
			Assert.Equal("DE01", Controller().GetCurrentCompany().Code);
			VStateGrid grid = mForm.VNominalTransactionPresetListFrame1.Grid;
			Assert.Equal(new[] { "MIETE" }, ListedCodes());
			// Columns are read by index: column 0 holds the document type text, column 2 the
			// description, and column 3 a boolean.
			Assert.Equal("Nominal Ledger", grid.GetCellValueAsString(0, 0));
			Assert.Equal("Rent Hamburg", grid.GetCellValueAsString(2, 0));
			Assert.True(grid.GetCellValueAsBool(3, 0));
		}

		[Fact]
		public void SwitchingCompanyListsItsPresets()
		{
			SelectCompany("GB01");
			Assert.Equal(new[] { "RENT", "OFFICE" }, ListedCodes());
			Assert.Equal("Purchase Invoice", mForm.VNominalTransactionPresetListFrame1.Grid.GetCellValueAsString(0, 1));
			SelectCompany("DE02");
			// A company without presets yields an empty list and no dialog.
			Assert.Empty(ListedCodes());
		}

		[Fact]
		public void CreatesPreset()
		{
			mHost.RunAction("NewAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			TVNominalTransactionPresetDetailFrame frame = mForm.VNominalTransactionPresetDetailFrame1;
			frame.CodeEdit.Text = "OFFICE";
			frame.DescriptionEdit.Text = "Office supplies";
			// Setting SelectedIndex from an enum value relies on the combo's items being in enum
			// order. The state's exit handler is called by hand because setting the index from
			// code does not run it.
			frame.TaxTypeComboBox.SelectedIndex = (int)TransactionPresetTaxTypeEnum.Ptt_Input;
			Detail().TaxTypeComboBoxExit();
			SetLine(frame.NominalAccountSplitPanel1, 0, "4930 Office supplies", "100", "");
			// The tax code is given by its short code. It is stored as the company's tax code oid,
			// here TAX-DE-V19.
			frame.NominalAccountSplitPanel1.Grid.Rows[0].Cells[TVNominalLedgerSplitPanel.COL_TAXCODE].Value = "V19";
			SetLine(frame.NominalAccountSplitPanel1, 1, "1200 Bank", "", "100");
			mHost.RunAction("SaveAction");
			// An empty message list shows that the save passed every check without a dialog.
			Assert.Empty(mMessages);
			TransactionPreset stored = Stored("DE01").Single(p => p.GetCode() == "OFFICE");
			Assert.Equal(TransactionPresetTaxTypeEnum.Ptt_Input, stored.GetTaxType());
			// The account text "4930 Office supplies" was stored as ACC-DE-4930, and "1200 Bank"
			// as ACC-DE-1200.
			Assert.Equal(new[] { "ACC-DE-4930", "ACC-DE-1200" }, stored.GetEntries().Select(e => (string)e.GetOidAccount()));
			Assert.Equal("TAX-DE-V19", (string)stored.GetEntries()[0].GetOidTaxCode());
			Assert.Contains("OFFICE", ListedCodes());
		}

		[Fact]
		public void EditsSplitTypeDocumentTypeAndTaxWithSums()
		{
			TVNominalTransactionPresetDetailFrame frame = OpenDetail("MIETE");
			// Expected texts use ToString("N2") so the test does not depend on the machine's
			// number format.
			Assert.Equal(2400m.ToString("N2") + " EUR", frame.VTransactionSumPanel1.DebitSumLabel.Text);
			// Index 1 switches the split to percentages. The change handler is called by hand, and
			// it retitles the debit column.
			frame.AmountPercentageComboBox.SelectedIndex = 1;
			Detail().AmountPercentageComboBoxChange();
			Assert.Equal("Debit %", frame.NominalAccountSplitPanel1.DebitColumn.HeaderText);
			SetLine(frame.NominalAccountSplitPanel1, 0, "4210 Rent", "100", "");
			SetLine(frame.NominalAccountSplitPanel1, 1, "1200 Bank", "", "60");
			// A debit of 100 against a credit of 60 leaves 40 out of balance, shown with "%" in
			// place of the currency.
			Assert.Equal(40m.ToString("N2") + " %", frame.VTransactionSumPanel1.OutOfBalanceSumLabel.Text);
			frame.DocumentTypeComboBox.SelectedIndex = (int)TransactionPresetTypeEnum.Tpt_PurchaseInvoice;
			Detail().DocumentTypeComboBoxChange();
			frame.TaxTypeComboBox.SelectedIndex = (int)TransactionPresetTaxTypeEnum.Ptt_Input;
			Detail().TaxTypeComboBoxExit();
			// The tax code choices depend on the tax type: input and output types list different
			// codes, and each list starts with a blank entry.
			Assert.Equal(new object[] { "", "EU-IN", "V19", "V7" }, frame.NominalAccountSplitPanel1.TaxCodeColumn.Items.Cast<object>());
			frame.TaxTypeComboBox.SelectedIndex = (int)TransactionPresetTaxTypeEnum.Ptt_Output;
			Detail().TaxTypeComboBoxExit();
			Assert.Equal(new object[] { "", "EU-OUT", "EX-OUT", "U19", "U7" }, frame.NominalAccountSplitPanel1.TaxCodeColumn.Items.Cast<object>());
			SetLine(frame.NominalAccountSplitPanel1, 1, "1200 Bank", "", "");
			mHost.RunAction("SaveAction");
			TransactionPreset stored = Stored("DE01").Single();
			Assert.Equal(TransactionPresetSplitTypeEnum.Pst_Percentage, stored.GetSplitType());
			Assert.Equal(TransactionPresetTypeEnum.Tpt_PurchaseInvoice, stored.GetTransactionPresetType());
		}

		[Fact]
		public void ALineDeletedWithTheDelKeyLeavesTheSums()
		{
			TVNominalTransactionPresetDetailFrame frame = OpenDetail("MIETE");
			// Column -1 is the row header, so the click selects the whole second line before
			// Delete removes it.
			TestHost.ClickCell(frame.NominalAccountSplitPanel1.Grid, -1, 1);
			TestHost.PressKey(frame.NominalAccountSplitPanel1.Grid, Keys.Delete);
			// MIETE's only credit line is gone, so the credit sum is 0 and the whole 2400 debit is
			// out of balance.
			Assert.Equal(0m.ToString("N2") + " EUR", frame.VTransactionSumPanel1.CreditSumLabel.Text);
			Assert.Equal(2400m.ToString("N2") + " EUR", frame.VTransactionSumPanel1.OutOfBalanceSumLabel.Text);
		}

		[Fact]
		public void SaveStoresChangesAndRefusesWhatRulesForbid()
		{
			TVNominalTransactionPresetDetailFrame frame = OpenDetail("MIETE");
			frame.DescriptionEdit.Text = "Rent Hamburg office";
			mHost.RunAction("SaveAction");
			Assert.Equal("Rent Hamburg office", (string)Stored("DE01").Single().GetDescription());
			// An empty code is refused with a message containing "required".
			frame.CodeEdit.Text = "";
			mHost.RunAction("SaveAction");
			Assert.Contains("required", mMessages.Last());
			frame.CodeEdit.Text = "RENT";
			// A credit of 2000 against a debit of 2400 leaves 400 out of balance, so the save is
			// refused. The store still holds MIETE, which shows the code change to RENT was not
			// written. The view stays saveable because the refused edits are still pending.
			SetLine(frame.NominalAccountSplitPanel1, 1, "1200 Bank", "", "2000");
			mHost.RunAction("SaveAction");
			Assert.Contains("out of balance by " + 400m.ToString("N2"), mMessages.Last());
			Assert.Equal("MIETE", (string)Stored("DE01").Single().GetCode());
			Assert.True(Controller().IsSaveable());
		}

		[Fact]
		public void RefusesCodeUsedInCompany()
		{
			mHost.RunAction("NewAction");
			// The lowercase "miete" clashes with MIETE, so the code check within a company ignores
			// case.
			mForm.VNominalTransactionPresetDetailFrame1.CodeEdit.Text = "miete";
			mHost.RunAction("SaveAction");
			Assert.Contains("already used", mMessages.Last());
			Assert.Single(Stored("DE01"));
		}

		[Fact]
		public void DeletesPreset()
		{
			SelectCompany("GB01");
			List().SetSelected(ListedCodes().IndexOf("OFFICE"));
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { "RENT" }, ListedCodes());
			Assert.Equal(new[] { "RENT" }, Stored("GB01").Select(p => (string)p.GetCode()));
			// A deletion writes a protocol entry under the class name and the preset's oid.
			Assert.Equal(ProtocolActionEnum.Pa_Deleted, ProtocolEntry.GetProtocolEntries("TransactionPreset", "TP-GB01-OFFICE").Single().GetAction());
		}

		[Fact]
		public void ShowsAndStopsChangeProtocol()
		{
			TransactionPreset preset = Stored("DE01").Single();
			// There are PAGE_SIZE + 5 commits, more than one page, so the protocol list must stop
			// at PAGE_SIZE entries.
			for (int i = 0; i < ProtocolEntryListState.PAGE_SIZE + 5; i++)
			{
				preset.SetDescription("Rent " + i);
				preset.Commit();
			}
			// The reload lets the view pick up the commits made outside it before the protocol
			// opens.
			mHost.RunAction("ReloadAction");
			mForm.ProtocolAction.DoExecute();
			ProtocolEntryListState protocol = (ProtocolEntryListState)Controller().GetCurrentState();
			Assert.Equal(ProtocolEntryListState.PAGE_SIZE, protocol.GetBoList().Count);
			// Row 0 holds the first change, from the seed description to "Rent 0". The user column
			// holds the operating-system user name.
			Assert.Equal("Description: 'Rent Hamburg' -> 'Rent 0'", mForm.VProtocolPanel1.Grid.GetCellValueAsString(TVProtocolPanel.COL_CHANGES, 0));
			Assert.Equal(Environment.UserName, mForm.VProtocolPanel1.Grid.GetCellValueAsString(TVProtocolPanel.COL_USER, 0));
			// UpdateVActions runs first, so Enabled reflects the protocol state just entered.
			mForm.UpdateVActions();
			Assert.True(mForm.StopProtocolAction.Enabled);
			mForm.StopProtocolAction.DoExecute();
			TestHost.Pump();
			// After a stop and a pump, the stop action is off and no further entries have been
			// loaded.
			Assert.False(protocol.IsStopActionEnabled());
			Assert.Equal(ProtocolEntryListState.PAGE_SIZE, protocol.GetBoList().Count);
		}

		[Fact]
		public void NavigatesAndReloads()
		{
			SelectCompany("GB01");
			mHost.RunAction("LastAction");
			// Positions are zero-based, so the last of GB01's two presets is at 1.
			Assert.Equal(1, List().GetPos());
			mHost.RunAction("FirstAction");
			mHost.RunAction("DetailAction");
			Assert.Equal("RENT", mForm.VNominalTransactionPresetDetailFrame1.CodeEdit.Text);
			mHost.RunAction("NextAction");
			Assert.Equal("OFFICE", mForm.VNominalTransactionPresetDetailFrame1.CodeEdit.Text);
			mHost.RunAction("PreviousAction");
			Assert.Equal("RENT", mForm.VNominalTransactionPresetDetailFrame1.CodeEdit.Text);
			TransactionPreset rent = Stored("GB01").First();
			rent.SetDescription("Rent changed elsewhere");
			rent.Commit();
			// Reloading in the detail state reads the description committed outside the view.
			mHost.RunAction("ReloadAction");
			Assert.Equal("Rent changed elsewhere", mForm.VNominalTransactionPresetDetailFrame1.DescriptionEdit.Text);
			mHost.RunAction("BackAction");
			Assert.Same(List(), Controller().GetCurrentState());
		}
	}
}
