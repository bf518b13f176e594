/*
 * Drives the asset accounting setup view through its document controller and frames the way a user
 * would, on the seed records. Each test checks both the detail frame's controls and what
 * AssetaccountingSetup.GetAssetaccountingSetups then returns for a company. xUnit builds a fresh
 * class instance for each test, so every test gets its own TestHost and form from the constructor
 * and has them disposed afterwards. Message boxes never show: the shared TVMessageDialog.Responder
 * records each text in mMessages, answers OK-only boxes with OK and answers every other box with
 * mAnswer. A test therefore steers a question by setting mAnswer before it runs the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AssetAccountingWrapper;
using BaseWrapper;
using NomledgerWrapper;
using Tests.Framework;
using static Tests.Framework.TestHost;
using VarCom10;
using VAssetaccountingSetup;
using VNomledgerDialogs;
using Xunit;

namespace Tests.P004
{
	/// <summary>The jobs of the asset accounting setup view (004), run from the main window on the seed records.</summary>
	public class AssetaccountingSetupTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVAssetaccountingSetupForm mForm;
		/// <summary>
		/// Every text passed to the responder, in order; tests read the last one to see which check
		/// refused an action.
		/// </summary>
		private readonly List<string> mMessages = new List<string>();
		/// <summary>
		/// Answer to every box that is not OK-only; it stays Yes unless a test changes it, as
		/// ReloadDropsUnsavedEdits does before reloading.
		/// </summary>
		private DialogResult mAnswer = DialogResult.Yes;

		public AssetaccountingSetupTests()
		{
			// The responder is set before the view opens, so any message shown while opening is
			// already captured.
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : mAnswer; };
			mForm = mHost.OpenView<TVAssetaccountingSetupForm>();
		}

		public void Dispose()
		{
			// Any question asked while the host closes the view is answered No.
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			mHost.Dispose();
			// Cleared once the host is gone, so no responder outlives this test instance.
			TVMessageDialog.Responder = null;
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private AssetaccountingSetupDetailState Detail()
		{
			return mForm.mAssetaccountingSetupDetailState;
		}

		private TVAssetaccountingSetupDetailFrame Frame()
		{
			return mForm.VAssetaccountingSetupDetailFrame1;
		}

		private static AssetaccountingSetup Stored(string companyCode)
		{
			// SingleOrDefault gives null once the setup is deleted and throws if a company has
			// two; Commit refuses a second one (see RefusesASecondSetupOfACompany).
			return AssetaccountingSetup.GetAssetaccountingSetups(CompanyShort.GetCompanyShortByCode(companyCode)).SingleOrDefault();
		}

		private void SelectCompany(string code)
		{
			// The index is looked up in the combo box's own company list; a code not in it makes
			// FindIndex return -1, which leaves nothing selected. Pump then processes pending
			// messages so the selection's effects are in place before the next assertion.
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == code);
			TestHost.Pump();
		}

		/// <summary>Raises a protected event method of a control (OnClick, OnLeave, ...) as the user's action does.</summary>
		private static void Raise(Control control, string method)
		{
			// Looks up the non-public overload that takes one EventArgs; if no such method exists,
			// GetMethod returns null and the Invoke call throws.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>Opens a grid's popup menu as a right click on the grid does (the menu's source is the grid), then closes it.</summary>
		private static void OpenPopup(ContextMenuStrip menu, Control source)
		{
			typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { source });
			// Showing the menu runs its opening handling; closing it at once leaves no menu open
			// for the next step.
			menu.Show(source, new System.Drawing.Point(5, 5));
			menu.Close();
		}

		private static List<string> Codes(List<NominalLedgerItemShort> accounts)
		{
			return accounts.Select(a => (string)a.GetCode()).ToList();
		}

		[Fact]
		public void ShowsTheSetupOfTheCompany()
		{
			// The view opens on DE01 in its detail state, so the seed's single setup shows without
			// any navigation.
			Assert.Equal("DE01", Controller().GetCurrentCompany().Code);
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal("DENL", Frame().NominalLedgerEditPanel.Text);
			Assert.Equal("EUR", Frame().BaseCurrencyComboBox.Text);
			Assert.Equal("1590", Frame().AssetTransferAccEditPanel.Text);
			// Cells are addressed as column, row: column 0 holds the account code and column 2 the
			// standard mark, so row 1 is 1600 and is marked as standard.
			Assert.Equal("1600", Frame().AcquisitionAccountsGrid.GetCellValueAsString(0, 1));
			Assert.True(Frame().AcquisitionAccountsGrid.GetCellValueAsBool(2, 1));
			Assert.False(Controller().IsSaveable());
			mHost.RunAction("BackAction");
			VStateGrid grid = mForm.VAssetaccountingSetupListFrame1.Grid;
			Assert.StartsWith("DENL ", grid.GetCellValueAsString(0, 0));
			Assert.Equal("EUR", grid.GetCellValueAsString(1, 0));
			// With one setup listed for DE01, the controller offers no create.
			Assert.False(Controller().IsCreateable());
		}

		[Fact]
		public void SwitchingCompanyShowsItsSetup()
		{
			mHost.RunAction("BackAction");
			SelectCompany("GB01");
			// GB01 has no setup in the seed, so the list is empty and New is offered.
			Assert.Empty(mForm.mAssetaccountingSetupListState.GetBoList());
			Assert.True(Controller().IsCreateable());
			SelectCompany("DE01");
			Assert.Single(mForm.mAssetaccountingSetupListState.GetBoList());
			Assert.False(Controller().IsCreateable());
		}

		[Fact]
		public void SplitTablesAreThoseOfTheCompanyShown()
		{
			Assert.Contains("Standort", Frame().SplitAnalysisCodeComboBox.Items.Cast<object>());
			mHost.RunAction("BackAction");
			SelectCompany("DE02");
			mHost.RunAction("NewAction");
			// After switching to DE02, the new setup's split table box is refilled from that
			// company and comes out empty, unlike DE01 with Standort.
			Assert.Empty(Frame().SplitAnalysisCodeComboBox.Items);
		}

		[Fact]
		public void CreatesSetupOnlyWhereNoneExists()
		{
			mHost.RunAction("BackAction");
			SelectCompany("GB01");
			mHost.RunAction("NewAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			// New fills the ledger from the chosen company without any typing; the base currency
			// GBP checked after the save comes the same way.
			Assert.Equal("GBNL", Frame().NominalLedgerEditPanel.Text);
			Frame().NoteMemo.Text = "UK assets";
			SearchTransferAccount("1200");
			mHost.RunAction("SaveAction");
			AssetaccountingSetup stored = Stored("GB01");
			Assert.Equal("UK assets", stored.Note);
			Assert.Equal("GBP", stored.AssetaccountingSetupShort.BaseCurrency.Code);
			Assert.Equal("GBNL", (string)stored.AssetaccountingSetupShort.Ledger.GetCode());
			// The code 1200 is resolved among GB01's accounts, so the stored oid is GB01's account
			// of that code.
			Assert.Equal("ACC-GB-1200", stored.AssetTransferOffsAcc.GetStoreOid());
			// After the save the record counts as existing: create is off and reload is on.
			Assert.False(Controller().IsCreateable());
			Assert.True(Controller().IsReloadable());
		}

		[Fact]
		public void EditsAndSavesTheSetup()
		{
			// Raising OnClick toggles the box as a user click does; the seed has it set, so after
			// this one click it is stored as false.
			Raise(Frame().SpecialDeprCheckBox, "OnClick");
			// The combo box index is used as the enum value, which holds only while the items are
			// listed in enum order.
			Frame().CCValidationComboBox.SelectedIndex = (int)CostCentreValidationEnum.ERROR;
			Frame().NoteMemo.Text = "Checked by audit";
			Assert.True(Controller().IsSaveable());
			mHost.RunAction("SaveAction");
			AssetaccountingSetup stored = Stored("DE01");
			Assert.False(stored.IsSpecialDepr);
			Assert.Equal(CostCentreValidationEnum.ERROR, stored.CCValidation);
			Assert.Equal("Checked by audit", stored.Note);
			// A successful save clears the changed state.
			Assert.False(Controller().IsSaveable());
		}

		[Fact]
		public void DeletesTheSetup()
		{
			// Any confirmation is answered Yes through mAnswer.
			mHost.RunAction("DeleteAction");
			Assert.Null(Stored("DE01"));
			// Deleting the only setup puts the controller back in the list state, where creating
			// is allowed again.
			Assert.Same(mForm.mAssetaccountingSetupListState, Controller().GetCurrentState());
			Assert.True(Controller().IsCreateable());
		}

		[Fact]
		public void ReloadDropsUnsavedEdits()
		{
			Frame().NoteMemo.Text = "not kept";
			// With the answer No, the reload drops the unsaved note and shows the stored one
			// again.
			mAnswer = DialogResult.No;
			mHost.RunAction("ReloadAction");
			Assert.Equal("Asset accounting of the Hamburg company", Frame().NoteMemo.Text);
			Assert.False(Controller().IsSaveable());
		}

		[Fact]
		public void AddsAndRemovesOffsetAccounts()
		{
			VGrid grid = Frame().AcquisitionAccountsGrid;
			OpenPopup(Frame().AcquisitionAccountsPopupMenu, grid);
			// WhenShown is registered before the action that opens the dialog. The handler checks
			// that 4210 is not offered, selects only 0420 and closes the dialog with OK.
			WhenShown<TVSelectAccountForm>(f =>
			{
				Assert.DoesNotContain("4210", f.AccountGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
				f.AccountGrid.ClearSelection();
				f.AccountGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "0420").Selected = true;
				f.DialogResult = DialogResult.OK;
			});
			Frame().AddAccountAction.DoExecute();
			Assert.Equal("0420", grid.GetCellValueAsString(0, 2));
			// Making row 0 current decides which row Remove drops: the seed's 1200 (see
			// MarksOneStandardAccount). The saved list is therefore 1600 followed by the added
			// 0420.
			grid.CurrentCell = grid.Rows[0].Cells[0];
			Frame().RemoveAccountAction.DoExecute();
			mHost.RunAction("SaveAction");
			Assert.Equal(new[] { "1600", "0420" }, Codes(Stored("DE01").NewAddOffsetAccounts));
		}

		[Fact]
		public void MarksOneStandardAccount()
		{
			VGrid grid = Frame().DisposalAccountsGrid;
			// Arguments are the grid, column 2 (the mark), row 0 and the new check state; passing
			// false still leaves row 0 marked afterwards.
			Detail().AccountsGridCheckBoxClick(grid, 2, 0, false);
			Assert.True(grid.GetCellValueAsBool(2, 0));
			grid = Frame().AcquisitionAccountsGrid;
			// Marking row 0 of the acquisition grid clears the mark on row 1 (1600, marked in the
			// seed), so the saved standard addition account becomes row 0's 1200.
			grid.SetCellValue(2, 0, true);
			Detail().AccountsGridCheckBoxClick(grid, 2, 0, true);
			Assert.False(grid.GetCellValueAsBool(2, 1));
			mHost.RunAction("SaveAction");
			Assert.Equal("1200", (string)Stored("DE01").NewAdditionOffsAcc.GetCode());
		}

		/// <summary>Types a code into the asset transfer account field and leaves it.</summary>
		private void SearchTransferAccount(string code)
		{
			Frame().AssetTransferAccEditPanel.Text = code;
			// The field is marked as changed, as typing would do, before the same search that
			// leaving the field runs.
			Frame().AssetTransferAccEditPanel.SetChanged(true);
			Detail().SearchAssetTransferAccount(false);
		}

		[Fact]
		public void SearchesTheAssetTransferAccount()
		{
			SearchTransferAccount("");
			mHost.RunAction("SaveAction");
			// An empty code clears the account, so the save is refused with the required-fields
			// message and the stored 1590 stays.
			Assert.Contains("required fields", mMessages.Last());
			Assert.Equal("1590", (string)Stored("DE01").AssetTransferOffsAcc.GetCode());
			SearchTransferAccount("0490");
			// A found code fills the short field with the account's name.
			Assert.Equal("Office equipment", Frame().AssetTransferAccShortEdit.Text);
			mHost.RunAction("SaveAction");
			Assert.Equal("0490", (string)Stored("DE01").AssetTransferOffsAcc.GetCode());
		}

		[Fact]
		public void TakesCurrenciesTableAndLedgerFromTheFinanceSetup()
		{
			AssetaccountingSetup setup = Stored("DE01");
			AssetaccountingSetupShort currencies = setup.AssetaccountingSetupShort;
			// USD is committed straight into the store; the view sees it only after going back and
			// reloading.
			currencies.SecondaryCurrencies = new List<FrameworkWrapper.VCurrency> { FrameworkWrapper.VCurrency.GetCurrencyByCode("USD") };
			setup.AssetaccountingSetupShort = currencies;
			setup.Commit(CompanyShort.GetCompanyShortByCode("DE01"));
			mHost.RunAction("BackAction");
			mHost.RunAction("ReloadAction");
			mHost.RunAction("DetailAction");
			// Opening the detail replaces the currencies, table and ledger with the finance
			// setup's values (USD, CHF), which by itself marks the setup changed.
			Assert.True(Controller().IsSaveable());
			Assert.False(Frame().OtherCurrenciesListBox.Enabled || Frame().NominalLedgerEditPanel.Enabled || Frame().BaseCurrencyComboBox.Enabled);
			Assert.Equal(new object[] { "USD", "CHF" }, Frame().OtherCurrenciesListBox.Items.Cast<object>());
			Assert.Equal("ECB", Frame().ConversionTableComboBox.Text);
			mHost.RunAction("SaveAction");
			// Saving writes the list the view took, USD then CHF, over the one committed above.
			Assert.Equal(new[] { "USD", "CHF" }, Stored("DE01").AssetaccountingSetupShort.SecondaryCurrencies.Select(c => c.Code));
		}

		[Fact]
		public void KeepsTheAutomaticNumberRange()
		{
			Assert.Equal("000042", Frame().LastNumberNumberField.Text);
			Frame().DigitsNumberField.SetInt(20);
			// Leaving the digits field with 20 shows the limit message and sets the field to 12.
			Detail().DigitsNumberFieldExit();
			Assert.Contains("less or equal to 12", mMessages.Last());
			Assert.Equal("12", Frame().DigitsNumberField.Text);
			Frame().ResetLastNumberAction.DoExecute();
			mHost.RunAction("SaveAction");
			Assert.Equal(12, Stored("DE01").AutomaticNumber.NumOfDigits);
			// ResetLastNumberAction puts the last number, seeded 000042, back to 0.
			Assert.Equal(0m, Stored("DE01").AutomaticNumber.LastNumber);
			Frame().AllocationComboBox.SelectedIndex = (int)OverallNumberAllocationEnum.MANUAL;
			// With manual allocation the prefix is disabled, and the save drops the automatic
			// number altogether.
			Detail().AllocationComboBoxChange();
			Assert.False(Frame().PrefixEdit.Enabled);
			mHost.RunAction("SaveAction");
			Assert.False(Stored("DE01").HasAutomaticNumber);
		}

		[Fact]
		public void SetsInventoryAnalysisSplitAndNote()
		{
			Assert.Equal("Standort", Frame().SplitAnalysisCodeComboBox.Text);
			// Each OnClick turns off a box that is set in the seed; turning inventory off disables
			// the inventory company field, and 0 is stored for it.
			Raise(Frame().InventoryCheckBox, "OnClick");
			Assert.False(Frame().InventoryCompanyNumberField.Enabled);
			Raise(Frame().AnalysisCodeSplitCheckBox, "OnClick");
			// Turning the split off clears the table choice to -1, so no split table is stored.
			Assert.Equal(-1, Frame().SplitAnalysisCodeComboBox.SelectedIndex);
			mHost.RunAction("SaveAction");
			AssetaccountingSetup stored = Stored("DE01");
			Assert.False(stored.ScannerInventory || stored.AnalysisCodeSplit || stored.HasAnalysisCodeSplitTable);
			Assert.Equal(0m, stored.InventoryCompany);
		}

		[Fact]
		public void RefusesARangeWhoseEndIsNotAboveItsStart()
		{
			Frame().StartNumberNumberField.SetInt(500);
			Frame().ToNumberNumberField.SetInt(100);
			// Leaving the to-number field with 100 below the start of 500 only shows a message and
			// keeps the value.
			Detail().ToNumberNumberFieldExit();
			Assert.Contains("must be greater than", mMessages.Last());
			mHost.RunAction("SaveAction");
			// The save applies the same check and refuses: the stored start number stays 1 and the
			// edits stay pending.
			Assert.Contains("to-number must be greater", mMessages.Last());
			Assert.Equal(1m, Stored("DE01").AutomaticNumber.StartNumber);
			Assert.True(Controller().IsSaveable());
		}

		[Fact]
		public void RefusesASecondSetupOfACompany()
		{
			// The business object's Commit refuses a second setup for DE01 by itself, without the
			// view; What() carries the message.
			VException e = Assert.Throws<VException>(() => new AssetaccountingSetup().Commit(CompanyShort.GetCompanyShortByCode("DE01")));
			Assert.Contains("already has", e.What());
		}
	}
}
