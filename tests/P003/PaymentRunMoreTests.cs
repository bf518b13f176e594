/*
 * Covers further payment-run jobs on TVGeneratePaymentForm and the supplier invoice allocation
 * view: the protocol, opening a payee's supplier details, report margins, sorting the proposal,
 * listing open items, forced and withheld items, the cheque shift amount, and split payments. Most
 * tests build a run with PaymentRunTests.CreateSession, optionally adjusting the session frame
 * through its callback. They then open the run's detail and read grids by column index, or read
 * the states behind them. Dialogs are handled by registering a callback with WhenShown before the
 * action that opens them, or by setting the host's answer in advance.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using Tests.Framework;
using VarCom10;
using VFrameworkComponents;
using VInvoiceAllocation;
using VPayment;
using Xunit;

namespace Tests.P003
{
	/// <summary>More jobs of the payment runs (003): protocol, customer/supplier details, report margins, sorting.</summary>
	public class PaymentRunMoreTests : IDisposable
	{
		/// <summary>
		/// Each test opens its own views through this host, and Dispose closes them.
		/// </summary>
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		[Fact]
		public void TheSessionsProtocolIsShown()
		{
			TVPaymentBaseForm form = mHost.OpenView<TVGeneratePaymentForm>();
			PaymentRunTests.CreateSession(mHost, form, "Protocol run");
			PaymentRunTests.Open(form.VGeneratePaymentSessionDetailFrame1.TabSheet1);
			TestHost.TypeText(form.VGeneratePaymentSessionDetailFrame1.NameEdit, "Protocol run 2");
			mHost.RunAction("SaveAction");
			form.UpdateVActions();
			Assert.True(form.ProtocolAction.Enabled);
			form.ProtocolAction.DoExecute();
			TestHost.Pump();
			var protocol = (ProtocolEntryListState)form.GetDocumentController().GetCurrentState();
			// The actions are sorted, so the check does not depend on list order: exactly one
			// Created entry and one Changed entry.
			Assert.Equal(new[] { ProtocolActionEnum.Pa_Created, ProtocolActionEnum.Pa_Changed }, protocol.GetBoList().Select(p => p.GetAction()).OrderBy(a => a).ToArray());
			// Some row's changes column must show the rename from the old name to the new one.
			Assert.Contains(Enumerable.Range(0, form.VProtocolPanel1.Grid.RowCount), r => form.VProtocolPanel1.Grid.GetCellValueAsString(TVProtocolPanel.COL_CHANGES, r).Contains("'Protocol run' -> 'Protocol run 2'"));
		}

		[Fact]
		public void APaymentsSupplierIsOpenedFromTheProposal()
		{
			TVPaymentBaseForm form = mHost.OpenView<TVGeneratePaymentForm>();
			PaymentRunTests.CreateSession(mHost, form, "Details run");
			mHost.RunAction("DetailAction");
			TVGeneratePaymentPaymentListFrame payments = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1;
			// The payments tab is selected and the actions are refreshed before the supplier
			// action's Enabled flag is read.
			form.VGeneratePaymentDetailFrame1.PageControl1.SelectedTab = form.VGeneratePaymentDetailFrame1.PaymentsTabSheet;
			form.UpdateVActions();
			Assert.True(form.OpenSupplierAction.Enabled);
			form.OpenSupplierAction.DoExecute();
			// The action fills the list frame's SupplierObjectDetails with the supplier's personal
			// account oid and the info form's class name.
			Assert.Equal("PA-DE01-L3000", payments.SupplierObjectDetails.ObjectID);
			Assert.Equal("TVSupplierInfoForm", payments.SupplierObjectDetails.FormClassName);
		}

		[Fact]
		public void TheReportMarginsSetAreUsedByThePrints()
		{
			TVPaymentBaseForm form = mHost.OpenView<TVGeneratePaymentForm>();
			PaymentRunTests.CreateSession(mHost, form, "Margins run");
			// The callback is registered before the action, so it runs when the margin dialog
			// opens. It sets the first number field to 15 and the last to 25, then confirms.
			TestHost.WhenShown<TReportMarginForm>(dialog =>
			{
				dialog.Controls.OfType<TVNumberField>().First().SetInt(15);
				dialog.Controls.OfType<TVNumberField>().Last().SetInt(25);
				dialog.DialogResult = DialogResult.OK;
			});
			Assert.True(form.ReportMarginAction.DoExecute());
			var controller = (GeneratePaymentController)form.GetDocumentController();
			// The margins are read back under two different report names, ChequePrint and Advice,
			// and both return the values that were set.
			Assert.Equal(15, controller.GetLeftMargin("ChequePrint"));
			Assert.Equal(25, controller.GetTopMargin("Advice"));
		}

		[Fact]
		public void TheProposalIsSortedByTypeOfAdvice()
		{
			TVPaymentBaseForm form = mHost.OpenView<TVGeneratePaymentForm>();
			PaymentRunTests.CreateSession(mHost, form, "Sorted run", frame => frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 6, 30))));
			mHost.RunAction("DetailAction");
			var payments = (GeneratePaymentPaymentListState)form.GetDocumentController().GetState(GeneratePaymentPaymentListState.STATE_ID);
			DataGridView grid = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			// Each entry pairs the account code of the business object at a given position with
			// the text of grid column 19 at that row, so the string follows the list's sort order.
			Func<string> shown = () => string.Join(",", Enumerable.Range(0, payments.GetBos().Count).Select(r => payments.GetBos()[r].PersonalAccountCode + ":" + grid[19, r].Value));
			Assert.Equal("L3000:Bank transfer,L3003:Cash", shown());
			// Row -1 is the header of column 19, so the event acts as a header click.
			var header = new DataGridViewCellMouseEventArgs(19, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			payments.SortGrid(header);
			payments.SortGrid(header);
			// After two clicks the order is descending, with Cash first. A third click restores
			// Bank transfer first.
			Assert.Equal("L3003:Cash,L3000:Bank transfer", shown());
			payments.SortGrid(header);
			Assert.Equal("L3000:Bank transfer,L3003:Cash", shown());
		}

		[Fact]
		public void TheOpenItemsAreShownWithNoPaymentSelected()
		{
			TVPaymentBaseForm form = mHost.OpenView<TVGeneratePaymentForm>();
			PaymentRunTests.CreateSession(mHost, form, "Open items run");
			mHost.RunAction("DetailAction");
			TVGeneratePaymentDetailFrame frame = form.VGeneratePaymentDetailFrame1;
			frame.PageControl1.SelectedTab = frame.OpenItemTabSheet;
			TestHost.Pump();
			DataGridView grid = frame.VGeneratePaymentOpenItemListFrame1.Grid;
			// With no payment selected, the open item tab lists three items, and the first row's
			// column 1 is formatted.
			Assert.Equal(3, grid.RowCount);
			Assert.NotNull(grid[1, 0].FormattedValue);
		}

		[Fact]
		public void ForcedItemsArePaidBeforeTheyAreDueWhenTheSessionSaysSo()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			PaymentRunTests.CreateSession(mHost, form, "Priority run", frame =>
			{
				PaymentRunTests.Open(frame.SelectAccountTabSheet);
				TestHost.Click(frame.InvoicesWithPriorityVCheckBox);
			});
			mHost.RunAction("DetailAction");
			TVGeneratePaymentDetailFrame detail = form.VGeneratePaymentDetailFrame1;
			detail.PageControl1.SelectedTab = detail.OpenItemTabSheet;
			TestHost.Pump();
			DataGridView grid = detail.VGeneratePaymentOpenItemListFrame1.Grid;
			// With the priority box ticked on the account tab, ER-4006 appears among the run's
			// open items.
			Assert.Contains(Enumerable.Range(0, grid.RowCount), r => Equals(grid["Grid_column_2", r].FormattedValue, "ER-4006"));
		}

		[Fact]
		public void AnItemWithheldPastTheDateOfPaymentIsLeftOutAndAddingItAsks()
		{
			// The argument string opens the allocation view on supplier L3000.
			var allocation = mHost.OpenView<TVSupplierInvoiceAllocationForm>("SUPPLIERCODE=L3000");
			mHost.RunAction("NewAction");
			Assert.True(allocation.OldOpAction.DoExecute());
			TVForeignCurrencyOIListFrame items = allocation.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1;
			// The row is found by the reference in column 0. First throws if ER-4002 is not
			// listed.
			TestHost.ClickCell(items.Grid, 0, Enumerable.Range(0, items.Grid.RowCount).First(r => items.Grid.GetCellValueAsString(0, r) == "ER-4002"));
			Assert.True(items.DetailAction.DoExecute());
			allocation.OpenItemDetailPanel1.PageControl1.SelectedTab = allocation.OpenItemDetailPanel1.OptionsTabSheet;
			TestHost.Pump();
			TestHost.TypeText(allocation.OpenItemDetailPanel1.WithholdPaymentDateField, "31.12.2027");
			mHost.RunAction("SaveAction");
			TVPaymentBaseForm form = mHost.OpenView<TVGeneratePaymentForm>();
			// The base date, 30.06.2027, lies before the withhold date of 31.12.2027, so ER-4002
			// is left out of the proposal.
			GeneratePaymentSession session = PaymentRunTests.CreateSession(mHost, form, "Withheld run", frame => frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 6, 30))));
			Assert.DoesNotContain(session.GetGeneratePayments().SelectMany(p => p.GeneratePaymentOpenItems), o => o.ReferenceNumber == "ER-4002");
			mHost.RunAction("DetailAction");
			form.VGeneratePaymentDetailFrame1.PageControl1.SelectedTab = form.VGeneratePaymentDetailFrame1.PaymentsTabSheet;
			TestHost.Pump();
			TVGeneratePaymentPaymentListFrame payments = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1;
			// The click selects the first payment, and the open items are added to it.
			TestHost.ClickCell(payments.Grid, 2, 0);
			// The selection dialog runs its search and confirms. The added items include the
			// withheld one, so the question shown is recorded in the messages.
			TestHost.WhenShown<TVSelectGeneratePaymentOpenItemForm>(dialog =>
			{
				dialog.StartButton.PerformClick();
				dialog.DialogResult = DialogResult.OK;
			});
			Assert.True(payments.AddOpenItemsAction.DoExecute());
			Assert.Contains("An open item is withheld until after the base payment date. Add it all the same?", mHost.GetMessages());
		}

		[Fact]
		public void ATransferReachingTheShiftAmountIsPaidByCheque()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			mHost.RunAction("NewAction");
			form.VGeneratePaymentSessionDetailFrame1.NameEdit.Text = "Shift run";
			TestHost.TypeText(form.VGeneratePaymentSessionDetailFrame1.ShiftAmountForChequeVNumberField, "1400");
			mHost.RunAction("SaveAction");
			mHost.RunAction("DetailAction");
			form.VGeneratePaymentDetailFrame1.PageControl1.SelectedTab = form.VGeneratePaymentDetailFrame1.PaymentsTabSheet;
			TestHost.Pump();
			DataGridView grid = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			// With a shift amount of 1400, the L3000 payment of 1,400.00 is paid by cheque, as
			// shown in column 19.
			Assert.Equal("L3000 1,400.00 Cheque", grid[2, 0].FormattedValue + " " + grid[15, 0].FormattedValue + " " + grid[19, 0].Value);
		}

		[Fact]
		public void ASplitPaymentPaysTheNetOrTheVatPartAsTheSessionSays()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			// The run is built for company PL01, where the split payment type combo is shown and
			// enabled.
			form.FirmaComboBox.SelectedIndex = form.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == "PL01");
			TestHost.Pump();
			mHost.RunAction("NewAction");
			TVGeneratePaymentSessionDetailFrame frame = form.VGeneratePaymentSessionDetailFrame1;
			frame.NameEdit.Text = "Split run";
			Func<string, string> run = type =>
			{
				frame.PageControl1.SelectedTab = frame.SelectAccountTabSheet;
				TestHost.Pump();
				Assert.True(frame.SplitPaymentTypeComboBox.Visible && frame.SplitPaymentTypeComboBox.Enabled);
				// The type is chosen by typing letters into the combo.
				TestHost.TypeText(frame.SplitPaymentTypeComboBox, type);
				mHost.RunAction("SaveAction");
				mHost.RunAction("DetailAction");
				DataGridView grid = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
				// The result joins the first payment's columns 2, 15, 49, 50 and 51.
				string shown = string.Join(" ", new[] { 2, 15, 49, 50, 51 }.Select(c => grid[c, 0].FormattedValue));
				mHost.RunAction("BackAction");
				return shown;
			};
			Assert.Equal("L5000 230.00 True 230.00 6762462345", run("V"));
			// From here on the host answers No to any question asked during the second run.
			mHost.SetAnswer(DialogResult.No);
			Assert.Equal("L5000 1,000.00 True 0.00 6762462345", run("NN")); // N twice: "None", then "Net amount only"
		}
	}
}
