/*
 * Runs the posting view 001 through a fresh TestHost for each test. The constructor routes every
 * message box to a responder that records the text, answers OK-only boxes with OK and questions
 * with mAnswer, then opens the view and picks GB01. Helpers type a posting onto the detail page
 * and move between the batch list, posting list and search states through host actions. Tests read
 * back what ObjectStore and the written report files hold. Dispose swaps to a silent No responder
 * before closing the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using Nomledger;
using NLTransaction;
using NomledgerWrapper;
using Tests.Framework;
using static Tests.Framework.TestHost;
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
		/// <summary>
		/// The answer given to every question that isn't an OK-only box; Yes means save-changes and
		/// continue-batch questions go ahead.
		/// </summary>
		private DialogResult mAnswer = DialogResult.Yes;

		public NLTransactionTests()
		{
			// Set before the view opens, so messages raised while opening, such as the open-batch
			// question, are captured too.
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return buttons == MessageBoxButtons.OK ? DialogResult.OK : mAnswer; };
			mForm = mHost.OpenView<TVNominalLedgerTransactionForm>();
			SelectCompany("GB01");
		}

		public void Dispose()
		{
			// Questions raised while the host closes get No and are not recorded; the responder is
			// cleared afterwards so later code shows real dialogs again.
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
			// FindIndex gives -1 for an unknown code, which would leave no company selected; Pump
			// lets the selection handlers run before the test goes on.
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == code);
			TestHost.Pump();
		}

		private TVNominalLedgerTransactionDetailPanel Page()
		{
			return mForm.NominalLedgerTransactionDetailFrame_0;
		}

		private static void SetLine(TVNominalLedgerSplitPanel panel, int row, string account, string debit, string credit)
		{
			// Adds rows until at least one row exists after the target: for row 1 on a grid of one
			// row it adds two, leaving Count at 3.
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
			// Runs the date field's exit logic as leaving the field would. The financial year
			// containing the date is set afterwards, and First throws if no GB01 year contains it.
			mForm.mNominalLedgerTransactionDetailState.TransactionDateFieldExit();
			page.VTransactionDateFinancialYearPanel1.SetFinancialYear(FinancialYear.GetFinancialYears(new ObjectID("CO-GB01")).First(y => y.Contains(new VDate(date))));
			page.ReferenceEdit.Text = reference;
			page.NoteMemo.Text = "Note " + reference;
			// The debit line goes first and the credit line second; the credit defaults to the
			// debit amount, so the posting balances unless creditAmount is given.
			SetLine(page.NominalAccountSplitPanel1, 0, debitAccount, amount, "");
			SetLine(page.NominalAccountSplitPanel1, 1, creditAccount, "", creditAmount ?? amount);
			// The controls were filled directly, without their change events, so Save is switched
			// on explicitly.
			mForm.mNominalLedgerTransactionDetailState.EnableSave();
		}

		/// <summary>Saves a posting of 300 to 5000 against 360 from 2100, the difference taxed with S-IN.</summary>
		private void SaveTaxedPosting(string date, string reference)
		{
			Enter(date, reference, "5000", "2100", "300", "360");
			Page().TaxTypeComboBox.SelectedIndex = 1;
			// Leaving the combo runs its Leave handler, so the chosen tax type is applied before
			// the tax code is typed.
			Leave(Page().TaxTypeComboBox);
			EditCell(Page().NominalAccountSplitPanel1.Grid, TVNominalLedgerSplitPanel.COL_TAXCODE, 0, "S-IN");
			mHost.RunAction("SaveAction");
		}

		private void SelectDocumentType(string code)
		{
			ComboBox combo = Page().VTaxRegisterAndDocumentTypePanel1.DocumentTypeComboBox;
			// Matches an entry that starts with the code and a space, so "GJ" cannot match a
			// longer code; -1 if none matches.
			combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(code + " "));
			mForm.mNominalLedgerTransactionDetailState.DocumentTypeComboBoxExit();
		}

		private static List<NominalLedgerTransaction> Stored()
		{
			// Always reads the postings of company GB01, whatever company the view currently
			// shows.
			return NominalLedgerTransaction.GetTransactions(new ObjectID("CO-GB01"));
		}

		[Fact]
		public void OpensOnANewPostingAndPostsIt()
		{
			// A freshly opened view starts on the detail state with a new posting.
			Assert.Same(mForm.mNominalLedgerTransactionDetailState, Controller().GetCurrentState());
			Enter("2026-12-01", "R-1", "7500", "1200", "120");
			mHost.RunAction("SaveAction");
			Assert.Empty(mMessages);
			NominalLedgerTransaction posted = Stored().Single(t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-1");
			// Entries come back in line order, the debit account first, each as the oid of the
			// GB01 account.
			Assert.Equal(new[] { "ACC-GB-7500", "ACC-GB-1200" }, posted.GetEntries().Select(e => (string)e.GetOidAccount()));
			Assert.False(posted.GetIsUnfinished());
			// Posting puts the transaction in a batch that stays open while the view is in use.
			Assert.False(ObjectStore.Get<Batch>(posted.GetOidBatch()).IsClosed);
		}

		/// <summary>Posts a balanced posting of that reference on the given date (the page is on a new posting).</summary>
		private NominalLedgerTransaction Post(string date, string reference, string amount = "120")
		{
			Enter(date, reference, "7500", "1200", amount);
			mHost.RunAction("SaveAction");
			return Stored().Single(t => t.GetNominalTransactionBase().GetReferenceNumber() == reference);
		}

		private NominalLedgerTransactionListState List()
		{
			return mForm.mNominalLedgerTransactionListState;
		}

		private NominalLedgerTransactionSearchListState Search()
		{
			return mForm.mNominalLedgerTransactionSearchListState;
		}

		[Fact]
		public void RefusesUnbalancedPostingAndPostingsOutsideOpenPeriods()
		{
			Enter("2026-12-01", "R-2", "7500", "1200", "120", "100");
			mHost.RunAction("SaveAction");
			// Debit 120 against credit 100 is refused as out of balance by 20, formatted with N2
			// in the current culture.
			Assert.Equal("The lines are out of balance by " + 20m.ToString("N2") + ".", mMessages.Last());
			Page().VTransactionDateFinancialYearPanel1.DateField.Text = "2026-01-20";
			// Exiting the date field with a date in a closed period warns at once; after the lines
			// are balanced, Save is still refused with the period message.
			mForm.mNominalLedgerTransactionDetailState.TransactionDateFieldExit();
			Assert.Contains(mMessages, m => m.Contains("closed financial period"));
			SetLine(Page().NominalAccountSplitPanel1, 1, "1200", "", "120");
			mHost.RunAction("SaveAction");
			Assert.Equal("The financial period 1 of 2026 is closed.", mMessages.Last());
			// A date outside every financial year is refused outright, and none of the attempts
			// leaves a stored R-2.
			Page().VTransactionDateFinancialYearPanel1.DateField.Text = "2027-01-05";
			mHost.RunAction("SaveAction");
			Assert.Equal("Couldn't post without financial year", mMessages.Last());
			Assert.DoesNotContain(Stored(), t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-2");
		}

		[Fact]
		public void NumbersPostingsOfAnAutomaticDocumentType()
		{
			Enter("2026-12-02", "R-3", "7500", "1200", "50");
			// GJ numbers postings itself, so the sequence field is disabled and the first posting
			// of the type gets GJ0001, announced in a message.
			SelectDocumentType("GJ");
			Assert.False(Page().SequenceNumberEdit.Enabled);
			mHost.RunAction("SaveAction");
			Assert.Equal("Sequence Number is: GJ0001", mMessages.Last());
			Assert.Equal("GJ0001", (string)Stored().Single(t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-3").GetSequenceNumber());
		}

		[Fact]
		public void ProposesTheNextNumberOfATypedDocumentType()
		{
			SelectDocumentType("BK");
			Assert.True(Page().SequenceNumberEdit.Enabled);
			// For BK the user types the number, and entering the field proposes the next free one,
			// BK100.
			mForm.mNominalLedgerTransactionDetailState.SequenceNumberEditEnter();
			Assert.Equal("BK100", Page().SequenceNumberEdit.Text);
		}

		[Fact]
		public void SavesAnUnfinishedPostingWithoutPostingIt()
		{
			// Debit 80 against credit 30 would be refused by Save; the unfinished save stores it
			// anyway, without any message, flagged as unfinished.
			Enter("2026-12-03", "R-4", "7500", "1200", "80", "30");
			mForm.SaveUnfinishedAction.DoExecute();
			NominalLedgerTransaction parked = Stored().Single(t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-4");
			Assert.True(parked.GetIsUnfinished());
			Assert.Empty(mMessages);
		}

		[Fact]
		public void CancelDropsTheEdits()
		{
			Enter("2026-12-04", "R-5", "7500", "1200", "10");
			// Cancel clears the page back to an empty new posting that counts as unchanged.
			Assert.True(mForm.CancelAction.DoExecute());
			Assert.Equal("", Page().ReferenceEdit.Text);
			Assert.False(mForm.mNominalLedgerTransactionDetailState.IsChanged());
		}

		[Fact]
		public void ListsTheBatchesAndThePostingsOfTheSelectedOne()
		{
			Post("2026-12-05", "R-6");
			// Back from the detail goes to the posting list of the current batch, and Back again
			// goes to the batch list, where the open batch counts one posting.
			mHost.RunAction("BackAction");
			Assert.Same(List(), Controller().GetCurrentState());
			Assert.Equal(new[] { "R-6" }, List().GetBoList().Select(t => (string)t.GetNominalTransactionBase().GetReferenceNumber()));
			mHost.RunAction("BackAction");
			NLBatchListState batches = mForm.mNominalLedgerTransactionBatchListState;
			Assert.Same(batches, Controller().GetCurrentState());
			Assert.False(batches.GetSelected().IsClosed);
			Assert.Equal("1", mForm.BatchListPanel1.Grid.GetCellValueAsString(TVBatchListPanel.COL_COUNT, 0));
		}

		[Fact]
		public void ReversesAPostingFromTheList()
		{
			Post("2026-12-06", "R-7");
			mHost.RunAction("BackAction");
			Assert.True(mForm.VNominalLedgerTransactionListFrame1.CancelAction.Enabled);
			// Reversing stores a second posting with the same reference. The original is marked
			// cancelled, and the reversal's first entry credits the 120 that was debited.
			mForm.VNominalLedgerTransactionListFrame1.CancelAction.DoExecute();
			List<NominalLedgerTransaction> both = Stored().Where(t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-7").ToList();
			Assert.Equal(2, both.Count);
			Assert.True(both.Single(t => !t.IsReversal()).GetNominalTransactionBase().IsCancelled());
			Assert.Equal(120m, (decimal)both.Single(t => t.IsReversal()).GetEntries()[0].GetCredit());
			Assert.False(List().IsCancellable());
			// The row of the original is looked up by reference, skipping the reversal, since the
			// list now holds both.
			int row = List().GetBoList().FindIndex(t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-7" && !t.IsReversal());
			Assert.Equal(new[] { 1m.ToString("N2"), "", 1m.ToString("N2") }, new[] { 10, 11, 12 }.Select(c => mForm.VNominalLedgerTransactionListFrame1.Grid.GetCellValueAsString(c, row)));
		}

		[Fact]
		public void DeletesOnlyUnfinishedPostings()
		{
			Post("2026-12-07", "R-8");
			Enter("2026-12-07", "R-9", "7500", "1200", "5");
			mForm.SaveUnfinishedAction.DoExecute();
			mHost.RunAction("BackAction");
			List<string> listed = List().GetBoList().Select(t => (string)t.GetNominalTransactionBase().GetReferenceNumber()).ToList();
			List().SetSelected(listed.IndexOf("R-8"));
			// A finished posting can't be deleted; the unfinished one is selected next and removed
			// by Delete.
			Assert.False(Controller().IsDeleteable());
			List().SetSelected(listed.IndexOf("R-9"));
			mHost.RunAction("DeleteAction");
			Assert.DoesNotContain(Stored(), t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-9");
		}

		[Fact]
		public void SearchesPostingsByFilterAndReversesOne()
		{
			// Extras > Search is refused while the document date holds no date (it says so once), and runs once mended
			TestHost.TypeText(Page().DocumentDateField, "abc");
			// The menu is found by its text, whose & marks the access key.
			ToolStripMenuItem extras = (ToolStripMenuItem)mHost.GetMainForm().MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "E&xtras");
			ToolStripItem search = extras.DropDownItems.Cast<ToolStripItem>().Single(i => i.Name == "Search1");
			Assert.True(search.Available && search.Enabled);
			search.PerformClick();
			TestHost.Pump();
			// Text that is not a date blocks the search with exactly one message, and the view
			// stays on the detail state.
			Assert.Equal(string.Format(TVDateField.NoDateText, "abc"), mMessages.Single());
			Assert.Same(mForm.mNominalLedgerTransactionDetailState, Controller().GetCurrentState());
			// Once the field is emptied, the search opens without a new message, showing an empty
			// list until the filter is applied with Reload.
			TestHost.TypeText(Page().DocumentDateField, "");
			search.PerformClick();
			TestHost.Pump();
			Assert.Single(mMessages);
			Assert.Same(Search(), Controller().GetCurrentState());
			Assert.Empty(Search().GetBoList());
			mForm.VTransactionSearchListFrame1.FromTransactionDateDateField.Text = "2026-02-01";
			mHost.RunAction("ReloadAction");
			// The from-date filter brings up the two seeded GB01 postings 2602 and 2603; reversing
			// the first marks NLT-GB01-2602 cancelled.
			Assert.Equal(new[] { "2602", "2603" }, Search().GetBoList().Select(t => (string)t.GetSequenceNumber()));
			Assert.False(mForm.StopAction.Enabled);
			Search().SetSelected(0);
			Assert.True(mForm.VTransactionSearchListFrame1.ReverseAction.DoExecute());
			Assert.True(NominalLedgerTransaction.GetTransaction("NLT-GB01-2602").GetNominalTransactionBase().IsCancelled());
		}

		[Fact]
		public void OpensTheGivenPostingFromAnotherView()
		{
			// The test's own host is disposed so that the views below open in a second host, which
			// the using block closes.
			mHost.Dispose();
			using (TestHost host = new TestHost())
			{
				// Opening with an oid and a company goes straight to that posting's detail and
				// selects the batch it belongs to.
				TVNominalLedgerTransactionForm form = host.OpenView<TVNominalLedgerTransactionForm>("OID=NLT-GB01-2602;COMPANY=CO-GB01");
				Assert.Same(form.mNominalLedgerTransactionDetailState, form.GetDocumentController().GetCurrentState());
				Assert.Equal("2602", form.NominalLedgerTransactionDetailFrame_0.SequenceNumberEdit.Text);
				Assert.Equal("BAT-GB01-1", form.mNominalLedgerTransactionBatchListState.GetSelected().GetStoreOid());
				// Without COMPANY the view takes the company from the posting itself, here PL01,
				// and fills the page from it.
				TVNominalLedgerTransactionForm other = host.OpenView<TVNominalLedgerTransactionForm>("OID=NLT-PL01-1");
				Assert.Equal("PL01", other.FirmaComboBox.Text.Split(' ')[0]);
				Assert.Equal("PL-RENT-05", other.NominalLedgerTransactionDetailFrame_0.ReferenceEdit.Text);
				Assert.Equal("2026", other.NominalLedgerTransactionDetailFrame_0.VTransactionDateFinancialYearPanel1.FinancialYearComboBox.Text);
			}
		}

		[Fact]
		public void AMissingPostingIsToldAndTheViewOpensOnANewOne()
		{
			// An oid that isn't stored is reported once, and the view falls back to a new posting
			// on the detail state.
			TVNominalLedgerTransactionForm form = mHost.OpenView<TVNominalLedgerTransactionForm>("OID=NOPE-99");
			Assert.Equal("The posting doesn't exist (any more).", mMessages.Single());
			Assert.Same(form.mNominalLedgerTransactionDetailState, form.GetDocumentController().GetCurrentState());
		}

		[Fact]
		public void NewOnTheSearchPageStartsAPosting()
		{
			// New from the search state returns to the detail page with a new, editable posting in
			// the current financial year.
			mForm.SearchAction.DoExecute();
			mHost.RunAction("NewAction");
			Assert.Same(mForm.mNominalLedgerTransactionDetailState, Controller().GetCurrentState());
			Assert.True(Page().ReferenceEdit.Enabled);
			Assert.Equal("2026", Page().VTransactionDateFinancialYearPanel1.FinancialYearComboBox.Text);
			Page().ReferenceEdit.Text = "R-17";
			SetLine(Page().NominalAccountSplitPanel1, 0, "7500", "40", "");
			SetLine(Page().NominalAccountSplitPanel1, 1, "1200", "", "40");
			mHost.RunAction("SaveAction");
			Assert.Contains(Stored(), t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-17");
		}

		[Fact]
		public void TakesTheRateOfAForeignCurrency()
		{
			Enter("2026-12-08", "R-10", "7500", "1200", "100");
			Page().CurrencyComboBox.SelectedIndex = Page().CurrencyComboBox.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("USD"));
			// Choosing USD and running CurrencyChanged fills the rate 0.8, so 100 in USD is stored
			// with a base total of 100 × 0.8 = 80.
			mForm.mNominalLedgerTransactionDetailState.CurrencyChanged();
			Assert.Equal(0.8m, Page().RateEdit.GetDecimal());
			mHost.RunAction("SaveAction");
			NominalTransactionBase header = Stored().Single(t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-10").GetNominalTransactionBase();
			Assert.Equal("USD", header.GetForeignCurrencyRate().GetCurrency().Code);
			Assert.Equal(80m, (decimal)header.GetForeignCurrencyRate().GetBaseTotal());
		}

		[Fact]
		public void AppliesAPreset()
		{
			Page().PresetComboBox.SelectedIndex = 1;
			// Preset 1 fills the first line with account 7100 Rent, and the debit sum shows 1500
			// in the base currency GBP.
			mForm.mNominalLedgerTransactionDetailState.PresetComboBoxItemSelected();
			Assert.Equal("7100 Rent", Page().NominalAccountSplitPanel1.Grid.Rows[0].Cells[TVNominalLedgerSplitPanel.COL_ACCOUNT].Value);
			Assert.Equal(1500m.ToString("N2") + " GBP", Page().VTransactionSumPanel1.DebitSumLabel.Text);
		}

		[Fact]
		public void NumpadPlusBalancesTheCurrentLine()
		{
			Enter("2026-12-09", "R-11", "7500", "1200", "70", "");
			Page().NominalAccountSplitPanel1.Grid.CurrentCell = Page().NominalAccountSplitPanel1.Grid.Rows[1].Cells[0];
			mForm.HandleKeyDown(mForm, new KeyEventArgs(Keys.Add));
			mForm.HandleKeyPressed(mForm, new KeyPressEventArgs('+'));
			Assert.Equal(70m.ToString("N2"), Page().NominalAccountSplitPanel1.Grid.Rows[1].Cells[TVNominalLedgerSplitPanel.COL_CREDIT].Value);
		}

		[Fact]
		public void PrintsThePostingDocumentAndTheBatchJournal()
		{
			Post("2026-12-10", "R-12");
			mHost.RunAction("BackAction");
			mHost.RunAction("PrintAction");
			mHost.RunAction("BackAction");
			mForm.PrintBatchAction.DoExecute();
			// Each print writes a file into the data folder's "reports" directory, named after the
			// report; both must mention R-12.
			string[] reports = System.IO.Directory.GetFiles(System.IO.Path.Combine(mHost.GetDataFolder(), "reports"));
			Assert.Contains(reports, r => System.IO.Path.GetFileName(r).StartsWith("NLPostingDocument") && System.IO.File.ReadAllText(r).Contains("R-12"));
			Assert.Contains(reports, r => System.IO.Path.GetFileName(r).StartsWith("NLBatchJournal") && System.IO.File.ReadAllText(r).Contains("R-12"));
			// In this setup both archive actions stay disabled after printing.
			Assert.False(mForm.ArchiveAction.Enabled);
			Assert.False(mForm.ActionCallArchive.Enabled);
		}

		/// <summary>Leaves a field for the next one, as Tab does (its Leave handler runs).</summary>
		private static void Leave(Control field)
		{
			field.Focus();
			// Moves forward through tab stops, into nested containers and wrapping, as Tab does,
			// so the field's Leave handler runs.
			field.FindForm().SelectNextControl(field, true, true, true, true);
			TestHost.Pump();
		}

		/// <summary>The rows (cells) of the report written last whose name starts so.</summary>
		private List<string[]> Report(string name)
		{
			// Takes the newest file whose name starts with the given name; Last throws if none
			// exists. Each line is split on tabs into cells.
			string file = System.IO.Directory.GetFiles(System.IO.Path.Combine(mHost.GetDataFolder(), "reports")).Where(r => System.IO.Path.GetFileName(r).StartsWith(name)).OrderBy(r => System.IO.File.GetLastWriteTimeUtc(r)).Last();
			return System.IO.File.ReadAllLines(file).Select(l => l.Split('\t')).ToList();
		}

		[Fact]
		public void TotalsAndPrintsTheBatchWithTaxLinesInTheBaseCurrency()
		{
			SaveTaxedPosting("2026-12-14", "PUR-331");
			Enter("2026-12-14", "US-INV-9", "7500", "1200", "250");
			Page().CurrencyComboBox.SelectedIndex = Page().CurrencyComboBox.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith("USD"));
			Leave(Page().CurrencyComboBox);
			mHost.RunAction("SaveAction");
			Assert.Empty(mMessages);
			mHost.RunAction("BackAction");
			// Clicks column 1 in the row of PUR-331, so DetailAction opens that posting rather
			// than the last one saved.
			ClickCell(mForm.VNominalLedgerTransactionListFrame1.Grid, 1, List().GetBoList().FindIndex(t => t.GetNominalTransactionBase().GetReferenceNumber() == "PUR-331"));
			mHost.RunAction("DetailAction");
			mHost.RunAction("PrintAction");
			// Numeric cells are normalised through decimal.Parse with "0.##", so "60.00" reads as
			// "60" and "0.00" as "0". The row starting with 2201 must carry the 60 taxed
			// difference.
			Assert.Equal(new[] { "2201", "", "60", "0" }, Report("NLPostingDocument").Single(r => r[0] == "2201").Select(c => c.Length > 0 && char.IsDigit(c[0]) ? decimal.Parse(c).ToString("0.##") : c));
			mHost.RunAction("BackAction");
			mHost.RunAction("BackAction");
			// The batch totals are in the base currency: 360 from PUR-331 plus 250 USD × 0.8 = 200
			// from US-INV-9, giving 560 on each side.
			Assert.Equal(560m.ToString("N2"), mForm.BatchListPanel1.Grid.GetCellValueAsString(TVBatchListPanel.COL_DEBIT, 0));
			Assert.Equal(560m.ToString("N2"), mForm.BatchListPanel1.Grid.GetCellValueAsString(TVBatchListPanel.COL_CREDIT, 0));
			mForm.PrintBatchAction.DoExecute();
			// The journal's last row is the total over the 2 postings, written with two decimals
			// and a dot.
			Assert.Equal(new[] { "Total", "2", "560.00", "560.00" }, Report("NLBatchJournal").Last());
		}

		[Fact]
		public void AllocatesBalancingOpenItems()
		{
			mForm.SearchAction.DoExecute();
			mForm.VTransactionSearchListFrame1.ReferenceNumberEdit.Text = "";
			mForm.VTransactionSearchListFrame1.FromTransactionDateDateField.Text = "2025-03-01";
			mForm.VTransactionSearchListFrame1.ToTranscationDateDateField.Text = "2025-03-01";
			mHost.RunAction("ReloadAction");
			// the posting's detail keeps an unsaved change through its allocation (a child page) and Back
			mHost.RunAction("DetailAction");
			TestHost.TypeText(mForm.NominalLedgerTransactionDetailFrame_1.ReferenceEdit, "REF-77");
			Assert.True(mForm.NLAllocationAction.DoExecute());
			mHost.RunAction("BackAction");
			Assert.Equal("REF-77", mForm.NominalLedgerTransactionDetailFrame_1.ReferenceEdit.Text);
			Assert.True(Controller().IsSaveable());
			Assert.True(mForm.NLAllocationAction.DoExecute());
			VNLAccountOpenItem.NLAllocationListState allocation = mForm.mNLAllocationFormHelper.GetAllocationListState();
			Assert.Same(allocation, Controller().GetCurrentState());
			// The open items come in this order with these debits; ticking row 0 alone is refused
			// as unbalanced.
			Assert.Equal(new[] { 1200m, 0m, 2400m }, allocation.GetBoList().Select(i => (decimal)i.GetDebit()));
			allocation.GridCheckBoxClick(0, 0, true);
			mHost.RunAction("SaveAction");
			Assert.Contains("don't balance", mMessages.Last());
			// With row 1 ticked too, Save goes through, the two ticked items leave the list and
			// one allocation is stored.
			allocation.GridCheckBoxClick(0, 1, true);
			mHost.RunAction("SaveAction");
			Assert.Single(allocation.GetBoList());
			Assert.Single(ObjectStore.GetAll<NLAccountAllocation>());
		}

		[Fact]
		public void OpensTheChartOfAccountsAsAnotherView()
		{
			mForm.ChartOfAccountsAction.DoExecute();
			// The chart of accounts opens in another view; the check only needs a recorded message
			// naming TVNominalLedgerForm.
			Assert.Contains(mMessages, m => m.Contains("TVNominalLedgerForm"));
		}

		[Fact]
		public void ClosingClosesTheBatchUnlessAskedNotTo()
		{
			Batch batch = ObjectStore.Get<Batch>(Post("2026-12-11", "R-13").GetOidBatch());
			mHost.RunAction("BackAction");
			// Closing this way leaves the batch open, so reopening the view asks whether to
			// continue an open batch. mAnswer is Yes, so the view lands on the batch list.
			Assert.True(mForm.CloseWithoutCloseBatchAction.DoExecute());
			Assert.False(ObjectStore.Get<Batch>(batch.GetStoreOid()).IsClosed);
			TVNominalLedgerTransactionForm again = mHost.OpenView<TVNominalLedgerTransactionForm>("COMPANY=CO-GB01");
			Assert.Contains("You have open batches. Do you want to continue one of them?", mMessages);
			Assert.Same(again.mNominalLedgerTransactionBatchListState, again.GetDocumentController().GetCurrentState());
			// A normal close, pumped through, closes the batch that stayed open.
			again.Close();
			TestHost.Pump();
			Assert.True(ObjectStore.Get<Batch>(batch.GetStoreOid()).IsClosed);
		}

		[Fact]
		public void KeepsTheInputLoopOfTheUser()
		{
			// The chosen input loop is stored as the current user's only NL_TRANSACTION setting,
			// as the Loop value's number, and a newly opened view reads it back as checked.
			mForm.InvoiceLoopReferenceNumberAction.DoExecute();
			Setting stored = Setting.GetSettings(Priravio.Instance().GetUserID().ToString(), "NL_TRANSACTION").Single();
			Assert.Equal(((int)TransactionBaseControllerInterface.Loop.REFERENCE_NUMBER).ToString(), stored.GetValue());
			TVNominalLedgerTransactionForm again = mHost.OpenView<TVNominalLedgerTransactionForm>();
			Assert.True(again.InvoiceLoopReferenceNumberAction.Checked);
		}

		[Fact]
		public void SwitchingCompanyStartsAPostingOfThatCompany()
		{
			SelectCompany("DE01");
			Enter("2026-12-12", "R-14", "4930", "1200", "40");
			// DE01 has a single financial year; Single throws if there are none or several.
			Page().VTransactionDateFinancialYearPanel1.SetFinancialYear(FinancialYear.GetFinancialYears(new ObjectID("CO-DE01")).Single());
			mHost.RunAction("SaveAction");
			Assert.Equal("CO-DE01", (string)NominalLedgerTransaction.GetTransactions(new ObjectID("CO-DE01")).Single().GetOidCompany());
		}

		[Fact]
		public void SwitchingCompanyAsksOnlyAboutAChangedPostingAndSavesItInItsOwn()
		{
			SaveTaxedPosting("2026-12-12", "R-18");
			// Switching company from a posting opened unchanged from the list asks nothing.
			mHost.RunAction("BackAction");
			mHost.RunAction("DetailAction");
			SelectCompany("DE01");
			Assert.Empty(mMessages);
			SelectCompany("GB01");
			mHost.RunAction("DetailAction");
			mHost.RunAction("DetailAction");
			TypeText(Page().ReferenceEdit, "R-19");
			// After the reference is typed, the switch asks the save-changes question. mAnswer Yes
			// stores R-19 under GB01, the company it was entered in.
			SelectCompany("DE01");
			Assert.Equal(TVMessageDialog.SaveChangesText, mMessages.Last());
			Assert.Contains(Stored(), t => t.GetNominalTransactionBase().GetReferenceNumber() == "R-19");
		}

		/// <summary>Clicks a button where the user sees it: the shown control on top at its middle must be the button.</summary>
		private static void ClickWhereShown(Button button)
		{
			// Takes the button's middle in screen coordinates and walks down the visible child
			// controls under that point; the deepest one must be the button itself, so it isn't
			// hidden or covered.
			System.Drawing.Point point = button.PointToScreen(new System.Drawing.Point(button.Width / 2, button.Height / 2));
			Control at = button.FindForm(), child;
			while ((child = at.GetChildAtPoint(at.PointToClient(point), GetChildAtPointSkip.Invisible)) != null)
				at = child;
			Assert.Same(button, at);
			button.PerformClick();
			TestHost.Pump();
		}

		[Fact]
		public void LinksAPuraIvaInvoiceOrCreditNote()
		{
			SelectCompany("ES01");
			Enter("2026-12-13", "R-15", "4930", "1200", "121");
			Page().VTransactionDateFinancialYearPanel1.SetFinancialYear(FinancialYear.GetFinancialYears(new ObjectID("CO-ES01")).Single());
			// The handler is registered before the click, because the click opens the dialog
			// modally and the handler must act inside it.
			WhenShown<VInvoiceOrCreditNoteTransaction.TVSearchTransactionDialog>(dialog =>
			{
				// The dialog lists the two ES01 documents in this order; choosing the second links
				// invoice INV-ES01-2 to the posting.
				Assert.Equal(new[] { "FV-2026-7", "FR-2026-1" }, dialog.GetTransactions().Select(t => (string)t.GetReferenceNumber()));
				dialog.SetSelected(1);
				ClickWhereShown(dialog.OkButton);
			});
			ClickWhereShown(Page().PuraIvaEditPanel.Controls.OfType<Button>().Single());
			Assert.Equal("FR-2026-1", Page().PuraIvaEditPanel.Text);
			mHost.RunAction("SaveAction");
			NominalLedgerTransaction posted = NominalLedgerTransaction.GetTransactions(new ObjectID("CO-ES01")).Single();
			Assert.Equal("INV-ES01-2", (string)posted.GetPuraIvaTo().GetOidInvoiceOrCreditNote());
		}

		[Fact]
		public void LinksTheCorrectedPosting()
		{
			SelectCompany("PL01");
			Enter("2026-12-13", "R-16", "4210", "1200", "100");
			Page().VTransactionDateFinancialYearPanel1.SetFinancialYear(FinancialYear.GetFinancialYears(new ObjectID("CO-PL01")).Single());
			// Ticking the correction check box enables the lookup. In the dialog, Start searches
			// and OK takes the selected result, after "PL-RENT" was typed into the field.
			TestHost.Click(Page().HasCorrectionDocumentVCheckBox);
			WhenShown<TVSearchNLTransactionDialog>(dialog =>
			{
				ClickWhereShown(dialog.VTransactionSearchListFrame1.StartButton);
				ClickWhereShown(dialog.OkButton);
			});
			Page().CorrectionDocumentVEditPanel.Text = "PL-RENT";
			ClickWhereShown(Page().CorrectionDocumentVEditPanel.Controls.OfType<Button>().Single());
			Assert.Equal("PL-RENT-05", Page().CorrectionDocumentVEditPanel.Text);
			mHost.RunAction("SaveAction");
			// The seeded PL01 posting is left out, so Single finds the new one, which must point
			// to NLT-PL01-1 as the corrected document.
			NominalLedgerTransaction posted = NominalLedgerTransaction.GetTransactions(new ObjectID("CO-PL01")).Single(t => t.GetStoreOid() != "NLT-PL01-1");
			Assert.True(posted.GetIsCorrectionDocument());
			Assert.Equal("NLT-PL01-1", (string)posted.GetCorrectionDocument().GetOidInvoiceOrCreditNote());
		}
	}
}
