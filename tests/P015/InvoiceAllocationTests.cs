/*
 * Runs the jobs of the invoice allocation view, mostly by calling its states directly (LoadAllOP,
 * SetSelected, SetToDone, DoAdjustment) between actions. It then checks open item amounts,
 * messages and state changes. Controller, List and Detail look states up by id, so tests can
 * compare them with the current state using Assert.Same. EditItem maps a reference to a row
 * through the foreign-currency list state and edits that grid cell. Modal dialogs are answered
 * from Application.Idle handlers, which are always removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VInvoiceAllocation;
using Xunit;

namespace Tests.P015
{
	/// <summary>The jobs of the invoice allocation view (015), run from the main window on the seed records.</summary>
	public class InvoiceAllocationTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private TVInvoiceAllocationForm mForm;

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>
		/// The parameter goes to OpenView; "CUSTOMERCODE=K1002", for example, presets the filter
		/// account.
		/// </summary>
		private void Open<T>(string parameter = "") where T : TVInvoiceAllocationForm
		{
			mForm = mHost.OpenView<T>(parameter);
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private InvoiceAllocationListState List()
		{
			return (InvoiceAllocationListState)Controller().GetState(InvoiceAllocationListState.STATE_ID);
		}

		/// <summary>
		/// The detail state exists under its id even when it is not current, so tests check
		/// Assert.Same against the current state.
		/// </summary>
		private InvoiceAllocationDetailState Detail()
		{
			return (InvoiceAllocationDetailState)Controller().GetState(InvoiceAllocationDetailState.STATE_ID);
		}

		private List<string> ListedAccounts()
		{
			return List().GetBoList().Select(a => (string)a.GetAccountCode()).ToList();
		}

		/// <summary>Opens the customer view with all allocations listed and the detail of that account's one.</summary>
		private void OpenDetail(string accountCode)
		{
			Open<TVCustomerInvoiceAllocationForm>();
			// Sets the box directly instead of clicking it; the reload that follows uses it.
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			// Passes -1 if the account is not listed.
			List().SetSelected(ListedAccounts().IndexOf(accountCode));
			mHost.RunAction("DetailAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
		}

		private static OpenItem Stored(string oid)
		{
			return OpenItem.GetOpenItem(new ObjectID(oid));
		}

		/// <summary>Edits the cell of that item in the original-currency grid as the user does (see TestHost.EditCell).</summary>
		private int EditItem(string reference, int col, string text = null)
		{
			// The grid row is taken from the list state's order, so this relies on the grid rows
			// following that order. Several tests call it without text on column 16 to settle an
			// item in full, and with text on column 10 to type a settlement amount.
			int row = Detail().GetForeignCurrencyOIListState().GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == reference);
			TestHost.EditCell(mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.Grid, col, row, text);
			return row;
		}

		[Fact]
		public void ReceiptIsAllocatedAutomaticallyWithDiscountAndSaved()
		{
			OpenDetail("K1001");
			// Allocates every item it can, discount included. The three items below end with
			// nothing open.
			Detail().LoadAndTryAllOP();
			Assert.True(Detail().IsOk());
			mHost.RunAction("SaveAction");
			Assert.Equal(0m, Stored("OI-K1001-1").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(0m, Stored("OI-K1001-2").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(0m, Stored("OI-K1001-4").GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void ForeignCurrencyReceiptSettlesInvoiceWithCurrencyGain()
		{
			OpenDetail("K1002");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			int row = EditItem("AR-2101", 16);
			InvoiceAllocationOpenItem invoice = items.GetBoList()[row];
			// The receipt settles the USD invoice at 920 in base currency, and -20 is booked as
			// gain/loss.
			Assert.Equal(920m, invoice.GetBaseSettlementAmount().ToDecimal());
			Assert.Equal(-20m, invoice.GetGainLossAmount().ToDecimal());
			Assert.True(Detail().IsOk());
			mHost.RunAction("SaveAction");
			Assert.Equal(0m, Stored("OI-K1002-1").GetBaseOpenAmount().ToDecimal());
			Assert.Equal(0m, Stored("OI-K1002-2").GetBaseOpenAmount().ToDecimal());
		}

		[Fact]
		public void UnallocatedRestBecomesRemainderOpenItem()
		{
			OpenDetail("K1001");
			Detail().LoadAllOP(false);
			// The answer is set before the edit, so any question the edit raises is answered No.
			mHost.SetAnswer(DialogResult.No);
			EditItem("AR-2001", 16);
			Assert.False(Detail().IsOk());
			Assert.True(mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.AddRemainderOpenItemAction.DoExecute());
			Assert.IsType<RemainderOpenItemDetailState>(Controller().GetCurrentState());
			// Gives the remainder a reference before going back to the detail.
			mForm.RemainderOpenItemDetailPanel_1.ReferenceEdit.Text = "REST-2001";
			mHost.RunAction("BackAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.True(Detail().IsOk());
			mHost.RunAction("SaveAction");
			Assert.Equal(0m, Stored("OI-K1001-4").GetForeignOpenAmount().ToDecimal());
			// The rest is kept as a new open item of -390 on K1001's account.
			Assert.Contains(OpenItem.GetOpenItems("PA-DE01-K1001"), o => o.GetForeignOpenAmount().ToDecimal() == -390m);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void FinishedAllocationIsDeletedAtAReversalDate()
		{
			Open<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			List().SetSelected(ListedAccounts().IndexOf("K1000"));
			// Sets OK on the visible cancel-date dialog while DeleteAction's modal loop runs.
			// Checking DialogResult None stops it setting the result again on later idles.
			EventHandler answer = delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					if (form is VPersonalAccountDialogs.TVSelectCancelDate && form.Visible && form.DialogResult == DialogResult.None)
						form.DialogResult = DialogResult.OK;
			};
			Application.Idle += answer;
			try
			{
				mHost.RunAction("DeleteAction");
			}
			finally
			{
				// Detached in finally, so the handler does not act after the delete, even if it
				// throws.
				Application.Idle -= answer;
			}
			Assert.Contains(mHost.GetMessages(), m => m.Contains("reversed at a date"));
			Assert.DoesNotContain("K1000", ListedAccounts());
			// After the reversal, K1000's invoice and receipt are open again at 5000 and -5000.
			Assert.Equal(5000m, Stored("OI-K1000-1").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(-5000m, Stored("OI-K1000-2").GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void AllocationIsSetToDoneAndItsAdjustmentsJournalized()
		{
			Open<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			List().SetSelected(ListedAccounts().IndexOf("K1001"));
			Assert.True(List().CanSetToDone());
			Assert.False(List().CanJournalizeAdjustments());
			List().SetToDone();
			Assert.False(List().GetSelected().GetInvoiceAllocationShort().IsUnfinished());
			List().JournalizeAdjustments();
			Assert.Contains(mHost.GetMessages(), m => m.Contains("journalized"));
			mHost.RunAction("ReloadAction");
			// The reload confirms that the done status was stored, not only shown.
			Assert.Equal(OpenItemAllocationStatusEnum.FINISHED, List().GetBoList()[ListedAccounts().IndexOf("K1001")].GetInvoiceAllocationShort().GetStatus());
		}

		[Fact]
		public void AllocationIsPrintedWithItsItems()
		{
			Open<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			List().SetSelected(ListedAccounts().IndexOf("K1000"));
			mHost.RunAction("PrintAction");
			string report = System.IO.Directory.GetFiles(System.IO.Path.Combine(mHost.GetDataFolder(), "reports")).Single();
			// The single report file names the allocation's item AR-1001.
			Assert.Contains("AR-1001", System.IO.File.ReadAllText(report));
		}

		[Fact]
		public void CustomerCodeOfTheHostFiltersTheList()
		{
			Open<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1002");
			Assert.Equal("K1002", mForm.VInvoiceAllocationListFrame1.PersonalAccountEdit.Text);
			Assert.Equal(new[] { "K1002" }, ListedAccounts());
		}

		[Fact]
		public void SupplierPaymentOpensOnItsPaymentProposal()
		{
			Open<TVSupplierInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			// With All set, the supplier side lists only L2000.
			Assert.Equal(new[] { "L2000" }, ListedAccounts());
			List().SetSelected(0);
			mHost.RunAction("DetailAction");
			// A supplier payment's first DetailAction opens its payment proposal list; the second
			// one opens the detail.
			Assert.IsType<PaymentProposalListState>(Controller().GetCurrentState());
			mHost.RunAction("DetailAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal(750m, Detail().GetSelectedData().mPROpenItems[0].GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void BusinessVoucherMessageOpensItsAllocation()
		{
			Open<TVCustomerInvoiceAllocationForm>();
			// A business voucher message with the voucher's id opens the allocation it belongs to,
			// here K1001's.
			mForm.VInvoiceAllocationListFrame1.BIVVObjectDetails.SendMessage(ObjectDetailsMsg.ODMSG_USER, "CT-DE01-0312");
			TestHost.Pump();
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal("K1001", (string)Detail().GetSelectedData().mPersonalAccountCode);
		}

		/// <summary>Opens the supplier payment's allocation, settles the invoice in full (50 more than paid)
		/// and goes to the write-off page of that difference.</summary>
		private void OpenWriteOffOfSupplierDifference()
		{
			Open<TVSupplierInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			List().SetSelected(0);
			mHost.RunAction("DetailAction");
			// The first DetailAction goes to the payment proposal list and the second to the
			// detail.
			mHost.RunAction("DetailAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			EditItem("ER-3001", 16);
			Assert.False(Detail().IsOk());
			Assert.True(mForm.InvoiceAllocationDetailFrame_0.AdjustmentVCheckBox.Enabled);
			// The box is set directly, and DoAdjustment then opens the write-off page, which the
			// fault tests reach with a click.
			mForm.InvoiceAllocationDetailFrame_0.AdjustmentVCheckBox.Checked = true;
			Detail().DoAdjustment();
			TestHost.Pump();
			Assert.IsType<InvoiceAllocationAdjustmentDetailState>(Controller().GetCurrentState());
		}

		private void SetCounterLine(string account, string debit, string credit)
		{
			Nomledger.TVNominalLedgerSplitPanel panel = mForm.InvoiceAllocationAdjustmentDetailFrame_0.NominalAccountSplitPanel1;
			// Rows.Count - 1 leaves out the grid's last row, so rows are added until rows 0 and 1
			// exist besides it. For example, a count of 2 gets one more row and stops at 3.
			while (panel.Grid.Rows.Count - 1 <= 1)
				panel.Grid.Rows.Add();
			// Writes the cell values directly, without cell editing.
			panel.Grid.Rows[1].Cells[Nomledger.TVNominalLedgerSplitPanel.COL_ACCOUNT].Value = account;
			panel.Grid.Rows[1].Cells[Nomledger.TVNominalLedgerSplitPanel.COL_DEBIT].Value = debit;
			panel.Grid.Rows[1].Cells[Nomledger.TVNominalLedgerSplitPanel.COL_CREDIT].Value = credit;
		}

		[Fact]
		public void SupplierDifferenceIsWrittenOffAndPosted()
		{
			OpenWriteOffOfSupplierDifference();
			// A 50 credit to 4930 balances the 50 difference.
			SetCounterLine("4930", "", "50");
			mHost.RunAction("BackAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.True(Detail().IsOk());
			mHost.RunAction("SaveAction");
			mForm.InvoiceAllocationDetailFrame_0.PageControl1.SelectedTab = mForm.InvoiceAllocationDetailFrame_0.AdjustmentsTabSheet;
			TestHost.Pump();
			// Shows the saved adjustment on its tab before printing, so the report covers it.
			Detail().AdjustmentShow();
			mHost.RunAction("PrintAction");
			Assert.Single(System.IO.Directory.GetFiles(System.IO.Path.Combine(mHost.GetDataFolder(), "reports")));
			Assert.Equal(0m, Stored("OI-L2000-1").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(0m, Stored("OI-L2000-2").GetForeignOpenAmount().ToDecimal());
			Assert.Contains(NomledgerWrapper.NominalLedgerTransaction.GetTransactions(new ObjectID("CO-DE01")), t => t.GetEntries().Exists(e => (string)e.GetAccountCode() == "4930"));
		}

		[Fact]
		public void WriteOffThatDoesNotBalanceIsRefused()
		{
			OpenWriteOffOfSupplierDifference();
			// A 40 credit leaves 10 unbalanced.
			SetCounterLine("4930", "", "40");
			mHost.RunAction("BackAction");
			Assert.Contains("Adjustment isn't balanced!", mHost.GetMessages());
			// The refusal keeps the view on the write-off page.
			Assert.IsType<InvoiceAllocationAdjustmentDetailState>(Controller().GetCurrentState());
		}

		[Fact]
		public void SettlementTypedInForeignGridGetsTermDiscount()
		{
			OpenDetail("K1001");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			// Typing 490 in column 10 on AR-2002 leaves 10 as term discount, so 490 plus 10
			// settles the invoice in full.
			int row = EditItem("AR-2002", 10, "490");
			InvoiceAllocationOpenItem invoice = items.GetBoList()[row];
			Assert.Equal(10m, invoice.GetForeignDiscountAmount().ToDecimal());
			Assert.True(invoice.IsOk());
			// The receipt's base settlement follows the typed amount: -490.
			Assert.Equal(-490m, Detail().GetSelectedData().mPROpenItems[0].GetBaseSettlementAmount().ToDecimal());
		}

		[Fact]
		public void NewAllocationOfAccountClearsCreditNoteAgainstInvoice()
		{
			Open<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1001");
			mHost.RunAction("NewAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			// An allocation made with New has no known type yet.
			Assert.True(Detail().GetSelectedData().mTypeUnkown);
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			EditItem("GS-2001", 16);
			// The credit note is settled in full, and only 100 is typed on AR-2002, so it keeps
			// 400 open.
			EditItem("AR-2002", 10, "100");
			Assert.True(Detail().IsOk());
			mHost.RunAction("SaveAction");
			Assert.Equal(0m, Stored("OI-K1001-3").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(400m, Stored("OI-K1001-2").GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void RateTakesInputOnlyWhereItMayChange()
		{
			// the receipt's allocation: an item in the receipt's own currency keeps its rate, the cell takes no input
			Open<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1002");
			mHost.RunAction("DetailAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			int row = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "AR-2101");
			// Column 13 holds the rate.
			Assert.False(mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.Grid.CanEditCell(13, row));
			// a new allocation of no known type on a view fresh from start: the rate typed on the settled USD invoice
			// applies to every USD item in the sense of the rate the cell shows (base = foreign x rate): 1000 at 0.95 is 950
			mHost.SetAnswer(DialogResult.No);
			mForm.Close();
			TestHost.Pump();
			Open<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1002");
			mHost.RunAction("NewAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			items = Detail().GetForeignCurrencyOIListState();
			row = EditItem("AR-2101", 16);
			EditItem("AR-2101", 13, "0.95");
			// Every listed item takes the typed rate, not only the edited one.
			Assert.All(items.GetBoList(), i => Assert.Equal(0.95m, i.GetConversionRate().GetRate().ToDecimal()));
			Assert.Equal(950m, items.GetBoList()[row].GetBaseSettlementAmount().ToDecimal());
		}

		[Fact]
		public void OpenItemPageShowsAndSavesTheItem()
		{
			OpenDetail("K1001");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			items.SetSelected(items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "AR-2001"));
			// Steps from the selected item to its open item page.
			items.NextState(StateNavigation.NEXT_STATE);
			OpenItemDetailState history = Assert.IsType<OpenItemDetailState>(Controller().GetCurrentState());
			Assert.Equal("AR-2001", mForm.OpenItemDetailPanel1.ReferenceEdit.Text);
			// AR-2001 has no earlier allocations in its history.
			Assert.Empty(history.GetOpenItemAllocationListState().GetBoList());
			mForm.OpenItemDetailPanel1.OpenItemDetailNoteMemo.Text = "Call the customer";
			// EnableSave is called after the memo is set directly, before saving.
			history.EnableSave();
			mHost.RunAction("SaveAction");
			Assert.Equal("Call the customer", (string)Stored("OI-K1001-1").GetNote());
		}

		[Fact]
		public void ArchiveIsRefusedWithoutItsLicence()
		{
			OpenDetail("K1001");
			// Without the archive licence, the call only reports that it is not licensed.
			Detail().CallArchive(false);
			Assert.Contains("The document archive is not licensed.", mHost.GetMessages());
		}

		/// <summary>Answers the modal dialog of that type with OK (through the action) while it is shown.</summary>
		private static void AnswerDialog<T>(Action<T> answer, Action run) where T : Form
		{
			// Runs on every idle while a visible modal dialog of that type is open, so the answer
			// must close it; otherwise it would run again on the next idle.
			EventHandler idle = delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					if (form is T && form.Visible && form.Modal)
						answer((T)form);
			};
			Application.Idle += idle;
			try
			{
				run();
			}
			finally
			{
				// Detached in finally, so later tests are not answered by it.
				Application.Idle -= idle;
			}
		}

		[Fact]
		public void FilterAccountIsLookedUpWithItsBalance()
		{
			Open<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.PersonalAccountEdit.Text = "K1001";
			mForm.VInvoiceAllocationListFrame1.PersonalAccountEdit.SetChanged(true);
			// The lookup fills the account's name and its balance of 30, the same balance the
			// fault tests see for K1001.
			List().SearchPersonalAccount(false);
			Assert.Equal("Weber KG, Cologne", mForm.VInvoiceAllocationListFrame1.CustomerCodeExtStaticText.Text);
			Assert.Equal(30m, mForm.VInvoiceAllocationListFrame1.AccountBalanceCurrencyPanel.GetAmount().ToDecimal());
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "K1001" }, ListedAccounts());
		}

		[Fact]
		public void DownPaymentRequestModeListsOnlyThoseAllocations()
		{
			Open<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.DownPaymentRequestAllocationCheckBox.Checked = true;
			// The box's click handler is called explicitly after Checked is set.
			List().DownPaymentRequestAllocationCheckBoxClick();
			mHost.RunAction("ReloadAction");
			Assert.Empty(ListedAccounts());
			// In this mode nothing is listed, and no new allocation can be created.
			Assert.False(List().IsCreateable());
		}

		[Fact]
		public void ReceiptIsAllocatedToItemsDueByAMonth()
		{
			OpenDetail("K1001");
			AnswerDialog<TDateSelectForm>(dialog =>
			{
				dialog.VNumberField1.SetInt(2026);
				dialog.MonthComboBox.SelectedIndex = 2;
				dialog.OkButton.PerformClick();
			}, () => Detail().LoadAndTryOPByDate());
			Assert.True(Detail().IsOk());
		}

		[Fact]
		public void BaseCurrencyOkSettlesItemInFull()
		{
			OpenDetail("K1002");
			Detail().LoadAllOP(false);
			// The base-currency list state is read from a private field by reflection and
			// initialized before use.
			BaseCurrencyOIListState items = (BaseCurrencyOIListState)typeof(InvoiceAllocationDetailState)
				.GetField("mBaseCurrencyOIListState", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Detail());
			items.Initialize();
			int row = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "AR-2101");
			// Column 17 is the Ok box, as in the base-currency grid of the fault tests.
			items.GridCheckBoxClick(17, row, true);
			Assert.True(items.GetBoList()[row].IsOk());
			Assert.True(Detail().IsOk());
		}

		[Fact]
		public void OpenItemIsAddedByItsReference()
		{
			Open<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1001");
			mHost.RunAction("NewAction");
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			// Adds an empty row 0, which SelectOpenItem then fills with the item of that
			// reference.
			items.GridAutoAddRow(0);
			Assert.True(items.SelectOpenItem("AR-2002", false, 0));
			Assert.Equal("AR-2002", (string)items.GetBoList()[0].GetReferenceNumber());
		}

		[Fact]
		public void RemainderRowIsRemovedAgain()
		{
			OpenDetail("K1001");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			EditItem("AR-2001", 16);
			items.AddRemainderOpenItem();
			// NotifyState is called after the remainder is added, so the detail's Ok state takes
			// it into account.
			Detail().NotifyState(0);
			Assert.True(Detail().IsOk());
			items.RemoveRemainderOpenItem();
			Assert.False(items.GetBoList().Exists(i => i.HasRemainderOpenItem()));
			// Removing the remainder clears its mark from every item and makes the detail not Ok
			// again.
			Assert.False(Detail().IsOk());
		}

		[Fact]
		public void GoingBackSavesTheAllocation()
		{
			OpenDetail("K1001");
			Detail().LoadAndTryAllOP();
			// Back without SaveAction stores the allocation too, as the zero open amount shows.
			mHost.RunAction("BackAction");
			Assert.Same(List(), Controller().GetCurrentState());
			Assert.Equal(0m, Stored("OI-K1001-4").GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void DiscountGridVisibilityIsRemembered()
		{
			OpenDetail("K1001");
			mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.DiscountsVisibleVCheckBox.Checked = true;
			// The setting is saved explicitly before the form is closed; the reopened view shows
			// the box checked again.
			Detail().GetForeignCurrencyOIListState().SaveSettings();
			mForm.Close();
			TestHost.Pump();
			Open<TVCustomerInvoiceAllocationForm>();
			Assert.True(mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.DiscountsVisibleVCheckBox.Checked);
		}

		[Fact]
		public void DetailStepsToTheNextAllocation()
		{
			OpenDetail("K1001");
			// From K1001's detail, Next moves to K1002's allocation without going back to the
			// list.
			mHost.RunAction("NextAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal("K1002", (string)Detail().GetSelectedData().mPersonalAccountCode);
		}

		[Fact]
		public void CustomerListShowsTheCustomersAllocations()
		{
			Open<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			// Sorted because the list order is not asserted.
			Assert.Equal(new[] { "K1000", "K1001", "K1002" }, ListedAccounts().OrderBy(c => c));
		}
	}
}
