/*
 * Exercises the invoice allocation view through simulated user input (clicks on cells, boxes and
 * tabs, typing, key presses) instead of calling the states directly. It then checks the nominal
 * ledger postings, open items and list entries that result. mForm is set in each test, by
 * OpenDetail or by OpenView, because the tests use either the customer or the supplier form. The
 * helpers build on one another: OpenDetail reaches an account's allocation, SettleInBaseCurrency
 * settles one item of it, and OpenWriteOff uses both to reach the write-off page. Postings and
 * Lines turn ledger transactions into strings that a single assertion can compare.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VInvoiceAllocation;
using Xunit;

namespace Tests.P015
{
	/// <summary>Faults of the invoice allocation view (015) seen by use, tried as the user meets them.</summary>
	public class InvoiceAllocationFaultTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		/// <summary>
		/// Not readonly because each test opens the view itself. List and Page read this field, so
		/// they may be used only after a view is open.
		/// </summary>
		private TVInvoiceAllocationForm mForm;

		public void Dispose()
		{
			mHost.Dispose();
		}

		private InvoiceAllocationListState List()
		{
			// Looks the list state up by its id, so this works whichever state is current.
			return (InvoiceAllocationListState)mForm.GetDocumentController().GetState(InvoiceAllocationListState.STATE_ID);
		}

		private TVInvoiceAllocationDetailPanel Page()
		{
			return mForm.InvoiceAllocationDetailFrame_0;
		}

		/// <summary>Opens the view of that side with all allocations listed and the detail of that account's one.</summary>
		private void OpenDetail<T>(string accountCode) where T : TVInvoiceAllocationForm
		{
			mForm = mHost.OpenView<T>();
			// The All box is clicked before the reload, so the reload uses it.
			TestHost.Click(mForm.VInvoiceAllocationListFrame1.AllCheckBox);
			mHost.RunAction("ReloadAction");
			// Finds the account's index in the list state's objects and clicks column 0 of that
			// row. If the account is not listed, the index is -1.
			TestHost.ClickCell(mForm.VInvoiceAllocationListFrame1.Grid, 0, List().GetBoList().FindIndex(a => (string)a.GetAccountCode() == accountCode));
			// DetailAction is repeated until the detail state is current, because a first step can
			// land on another state, as with the supplier payment whose first DetailAction opens
			// its payment proposal list.
			while (!(mForm.GetDocumentController().GetCurrentState() is InvoiceAllocationDetailState))
				mHost.RunAction("DetailAction");
		}

		/// <summary>Types into a field and leaves it with a click on the next one.</summary>
		private static void Type(Control field, string text, Control next)
		{
			TestHost.TypeText(field, text);
			// Clicking the next control moves the focus away, so the first field's leave handling
			// runs as when a user moves on.
			TestHost.Click(next);
		}

		private static int RowOf(VGrid grid, string reference)
		{
			// Searches column 0 row by row and returns the first row holding the reference, or -1
			// if none does.
			for (int row = 0; row < grid.GetRowCount(); row++)
				if (grid.GetCellValueAsString(0, row) == reference)
					return row;
			return -1;
		}

		/// <summary>Settles an item fully with the Ok box of the base-currency grid.</summary>
		private void SettleInBaseCurrency(string reference)
		{
			Page().PageControl1.SelectedTab = Page().BaseCurrencyTabSheet;
			// Pump runs after the tab switch, before the grid is read and clicked.
			TestHost.Pump();
			VStateGrid grid = Page().VBaseCurrencyOIListFrame1.Grid;
			// Column 17 is the Ok box named in the summary; clicking it settles the item in full.
			TestHost.ClickCell(grid, 17, RowOf(grid, reference));
		}

		private static List<NominalLedgerTransaction> Postings()
		{
			return NominalLedgerTransaction.GetTransactions(new ObjectID("CO-DE01"));
		}

		private static string Lines(NominalLedgerTransaction posting)
		{
			// Renders each entry as account, debit and credit with two decimals, for example "1400
			// 0.00/30.00", joined by ", " in GetEntries order. The expected strings therefore
			// depend on that order.
			return string.Join(", ", posting.GetEntries().Select(e => e.GetAccountCode() + " " + e.GetDebit().ToDecimal().ToString("0.00") + "/" + e.GetCredit().ToDecimal().ToString("0.00")));
		}

		[Fact]
		public void DiscountIsPostedOnSaveAndTheBalanceIsCurrentAfterReload()
		{
			OpenDetail<TVCustomerInvoiceAllocationForm>("K1001");
			// Before allocating, the account shows a balance of 30.
			Assert.Equal(30m, Page().AccountBalanceCurrencyPanel.GetAmount().ToDecimal());
			Assert.True(mForm.AllTryOPAction.DoExecute());
			mHost.RunAction("SaveAction");
			// Exactly one posting moves the 30 discount: a credit to 1400 and a debit to 8730.
			Assert.Single(Postings(), t => Lines(t) == "1400 0.00/30.00, 8730 30.00/0.00");
			mHost.RunAction("ReloadAction");
			// The balance panel drops from 30 to 0 only once the list is reloaded.
			Assert.Equal(0m, Page().AccountBalanceCurrencyPanel.GetAmount().ToDecimal());
		}

		[Fact]
		public void CurrencyGainIsPostedOnSave()
		{
			OpenDetail<TVCustomerInvoiceAllocationForm>("K1002");
			Assert.True(mForm.OldOpAction.DoExecute());
			SettleInBaseCurrency("AR-2101");
			mHost.RunAction("SaveAction");
			// The 20 posted here matches the -20 gain/loss that the base settlement of 920 gives
			// in the other allocation tests.
			Assert.Single(Postings(), t => Lines(t) == "1400 20.00/0.00, 2660 0.00/20.00");
		}

		[Fact]
		public void FinishedAllocationsDiscountIsReversedAtTheChosenDateAndYear()
		{
			OpenDetail<TVCustomerInvoiceAllocationForm>("K1001");
			mForm.AllTryOPAction.DoExecute();
			// After the automatic allocation the allocation is finished, so deleting it asks for a
			// cancel date.
			Assert.False(Page().UnfinishedCheckBox.Checked);
			mHost.RunAction("SaveAction");
			mHost.RunAction("BackAction");
			TestHost.ClickCell(mForm.VInvoiceAllocationListFrame1.Grid, 0, List().GetBoList().FindIndex(a => (string)a.GetAccountCode() == "K1001"));
			string year = null;
			// The handler is registered before DeleteAction opens the dialog. It sets the date,
			// reads back the year the dialog proposes for it, and confirms.
			TestHost.WhenShown<VPersonalAccountDialogs.TVSelectCancelDate>(dialog =>
			{
				dialog.DatePicker.Value = new DateTime(2026, 11, 30);
				year = (string)dialog.FinancialYearComboBox.SelectedItem;
				dialog.OKButton.PerformClick();
			});
			mHost.RunAction("DeleteAction");
			Assert.Equal("2026", year);
			NominalLedgerTransaction reversal = Postings().Single(t => t.IsReversal());
			// The reversal mirrors the discount posting checked in the save test: the same
			// accounts and 30, with debit and credit swapped, at the chosen date and financial
			// year.
			Assert.Equal("2026-11-30 FY-DE01-2026 1400 30.00/0.00, 8730 0.00/30.00", reversal.GetTransactionDate().ToIdl() + " " + reversal.GetOidFinancialYear() + " " + Lines(reversal));
		}

		/// <summary>Settles the supplier's invoice fully against the payment (50 more) and opens the write-off of
		/// the difference.</summary>
		private void OpenWriteOff()
		{
			OpenDetail<TVSupplierInvoiceAllocationForm>("L2000");
			mForm.OldOpAction.DoExecute();
			SettleInBaseCurrency("ER-3001");
			// Clicking the Adjustment box, rather than setting it, is what moves the view to the
			// adjustment state checked next.
			TestHost.Click(Page().AdjustmentVCheckBox);
			Assert.IsType<InvoiceAllocationAdjustmentDetailState>(mForm.GetDocumentController().GetCurrentState());
		}

		[Fact]
		public void WriteOffsBaseAmountFollowsTheTypedAmount()
		{
			OpenWriteOff();
			TVInvoiceAllocationAdjustmentDetailPanel page = mForm.InvoiceAllocationAdjustmentDetailFrame_0;
			Type(page.AmountNumberField, "60", page.ReferenceEdit);
			// The base amount is refreshed on leaving the field and equals the typed 60.
			Assert.Equal(60m, page.AmountInBaseCurrencyPanel.GetAmount().ToDecimal());
		}

		[Fact]
		public void SavedWriteOffIsPrintedFromTheAdjustmentsTabAndJournalized()
		{
			OpenWriteOff();
			// Row 1 of the split grid is the counter line. A 50 credit to 4930 balances the
			// difference of 50.
			TestHost.EditCell(mForm.InvoiceAllocationAdjustmentDetailFrame_0.NominalAccountSplitPanel1.Grid, Nomledger.TVNominalLedgerSplitPanel.COL_ACCOUNT, 1, "4930 Office supplies");
			TestHost.EditCell(mForm.InvoiceAllocationAdjustmentDetailFrame_0.NominalAccountSplitPanel1.Grid, Nomledger.TVNominalLedgerSplitPanel.COL_CREDIT, 1, "50");
			mHost.RunAction("BackAction");
			// Back from a balanced write-off leaves the allocation finished.
			Assert.False(Page().UnfinishedCheckBox.Checked);
			Page().PageControl1.SelectedTab = Page().AdjustmentsTabSheet;
			TestHost.Pump();
			// Saves on the adjustments tab before printing, so the print covers the saved
			// write-off. One report file is expected in the reports folder.
			mHost.RunAction("SaveAction");
			Assert.True(mHost.RunAction("PrintAction"));
			Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.Combine(mHost.GetDataFolder(), "reports")));
			mHost.RunAction("BackAction");
			Assert.True(mForm.VInvoiceAllocationListFrame1.JournalizeAdjustmentsAction.DoExecute());
			// Finds the write-off's posting by its 4930 entry and checks that the journalize
			// action marked its header. It is expected to get journal number "1".
			NominalTransactionBase header = Postings().Single(t => t.GetEntries().Exists(e => (string)e.GetAccountCode() == "4930")).GetNominalTransactionBase();
			Assert.True(header.IsJournalized());
			Assert.Equal("1", (string)header.GetJournalNumber());
		}

		[Fact]
		public void FilterAccountIsClearedByTheUser()
		{
			// The view parameter presets the filter account to K1002.
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1002");
			TVInvoiceAllocationListFrame list = mForm.VInvoiceAllocationListFrame1;
			TestHost.Click(list.AllCheckBox);
			// Typing nothing and leaving the field clears both the account and the name shown
			// beside it. The reload then lists all three allocations.
			Type(list.PersonalAccountEdit.EditControl, "", list.StartDateField);
			Assert.Equal("", list.CustomerCodeExtStaticText.Text);
			mHost.RunAction("ReloadAction");
			Assert.Equal(3, List().GetBoList().Count);
		}

		[Fact]
		public void BackOnAnUntouchedNewAllocationStoresNothing()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1003");
			mHost.RunAction("NewAction");
			Assert.IsType<InvoiceAllocationDetailState>(mForm.GetDocumentController().GetCurrentState());
			// Back is taken right after New, with nothing edited.
			mHost.RunAction("BackAction");
			TestHost.Click(mForm.VInvoiceAllocationListFrame1.AllCheckBox);
			mHost.RunAction("ReloadAction");
			// The list of K1003, reloaded with All set, stays empty, so nothing was stored.
			Assert.Empty(List().GetBoList());
		}

		[Fact]
		public void WriteOffPageShowsTheSuppliersCodeAndBalance()
		{
			OpenWriteOff();
			TVInvoiceAllocationAdjustmentDetailPanel page = mForm.InvoiceAllocationAdjustmentDetailFrame_0;
			// Reads the account code and the balance label together; on the supplier side the
			// label names the supplier's balance.
			Assert.Equal("L2000 Supplier Account Balance", page.CustomerCodeStaticText.Text + " " + page.CustomerBalanceLabel.Text);
		}

		[Fact]
		public void OkOnAForeignCurrencyReceiptSettlesItsForeignOpenAmount()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1002");
			mHost.RunAction("NewAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			VStateGrid grid = Page().VForeignCurrencyOIListFrame1.Grid;
			// Column 16 of the foreign-currency grid is its Ok box.
			TestHost.ClickCell(grid, 16, RowOf(grid, "BK-0320"));
			InvoiceAllocationDetailState detail = (InvoiceAllocationDetailState)mForm.GetDocumentController().GetCurrentState();
			InvoiceAllocationOpenItem receipt = detail.GetForeignCurrencyOIListState().GetBoList().Single(i => (string)i.GetReferenceNumber() == "BK-0320");
			// The receipt's whole foreign amount, -1000, is settled; receipts carry negative
			// amounts here.
			Assert.Equal(-1000m, receipt.GetForeignSettlementAmount().ToDecimal());
			Assert.True(receipt.IsOk());
		}

		[Fact]
		public void RemovingTheRemainderMakesTheAllocationUnfinishedAgain()
		{
			OpenDetail<TVCustomerInvoiceAllocationForm>("K1001");
			mForm.OldOpAction.DoExecute();
			SettleInBaseCurrency("AR-2001");
			Page().PageControl1.SelectedTab = Page().ForeignCurrencyTabSheet;
			TestHost.Pump();
			TVForeignCurrencyOIListFrame items = Page().VForeignCurrencyOIListFrame1;
			// Settling only AR-2001 leaves a rest, and the remainder row taken here from the rest
			// finishes the allocation.
			Assert.True(items.AddRemainderOpenItemAction.DoExecute());
			TestHost.TypeText(mForm.RemainderOpenItemDetailPanel_1.ReferenceEdit, "RST-190");
			mHost.RunAction("BackAction");
			Assert.False(Page().UnfinishedCheckBox.Checked);
			// The remainder is taken to be the last grid row, so that row is clicked before
			// removal.
			TestHost.ClickCell(items.Grid, 0, items.Grid.GetRowCount() - 1);
			Assert.True(items.RemoveRemainderOpenItemAction.DoExecute());
			// Without the remainder the rest is uncovered again, and the Unfinished box is set
			// again.
			Assert.True(Page().UnfinishedCheckBox.Checked);
		}

		[Fact]
		public void TheHeaderKeepsWhatTheUserHadOnItBackFromARemainder()
		{
			mForm = mHost.OpenView<TVSupplierInvoiceAllocationForm>("SUPPLIERCODE=L3002");
			mHost.RunAction("NewAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			Page().PageControl1.SelectedTab = Page().TabSheet1;
			TestHost.Pump();
			// The note is typed on the first tab before the remainder page is opened, so its
			// survival can be checked on return.
			TestHost.TypeText(Page().OpenItemDetailNoteMemo, "Rest stays open");
			Page().PageControl1.SelectedTab = Page().ForeignCurrencyTabSheet;
			TestHost.Pump();
			TVForeignCurrencyOIListFrame items = Page().VForeignCurrencyOIListFrame1;
			TestHost.EditCell(items.Grid, 16, RowOf(items.Grid, "ER-4201"));
			Assert.False(Page().UnfinishedCheckBox.Checked);
			Assert.True(items.AddRemainderOpenItemAction.DoExecute());
			TestHost.TypeText(mForm.RemainderOpenItemDetailPanel_1.ReferenceEdit, "RST-4201");
			mHost.RunAction("BackAction");
			// Both values are read in one string: the allocation stays finished and the typed note
			// is kept.
			Assert.Equal("False Rest stays open", Page().UnfinishedCheckBox.Checked + " " + Page().OpenItemDetailNoteMemo.Text);
			mHost.RunAction("SaveAction");
			mHost.RunAction("BackAction");
			TestHost.Click(mForm.VInvoiceAllocationListFrame1.AllCheckBox);
			mHost.RunAction("ReloadAction");
			// The stored short record agrees after saving and reloading.
			Assert.False(List().GetBoList().Single(a => (string)a.GetAccountCode() == "L3002").GetInvoiceAllocationShort().IsUnfinished());
		}

		[Fact]
		public void AWriteOffsDetailTextAloneIsSaved()
		{
			OpenWriteOff();
			TVInvoiceAllocationAdjustmentDetailPanel page = mForm.InvoiceAllocationAdjustmentDetailFrame_0;
			TestHost.EditCell(page.NominalAccountSplitPanel1.Grid, Nomledger.TVNominalLedgerSplitPanel.COL_ACCOUNT, 1, "4930 Office supplies");
			TestHost.EditCell(page.NominalAccountSplitPanel1.Grid, Nomledger.TVNominalLedgerSplitPanel.COL_CREDIT, 1, "50");
			mHost.RunAction("BackAction");
			mHost.RunAction("SaveAction");
			TestHost.ClickTab(Page().PageControl1, Page().AdjustmentsTabSheet);
			// After the first save, the write-off is reopened from the first row of the
			// adjustments list.
			TestHost.ClickCell(Page().VAdjustmentsListFrame1.Grid, 0, 0, true);
			// Only the detail text changes in this second pass. The page variable still refers to
			// the same adjustment panel the form shows.
			Type(page.DetailEdit, "Small difference", page.ReferenceEdit);
			mHost.RunAction("BackAction");
			mHost.RunAction("SaveAction");
			mHost.RunAction("BackAction");
			mHost.RunAction("ReloadAction");
			InvoiceAllocation saved = List().GetBoList().Single(a => (string)a.GetAccountCode() == "L2000");
			// The text is stored as the note of the write-off's nominal transaction base.
			Assert.Equal("Small difference", (string)saved.GetAdjustment().GetNominalTransactionBase().GetNote());
		}

		[Fact]
		public void ARemaindersBankChosenAndThenEmptiedIsNotKept()
		{
			mForm = mHost.OpenView<TVSupplierInvoiceAllocationForm>("SUPPLIERCODE=L3002");
			mHost.RunAction("NewAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			TVForeignCurrencyOIListFrame items = Page().VForeignCurrencyOIListFrame1;
			TestHost.EditCell(items.Grid, 16, RowOf(items.Grid, "ER-4201"));
			Assert.True(items.AddRemainderOpenItemAction.DoExecute());
			TVRemainderOpenItemDetailPanel remainder = mForm.RemainderOpenItemDetailPanel_1;
			TestHost.TypeText(remainder.ReferenceEdit, "RST-4201");
			TestHost.ClickTab(remainder.PageControl1, remainder.TermsTabSheet);
			// A payment type is chosen first; the Down key then picks a bank, and its name fills
			// the bank name field.
			TestHost.TypeText(remainder.TypeOfPayment1ComboBox, "T");
			remainder.Bank1ComboBox.Focus();
			TestHost.PressKey(remainder.Bank1ComboBox, Keys.Down);
			Assert.Equal("UBS Basel", remainder.BanknameEdit.Text);
			mHost.RunAction("BackAction");
			// The remainder is reopened from the last grid row through the list frame's own
			// DetailAction.
			TestHost.ClickCell(items.Grid, 0, items.Grid.GetRowCount() - 1);
			Assert.True(items.DetailAction.DoExecute());
			TestHost.ClickTab(remainder.PageControl1, remainder.TermsTabSheet);
			remainder.Bank1ComboBox.Focus();
			// Up from the chosen bank empties the combo again.
			TestHost.PressKey(remainder.Bank1ComboBox, Keys.Up);
			mHost.RunAction("BackAction");
			mHost.RunAction("SaveAction");
			// The saved remainder open item carries no bank account.
			Assert.False(OpenItem.GetOpenItems("PA-DE01-L3002").Single(o => (string)o.GetReferenceNumber() == "RST-4201").HasBankAccount());
		}
	}
}
