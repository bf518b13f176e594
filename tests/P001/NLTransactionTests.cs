using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using Nomledger;
using NLTransaction;
using NomledgerWrapper;
using Tests.Framework;
using VarCom10;
using Xunit;

namespace Tests.P001
{
	/// <summary>The jobs of the posting view (001), run from the main window on the seed records (company GB01).</summary>
	public class NLTransactionTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVNominalLedgerTransactionForm mForm;
		private readonly List<string> mMessages = new List<string>();
		private DialogResult mAnswer = DialogResult.Yes;

		public NLTransactionTests()
		{
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : mAnswer; };
			mForm = mHost.OpenView<TVNominalLedgerTransactionForm>();
			SelectCompany("GB01");
		}

		public void Dispose()
		{
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			mHost.Dispose();
			TVMessageDialog.Responder = null;
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private void SelectCompany(string code)
		{
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == code);
			TestHost.Pump();
		}

		private TVNominalLedgerTransactionDetailPanel Page()
		{
			return mForm.NominalLedgerTransactionDetailFrame_0;
		}

		private static void SetLine(TVNominalLedgerSplitPanel panel, int row, string account, string debit, string credit)
		{
			while (panel.Grid.Rows.Count - 1 <= row)
				panel.Grid.Rows.Add();
			panel.Grid.Rows[row].Cells[TVNominalLedgerSplitPanel.COL_ACCOUNT].Value = account;
			panel.Grid.Rows[row].Cells[TVNominalLedgerSplitPanel.COL_DEBIT].Value = debit;
			panel.Grid.Rows[row].Cells[TVNominalLedgerSplitPanel.COL_CREDIT].Value = credit;
		}

		/// <summary>Types a posting on the detail page: date, reference, note and two lines.</summary>
		private void Enter(string date, string reference, string debitAccount, string creditAccount, string amount, string creditAmount = null)
		{
			TVNominalLedgerTransactionDetailPanel page = Page();
			page.VTransactionDateFinancialYearPanel1.DateField.Text = date;
			page.VTransactionDateFinancialYearPanel1.DateField.Focus();
			mForm.mNominalLedgerTransactionDetailState.TransactionDateFieldExit();
			page.VTransactionDateFinancialYearPanel1.SetFinancialYear(FinancialYear.GetFinancialYears(new ObjectID("CO-GB01")).First(y => y.Contains(new VDate(date))));
			page.ReferenceEdit.Text = reference;
			page.NoteMemo.Text = "Note " + reference;
			SetLine(page.NominalAccountSplitPanel1, 0, debitAccount, amount, "");
			SetLine(page.NominalAccountSplitPanel1, 1, creditAccount, "", creditAmount ?? amount);
			mForm.mNominalLedgerTransactionDetailState.EnableSave();
		}

		private static List<NominalLedgerTransaction> Stored()
		{
			return NominalLedgerTransaction.GetTransactions(new ObjectID("CO-GB01"));
		}

		[Fact]
		public void OpensOnANewPostingAndPostsIt()
		{
			Assert.Same(mForm.mNominalLedgerTransactionDetailState, Controller().GetCurrentState());
			Enter("2026-12-01", "R-1", "7500", "1200", "120");
			mHost.RunAction("SaveAction");
			Assert.Empty(mMessages);
			NominalLedgerTransaction posted = Stored().Single(t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-1");
			Assert.Equal(new[] { "ACC-GB-7500", "ACC-GB-1200" }, posted.GetEntries().Select(e => (string)e.GetOidAccount()));
			Assert.False(posted.GetIsUnfinished());
			Assert.False(ObjectStore.Get<Batch>(posted.GetOidBatch()).IsClosed);
		}
	}
}
