using System;
using System.Linq;
using System.Windows.Forms;
using VAssetaccountingSetup;
using NLTransaction;
using Tests.Framework;
using VarCom10;
using VPayment;
using VStatementOfEarningsReportPre;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>
	/// After a message box the focus is where the user or the code put it, with the main window activated again as a
	/// window manager does once the box closes.
	/// </summary>
	public class MessageBoxFocusTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		private static void Tab(Control field)
		{
			field.FindForm().SelectNextControl(field, true, true, true, true);
			TestHost.Pump();
		}

		[Fact]
		public void TheFocusAfterAMessageIsWhereTheUserOrTheCodePutIt()
		{
			// 001 (DE01 has no sequence numbers): a click into Sequence Number says so once; the button is let go on
			// the box, and after OK a click into Document Date gets there
			TVNominalLedgerTransactionForm posting = mHost.OpenView<TVNominalLedgerTransactionForm>();
			TVNominalLedgerTransactionDetailPanel page = posting.NominalLedgerTransactionDetailFrame_0;
			mHost.ShowNextMessageInABox();
			TestHost.Click(page.SequenceNumberEdit);
			mHost.ActivateMainWindow();
			TestHost.Click(page.DocumentDateField);
			Assert.Single(mHost.GetMessages());
			Assert.True(page.DocumentDateField.Focused);
			posting.Close();
			mHost.GetMessages().Clear();
			// 004: To Asset Number not above the start number, Tab: one message, and the user is in it
			TVAssetaccountingSetupForm setup = mHost.OpenView<TVAssetaccountingSetupForm>();
			TVAssetaccountingSetupDetailFrame frame = setup.VAssetaccountingSetupDetailFrame1;
			TestHost.ClickTab(frame.PageControl1, frame.PageControl1.TabPages[2]);
			TestHost.TypeText(frame.ToNumberNumberField, "1");
			mHost.ShowNextMessageInABox();
			Tab(frame.ToNumberNumberField);
			mHost.ActivateMainWindow();
			Assert.Single(mHost.GetMessages());
			Assert.True(frame.ToNumberNumberField.Focused);
			mHost.SetAnswer(DialogResult.No);
			setup.Close();
			mHost.GetMessages().Clear();
			// 016: both dates emptied, a click into the filter panel says the date is missing; the user is in "gültig für"
			TVStatementOfEarningsReportPreForm report = mHost.OpenView<TVStatementOfEarningsReportPreForm>();
			mHost.RunAction("NewAction");
			TVStatementOfEarningsReportPreDetailFrame print = report.VStatementOfEarningsReportPreDetailFrame1;
			TestHost.ClickTab(print.PageControl1, print.ReportPrintTabSheet);
			TestHost.TypeText(print.ForEffectiveDateVDateField, "");
			TestHost.TypeText(print.ForValidDateVDateField, "");
			mHost.ShowNextMessageInABox();
			TestHost.ClickTab(print.PReportFilterPanel1.PageControl1, print.PReportFilterPanel1.TabSheet2);
			mHost.ActivateMainWindow();
			Assert.Single(mHost.GetMessages());
			Assert.True(print.ForValidDateVDateField.Focused);
		}

		/// <summary>
		/// File > Exit, Cancel to the first view's question: a view after it whose date field refuses its text is left
		/// unasked and says nothing more.
		/// </summary>
		[Fact]
		public void CancelOnFileExitShowsNothingMore()
		{
			TVNominalLedgerTransactionForm posting = mHost.OpenView<TVNominalLedgerTransactionForm>();
			TestHost.TypeText(posting.NominalLedgerTransactionDetailFrame_0.ReferenceEdit, "R-77");
			TVGeneratePaymentForm run = mHost.OpenView<TVGeneratePaymentForm>();
			mHost.RunAction("NewAction");
			TVDateField dueFrom = run.VGeneratePaymentSessionDetailFrame1.FromDueDateDateField;
			TestHost.TypeText(dueFrom, "abc");
			Tab(dueFrom);
			mHost.SetAnswer(DialogResult.Cancel);
			ToolStripMenuItem file = (ToolStripMenuItem)mHost.GetMainForm().MainMenuStrip.Items[0];
			file.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "E&xit").PerformClick();
			TestHost.Pump();
			Assert.Equal(new[] { string.Format(TVDateField.NoDateText, "abc"), TVMessageDialog.SaveChangesText }, mHost.GetMessages());
			Assert.False(run.IsDisposed || posting.IsDisposed || mHost.GetMainForm().IsDisposed);
		}
	}
}
