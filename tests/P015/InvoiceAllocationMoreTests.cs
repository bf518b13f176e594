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
	/// <summary>More jobs of the invoice allocation view (015): host parameters, cash transaction, stop, discount copy, write-off of one item, header, a supplier item's and a remainder's payment data, a date field's refusal of text that is no date, address.</summary>
	public class InvoiceAllocationMoreTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private TVInvoiceAllocationForm mForm;

		public void Dispose()
		{
			mHost.Dispose();
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private InvoiceAllocationListState List()
		{
			return (InvoiceAllocationListState)Controller().GetState(InvoiceAllocationListState.STATE_ID);
		}

		private InvoiceAllocationDetailState Detail()
		{
			return (InvoiceAllocationDetailState)Controller().GetState(InvoiceAllocationDetailState.STATE_ID);
		}

		private void OpenAll()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
		}

		[Fact]
		public void CashTransactionOfTheHostOpensItsAllocation()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("OID=CT-DE01-0312");
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal("K1001", (string)Detail().GetSelectedData().mPersonalAccountCode);
			Assert.False(mForm.VInvoiceAllocationListFrame1.DeleteAction.Enabled);
		}

		[Fact]
		public void SwitchingCompanyListsItsAllocations()
		{
			OpenAll();
			Controller().SetCurrentCompanyIndex(Controller().GetCompanyComboBox().GetCompanies().FindIndex(c => c.ObjectID == "CO-GB01"));
			mHost.RunAction("ReloadAction");
			Assert.Empty(List().GetBoList());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void StoppingTheLoadKeepsWhatWasRead()
		{
			OpenAll();
			Assert.True(mForm.StopAction.DoExecute());
			Assert.Equal(3, List().GetBoList().Count);
		}

		[Fact]
		public void DiscountPercentIsCopiedToSettledRows()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1003");
			mHost.RunAction("NewAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			VGrid grid = mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.Grid;
			int first = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "AR-2201");
			int second = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "AR-2202");
			TestHost.EditCell(grid, 10, second, "300");
			TestHost.EditCell(grid, 11, first, "3");
			Assert.True(mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.CopyDiscountPercentAction.DoExecute());
			Assert.Equal(9m, items.GetBoList()[second].GetForeignDiscountAmount().ToDecimal());
			Assert.Equal(291m, items.GetBoList()[second].GetForeignSettlementAmount().ToDecimal());
		}

		[Fact]
		public void TryingAllItemsOpensNoEditorOnAnItemsReference()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1003");
			mHost.RunAction("NewAction");
			Assert.True(mForm.AllTryOPAction.DoExecute());
			TestHost.Pump();
			VGrid grid = mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.Grid;
			Assert.False(grid.IsCurrentCellInEditMode);
			Assert.False(grid.CanEditCell(0, 0));
			Assert.Equal("AR-2201", grid.GetCellValueAsString(0, 0));
		}

		/// <summary>Settles the supplier invoice with the payment (750 of 800) and ticks its write-off box.</summary>
		private InvoiceAllocationAdjustmentDetailState OpenResidueWriteOff()
		{
			mForm = mHost.OpenView<TVSupplierInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			List().SetSelected(0);
			mHost.RunAction("DetailAction");
			mHost.RunAction("DetailAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			int row = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "ER-3001");
			VGrid grid = mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.Grid;
			mHost.SetAnswer(DialogResult.No);
			TestHost.EditCell(grid, 10, row, "750");
			TestHost.EditCell(grid, 15, row);
			TestHost.Pump();
			return Assert.IsType<InvoiceAllocationAdjustmentDetailState>(Controller().GetCurrentState());
		}

		[Fact]
		public void WriteOffAmountIsCappedAtTheResidue()
		{
			InvoiceAllocationAdjustmentDetailState adjustment = OpenResidueWriteOff();
			mForm.InvoiceAllocationAdjustmentDetailFrame_0.AmountNumberField.Text = "120";
			adjustment.AmountChanged();
			adjustment.CheckAmount();
			Assert.Equal(50m, mForm.InvoiceAllocationAdjustmentDetailFrame_0.AmountNumberField.GetFixed().ToDecimal());
		}

		[Fact]
		public void ResidueOfOneItemIsWrittenOff()
		{
			OpenResidueWriteOff();
			Nomledger.TVNominalLedgerSplitPanel panel = mForm.InvoiceAllocationAdjustmentDetailFrame_0.NominalAccountSplitPanel1;
			while (panel.Grid.Rows.Count - 1 <= 1)
				panel.Grid.Rows.Add();
			panel.Grid.Rows[1].Cells[Nomledger.TVNominalLedgerSplitPanel.COL_ACCOUNT].Value = "4930";
			panel.Grid.Rows[1].Cells[Nomledger.TVNominalLedgerSplitPanel.COL_CREDIT].Value = "50";
			mHost.RunAction("BackAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			mHost.RunAction("SaveAction");
			Assert.Equal(0m, OpenItem.GetOpenItem(new ObjectID("OI-L2000-1")).GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void HeaderNoteAndDoneAreSaved()
		{
			OpenAll();
			List().SetSelected(List().GetBoList().FindIndex(a => (string)a.GetAccountCode() == "K1001"));
			mHost.RunAction("DetailAction");
			Detail().LoadAndTryAllOP();
			mForm.InvoiceAllocationDetailFrame_0.OpenItemDetailNoteMemo.Text = "Cleared by phone";
			mForm.InvoiceAllocationDetailFrame_0.UnfinishedCheckBox.Checked = false;
			mHost.RunAction("SaveAction");
			mHost.RunAction("BackAction");
			mHost.RunAction("ReloadAction");
			InvoiceAllocation saved = List().GetBoList().Find(a => (string)a.GetAccountCode() == "K1001");
			Assert.Equal("Cleared by phone", (string)saved.GetNote());
			Assert.False(saved.GetInvoiceAllocationShort().IsUnfinished());
		}

		/// <summary>Opens L2000's allocation in the supplier view with its open items loaded (Old Op).</summary>
		private TVForeignCurrencyOIListFrame OpenSupplierItems()
		{
			mForm = mHost.OpenView<TVSupplierInvoiceAllocationForm>();
			TestHost.Click(mForm.VInvoiceAllocationListFrame1.AllCheckBox);
			mHost.RunAction("ReloadAction");
			mHost.RunAction("DetailAction");
			mHost.RunAction("DetailAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			return mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1;
		}

		/// <summary>Opens the open-item page of L2000's invoice ER-3001 (its row's Detail) on the Options tab.</summary>
		private TVOpenItemDetailPanel OpenSupplierItemOptions()
		{
			TVForeignCurrencyOIListFrame items = OpenSupplierItems();
			TestHost.ClickCell(items.Grid, 0, 0);
			Assert.True(items.DetailAction.DoExecute());
			mForm.OpenItemDetailPanel1.PageControl1.SelectedTab = mForm.OpenItemDetailPanel1.OptionsTabSheet;
			TestHost.Pump();
			return mForm.OpenItemDetailPanel1;
		}

		[Fact]
		public void ASupplierItemsForcedMarkWithholdDateAndPaymentDetailsAreShownAgainWithoutADunningDate()
		{
			TVOpenItemDetailPanel page = OpenSupplierItemOptions();
			TestHost.Click(page.ForcedCheckBox);
			TestHost.TypeText(page.WithholdPaymentDateField, "31.12.2027");
			TestHost.TypeText(page.DetailsForPaymentEdit, "Order 77");
			mHost.RunAction("SaveAction");
			page = OpenSupplierItemOptions();
			Assert.Equal("True 31.12.2027 Order 77", page.ForcedCheckBox.Checked + " " + page.WithholdPaymentDateField.Text + " " + page.DetailsForPaymentEdit.Text);
			Assert.Equal("", page.LastDunningDateVDateField.Text);
		}

		[Fact]
		public void ARemaindersForcedMarkWithholdDateAndPaymentDetailsGoToItsOpenItem()
		{
			TVForeignCurrencyOIListFrame items = OpenSupplierItems();
			TestHost.EditCell(items.Grid, 16, 0);
			Assert.True(items.AddRemainderOpenItemAction.DoExecute());
			TVRemainderOpenItemDetailPanel page = mForm.RemainderOpenItemDetailPanel_1;
			TestHost.TypeText(page.ReferenceEdit, "RST-3001");
			TestHost.TypeText(page.SequenceNumberEdit, "3001-R");
			TestHost.TypeText(page.ProcessIdEdit, "P-77");
			page.PageControl1.SelectedTab = page.TermsTabSheet;
			TestHost.Pump();
			TestHost.Click(page.ForcedCheckBox);
			TestHost.TypeText(page.WithholdPaymentDateField, "30.06.2027");
			TestHost.TypeText(page.TypeOfPayment1ComboBox, "T");
			TestHost.TypeText(page.DetailsForPaymentEdit, "Disputed 50 Lyon");
			mHost.RunAction("BackAction");
			mHost.RunAction("SaveAction");
			OpenItem created = OpenItem.GetOpenItems("PA-DE01-L2000").Single(o => (string)o.GetReferenceNumber() == "RST-3001");
			Assert.Equal("True 2027-06-30 Disputed 50 Lyon", created.GetSupplierSpecificData().ForcedPayment + " " + created.GetWithholdToDate().ToIdl() + " " + created.GetDetails());
			// the page's hidden tax date is the payment's (15.03.2026), as are its document date and year
			Assert.Equal("2026-03-15 2026-03-15 3001-R P-77 2026", created.GetDocumentDate().ToIdl() + " " + created.GetTaxDate().ToIdl() + " " + created.GetSequenceNumber() + " "
				+ created.GetProcessId() + " " + created.GetFinancialYearCode());
		}

		/// <summary>Opens a new allocation of K2000 in the customer view with its open items loaded (Old Op).</summary>
		private TVForeignCurrencyOIListFrame OpenK2000Items()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K2000");
			mHost.RunAction("NewAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			return mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1;
		}

		[Fact]
		public void ACustomerItemsOpenItemPageShowsAndKeepsWhatTheItemHolds()
		{
			TVForeignCurrencyOIListFrame items = OpenK2000Items();
			TestHost.EditCell(items.Grid, 16, 1);
			Assert.True(items.AddRemainderOpenItemAction.DoExecute());
			TVRemainderOpenItemDetailPanel remainder = mForm.RemainderOpenItemDetailPanel_1;
			TestHost.TypeText(remainder.ReferenceEdit, "RST-5002");
			remainder.PageControl1.SelectedTab = remainder.TermsTabSheet;
			TestHost.Pump();
			TestHost.TypeText(remainder.WithholdDirectDebitToDateDateField, "10.12.2026");
			TestHost.TypeText(remainder.TypeOfPaymentComboBox, "P");
			TestHost.TypeText(remainder.DetailForDirectDebitEdit, "DD mandate K5C-88");
			mHost.RunAction("BackAction");
			mHost.RunAction("SaveAction");
			// from the program's start again, the new item's page (its row's Detail) on the Options tab
			mForm.Close();
			ObjectStore.Reset();
			items = OpenK2000Items();
			TestHost.ClickCell(items.Grid, 0, 1);
			Assert.True(items.DetailAction.DoExecute());
			TVOpenItemDetailPanel page = mForm.OpenItemDetailPanel1;
			page.PageControl1.SelectedTab = page.OptionsTabSheet;
			TestHost.Pump();
			Assert.Equal("RST-5002 Customer invoice 10.12.2026 DD mandate K5C-88", page.ReferenceEdit.Text + " " + page.TransactionTypeComboBox.Text + " "
				+ page.WithholdDirectDebitToDateDateField.Text + " " + page.DetailForDirectDebitEdit.Text);
			// a customer's item shows no supplier block (forced mark, withhold payment date, details for payment)
			Assert.Equal("True False False False", page.DetailForDirectDebitEdit.Visible + " " + page.ForcedCheckBox.Visible + " "
				+ page.WithholdPaymentDateField.Visible + " " + page.DetailsForPaymentEdit.Visible);
			TestHost.TypeText(page.DetailForDirectDebitEdit, "DD mandate K5C-89");
			TestHost.TypeText(page.WithholdReminderToDateDateField, "20.12.2026");
			mHost.RunAction("SaveAction");
			OpenItem saved = OpenItem.GetOpenItems("PA-DE01-K2000").Single(o => (string)o.GetReferenceNumber() == "RST-5002");
			Assert.Equal("2026-12-10 DD mandate K5C-89", saved.GetWithholdToDate().ToIdl() + " " + saved.GetDetails());
			// the next item's page shows its own reminder date (none), not the remainder's; a seed invoice (AR-5001, of
			// type INVOICE, that the page knows as eValue_Invoice) keeps its withhold-direct-debit date and details
			mHost.RunAction("BackAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			TestHost.ClickCell(items.Grid, 0, 0);
			Assert.True(items.DetailAction.DoExecute());
			Assert.Equal("AR-5001 ", page.ReferenceEdit.Text + " " + page.WithholdReminderToDateDateField.Text);
			TestHost.TypeText(page.WithholdDirectDebitToDateDateField, "15.01.2027");
			TestHost.TypeText(page.DetailForDirectDebitEdit, "Disputed, hold");
			mHost.RunAction("SaveAction");
			Assert.Equal("15.01.2027 Disputed, hold", page.WithholdDirectDebitToDateDateField.Text + " " + page.DetailForDirectDebitEdit.Text);
			saved = ObjectStore.Get<OpenItem>("OI-K2000-1");
			Assert.Equal("2027-01-15 Disputed, hold", saved.GetWithholdToDate().ToIdl() + " " + saved.GetDetails());
			// the seed's advance receipt invoice AZ-5003 shows its type
			mHost.RunAction("BackAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			TestHost.ClickCell(items.Grid, 0, 2);
			Assert.True(items.DetailAction.DoExecute());
			Assert.Equal("AZ-5003 Advance receipt invoice", page.ReferenceEdit.Text + " " + page.TransactionTypeComboBox.Text);
		}

		/// <summary>Leaves a field for the next one, as Tab does.</summary>
		private static void Tab(Control field)
		{
			field.FindForm().SelectNextControl(field, true, true, true, true);
			TestHost.Pump();
		}

		/// <summary>
		/// 015's new remainder: its value date, emptied, is refused on Tab, the main window's activation after the
		/// message box says nothing, and a click on another page is refused too; the remainder's item page keeps its
		/// stored withhold date when 31.02.2027 is typed and saved: the user is told and stays in the field, the mended
		/// date is saved, and with such a text in the view behind another, File > Exit is kept from ending the program by
		/// Cancel and then ends it, while the stored date is kept.
		/// </summary>
		[Fact]
		public void TextThatIsNoDateIsRefusedAndTheStoredDateKept()
		{
			TVForeignCurrencyOIListFrame items = OpenK2000Items();
			TestHost.EditCell(items.Grid, 16, 1);
			Assert.True(items.AddRemainderOpenItemAction.DoExecute());
			TVRemainderOpenItemDetailPanel remainder = mForm.RemainderOpenItemDetailPanel_1;
			TestHost.TypeText(remainder.ValueDateDateField, "");
			mHost.ShowNextMessageInABox();
			Tab(remainder.ValueDateDateField);
			Assert.Equal(new[] { TVDateField.EmptyDateText }, mHost.GetMessages());
			// the main window getting the focus back says nothing
			mHost.ActivateMainWindow();
			Assert.Equal(new[] { TVDateField.EmptyDateText }, mHost.GetMessages());
			// the message box took the focus; once answered, a click on another page of the view is refused too
			TestHost.ClickTab(remainder.PageControl1, remainder.TermsTabSheet);
			Assert.Equal(new[] { TVDateField.EmptyDateText, TVDateField.EmptyDateText }, mHost.GetMessages());
			Assert.Same(remainder.DetailTabSheet, remainder.PageControl1.SelectedTab);
			TestHost.TypeText(remainder.ValueDateDateField, "15.02.2026");
			Tab(remainder.ValueDateDateField);
			Assert.Equal(2, mHost.GetMessages().Count);
			TestHost.TypeText(remainder.ReferenceEdit, "RST-5005");
			remainder.PageControl1.SelectedTab = remainder.TermsTabSheet;
			TestHost.Pump();
			TestHost.TypeText(remainder.WithholdDirectDebitToDateDateField, "05.02.2027");
			mHost.RunAction("BackAction");
			mHost.RunAction("SaveAction");
			mForm.Close();
			items = OpenK2000Items();
			TestHost.ClickCell(items.Grid, 0, 1);
			Assert.True(items.DetailAction.DoExecute());
			TVOpenItemDetailPanel page = mForm.OpenItemDetailPanel1;
			page.PageControl1.SelectedTab = page.OptionsTabSheet;
			TestHost.Pump();
			Assert.Equal("RST-5005 05.02.2027", page.ReferenceEdit.Text + " " + page.WithholdDirectDebitToDateDateField.Text);
			mHost.GetMessages().Clear();
			TestHost.TypeText(page.WithholdDirectDebitToDateDateField, "31.02.2027");
			mHost.RunAction("SaveAction");
			OpenItem stored = OpenItem.GetOpenItems("PA-DE01-K2000").Single(o => (string)o.GetReferenceNumber() == "RST-5005");
			Assert.Equal("2027-02-05", stored.GetWithholdToDate().ToIdl());
			Assert.Equal(new[] { string.Format(TVDateField.NoDateText, "31.02.2027") }, mHost.GetMessages());
			Assert.True(page.WithholdDirectDebitToDateDateField.Focused);
			Tab(page.WithholdDirectDebitToDateDateField);
			Assert.Equal(2, mHost.GetMessages().Count);
			Assert.Equal("True 31.02.2027", page.WithholdDirectDebitToDateDateField.Focused + " " + page.WithholdDirectDebitToDateDateField.Text);
			TestHost.TypeText(page.WithholdDirectDebitToDateDateField, "28.02.2027");
			mHost.RunAction("SaveAction");
			stored = OpenItem.GetOpenItems("PA-DE01-K2000").Single(o => (string)o.GetReferenceNumber() == "RST-5005");
			Assert.Equal("2027-02-28", stored.GetWithholdToDate().ToIdl());
			Assert.Equal(2, mHost.GetMessages().Count);
			// the view still closes with such a text, also from behind another view (File > Exit): the field drops it
			// and Yes to the question keeps the stored date
			TestHost.TypeText(page.WithholdDirectDebitToDateDateField, "30.02.2027");
			mHost.OpenView<TVSupplierInvoiceAllocationForm>();
			Assert.Equal(new[] { string.Format(TVDateField.NoDateText, "30.02.2027") }, mHost.GetMessages().Skip(2));
			ToolStripMenuItem file = (ToolStripMenuItem)mHost.GetMainForm().MainMenuStrip.Items[0];
			ToolStripItem exit = file.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "E&xit");
			// Cancel to the question keeps the program and both views open (the view opened after it doesn't undo it)
			mHost.SetAnswer(DialogResult.Cancel);
			exit.PerformClick();
			TestHost.Pump();
			Assert.False(mForm.IsDisposed || mHost.GetMainForm().IsDisposed);
			Assert.Equal(new[] { TVDateField.NoDateText, TVDateField.NoDateText, TVMessageDialog.SaveChangesText }.Select(t => string.Format(t, "30.02.2027")), mHost.GetMessages().Skip(2));
			mHost.SetAnswer(DialogResult.Yes);
			exit.PerformClick();
			TestHost.Pump();
			Assert.True(mForm.IsDisposed);
			Assert.Equal(TVMessageDialog.SaveChangesText, mHost.GetMessages().Last());
			stored = OpenItem.GetOpenItems("PA-DE01-K2000").Single(o => (string)o.GetReferenceNumber() == "RST-5005");
			Assert.Equal("2027-02-28", stored.GetWithholdToDate().ToIdl());
		}

		/// <summary>
		/// 007's cost-unit dialog, opened by "..." on a K2000 item's page, is left by its Cancel button (not the
		/// form's own, but in a panel of its own) while its date field holds text that is no date, with no message.
		/// </summary>
		[Fact]
		public void TheCostUnitDialogsCancelLeavesItWithTextThatIsNoDate()
		{
			TVForeignCurrencyOIListFrame items = OpenK2000Items();
			TestHost.ClickCell(items.Grid, 0, 1);
			Assert.True(items.DetailAction.DoExecute());
			DialogResult result = DialogResult.None;
			TestHost.WhenShown<CostingEditDialogs.TVTinyCUForm>(dialog =>
			{
				TestHost.Click(dialog.WithValidCheckBox);
				TestHost.TypeText(dialog.ValidFromDateField, "31.02.2027");
				TestHost.Click(dialog.Cancel_Button);
				result = dialog.DialogResult;
				dialog.DialogResult = DialogResult.Cancel;
			});
			mForm.OpenItemDetailPanel1.ConstructionProjectCostUnitVEditPanel.PerformButtonClick();
			Assert.Equal(DialogResult.Cancel, result);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void AddressOfAnItemIsShown()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1001");
			mHost.RunAction("NewAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			items.SetSelected(0);
			mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.ShowAddressAction.DoExecute();
			TestHost.Pump();
			TVAddressForm address = Application.OpenForms.OfType<TVAddressForm>().Single();
			Assert.Equal("Domstrasse 1", address.VAddressPanel1.StreetEdit.Text);
		}
	}
}
