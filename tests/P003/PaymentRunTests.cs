/*
 * Tests of the payment run views, each driven through the main window like a user would. A test
 * opens a view through TestHost and builds a session with CreateSession: New, the name, an
 * optional settings callback, bank account 1200, then Save. It then reads the stored session back
 * through ObjectStore and checks grids, report files, bank files and ledger sums. The
 * constructor's save-dialog responder sends every saved file into the host's data folder and
 * records its path in mSavedFiles. Release must run before the print, bank-file and post actions.
 * WhenShown must be set up before the action that opens a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VPayment;
using Xunit;

namespace Tests.P003
{
	/// <summary>The jobs of the payment runs (003), run from the main window on sessions created there.</summary>
	public class PaymentRunTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each Fact and disposes it afterwards, so every test gets
		/// its own host and data.
		/// </summary>
		private readonly TestHost mHost = new TestHost();
		/// <summary>
		/// Full paths of the files the save dialog accepted, in the order they were saved. Tests
		/// call Single() on it when one file is expected, and pick by extension when two are.
		/// </summary>
		private readonly List<string> mSavedFiles = new List<string>();

		public PaymentRunTests()
		{
			// The responder is static, so each instance replaces it. It rewrites the proposed file
			// name and answers OK, so the save goes ahead without a real dialog.
			TVSaveFileDialog.Responder = dialog =>
			{
				// Path.Combine returns the second argument unchanged when it is rooted. A bare
				// file name lands in the data folder, where File.ReadAllText below finds it.
				dialog.FileName = Path.Combine(mHost.GetDataFolder(), dialog.FileName);
				mSavedFiles.Add(dialog.FileName);
				return DialogResult.OK;
			};
		}

		/// <summary>
		/// The responder is cleared before the host is disposed, so a save dialog raised while the
		/// host shuts down can no longer add to this instance's list.
		/// </summary>
		public void Dispose()
		{
			TVSaveFileDialog.Responder = null;
			mHost.Dispose();
		}

		/// <summary>
		/// Single() throws when no session has the name, for example after a refused save. It also
		/// throws when two have it, so each test uses its own session names.
		/// </summary>
		private static GeneratePaymentSession Stored(string name)
		{
			return ObjectStore.GetAll<GeneratePaymentSession>(s => s.GetName() == name).Single();
		}

		/// <summary>Opens a tab as a click on its header does.</summary>
		internal static void Open(TabPage tab)
		{
			((TabControl)tab.Parent).SelectedTab = tab;
			// Lets the form process its queued messages, so the tab-change handlers have run
			// before the caller reads or types on the page.
			TestHost.Pump();
		}

		/// <summary>
		/// New session of the run: its name typed on the General tab, what the settings do there (or on the tabs they
		/// open), the company bank account 1200 on the bank-account page, then Save (which generates the proposal).
		/// </summary>
		internal static GeneratePaymentSession CreateSession(TestHost host, TVPaymentBaseForm form, string name, Action<TVGeneratePaymentSessionDetailFrame> settings = null)
		{
			// New puts the view into the session detail state. The settings callback runs after
			// the name is typed and before the bank account is added, so it may open any tab.
			// AddBankAccount opens its own page.
			host.RunAction("NewAction");
			TVGeneratePaymentSessionDetailFrame frame = form.VGeneratePaymentSessionDetailFrame1;
			// The name box is on the General tab, which is opened first because a previous session
			// may have left another tab selected.
			Open(frame.TabSheet1);
			TestHost.TypeText(frame.NameEdit, name);
			// A null callback keeps the session's default settings. The callbacks in this class
			// set dates, tick boxes and type into combo boxes.
			if (settings != null)
				settings(frame);
			// Every session built here pays from company bank account 1200. Tests that need
			// another account build the session by hand.
			AddBankAccount(form, "1200");
			host.RunAction("SaveAction");
			// When Save was refused, no session with that name exists, and Stored fails the test
			// at this point.
			return Stored(name);
		}

		/// <summary>Adds a row on the session's bank-account page (its menu's New) and types the account's code into it (none: the row stays empty).</summary>
		private static void AddBankAccount(TVPaymentBaseForm form, string code)
		{
			// The frame is taken from the form so other test classes can pass any view derived
			// from TVPaymentBaseForm.
			TVGeneratePaymentSessionDetailFrame frame = form.VGeneratePaymentSessionDetailFrame1;
			Open(frame.BankAccounts);
			// The list's own New adds the row. The empty list's blank row cannot be edited, as a
			// test below asserts.
			frame.VPaymentSessionBankAccountListFrame1.NewAction.DoExecute();
			// The code goes into column 0 of the last row, which is taken to be the row that New
			// just added.
			VStateGrid grid = frame.VPaymentSessionBankAccountListFrame1.Grid;
			// A null code leaves the row empty, which the test of the empty-row message relies on.
			if (code != null)
				TestHost.EditCell(grid, 0, grid.RowCount - 1, code);
		}

		/// <summary>Ticks "free for payment" and saves.</summary>
		private void Release(TVPaymentBaseForm form)
		{
			// The release check box is on the workflow tab, which must be shown before it is
			// clicked.
			Open(form.VGeneratePaymentSessionDetailFrame1.WorkflowTabSheet);
			TestHost.Click(form.VGeneratePaymentSessionDetailFrame1.FreeForPaymentOKCheckBox);
			// A click toggles the box. This assertion catches a session that was already released,
			// where the click would have unticked it.
			Assert.True(form.VGeneratePaymentSessionDetailFrame1.FreeForPaymentOKCheckBox.Checked);
			// The release counts only once saved. Post, print and bank-file actions are run after
			// this.
			mHost.RunAction("SaveAction");
		}

		/// <summary>
		/// Run B's proposal is left on its open-items tab. Run A's proposal, opened afterwards, is
		/// then expected on that same tab, and switching it to payments raises no message.
		/// </summary>
		[Fact]
		public void AProposalOpenedOnItsOpenItemsSwitchesToItsPayments()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Run A");
			mHost.RunAction("BackAction");
			CreateSession(mHost, form, "Run B");
			mHost.RunAction("DetailAction");
			Open(form.VGeneratePaymentDetailFrame1.OpenItemTabSheet);
			mHost.RunAction("BackAction");
			mHost.RunAction("BackAction");
			DataGridView list = form.VGeneratePaymentSessionListFrame1.Grid;
			// The name may be shown in column 0 or column 1, so both are checked. Single()
			// requires exactly one row for Run A, and clicking its first cell makes it current.
			TestHost.ClickCell(list, 0, Enumerable.Range(0, list.RowCount).Single(r => Equals(list[0, r].FormattedValue, "Run A") || Equals(list[1, r].FormattedValue, "Run A")));
			// The first DetailAction enters the session detail, and the second enters its
			// proposal.
			mHost.RunAction("DetailAction");
			mHost.RunAction("DetailAction");
			Assert.Same(form.VGeneratePaymentDetailFrame1.OpenItemTabSheet, form.VGeneratePaymentDetailFrame1.PageControl1.SelectedTab);
			Open(form.VGeneratePaymentDetailFrame1.PaymentsTabSheet);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void SavingAPaymentsSessionGeneratesTheProposal()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			// The seed gives one payment to L3000 of 1400. The other tests assert amounts that add
			// up to it: ER-4001 1200 + ER-4002 300 + GS-4001 −100 = 1400.
			GeneratePaymentSession session = CreateSession(mHost, form, "March suppliers");
			GeneratePayment payment = session.GetGeneratePayments().Single();
			Assert.Equal("L3000", payment.PersonalAccountCode);
			Assert.Equal(1400m, payment.Amount);
			Assert.Equal("1200", payment.BankAccountCode);
			Assert.Equal(new[] { "ER-4001", "ER-4002", "GS-4001" }, payment.GeneratePaymentOpenItems.Select(o => o.ReferenceNumber).OrderBy(r => r).ToArray());
			List<GeneratePaymentErrorlist> errors = session.GetGeneratePaymentErrorlists().ToList();
			// L3001 is kept out of the payments and listed as an error because it has no bank
			// address. The blocked item ER-4003 is listed in the same way.
			Assert.Contains(errors, e => e.PersonalAccountCode == "L3001" && e.Message == GeneratePaymentErrormessageEnum.GPE_NO_BANK_ADDRESS);
			Assert.Contains(errors, e => e.ReferenceNumber == "ER-4003" && e.Message == GeneratePaymentErrormessageEnum.GPE_BLOCKED);
			TVGeneratePaymentSessionDetailFrame frame = form.VGeneratePaymentSessionDetailFrame1;
			Open(frame.ErrorsTabSheet);
			DataGridView grid = frame.VGeneratePaymentErrorListFrame1.Grid;
			// The error grid's columns are looked up by name here. Single() requires exactly one
			// error row for ER-4003.
			int row = Enumerable.Range(0, grid.RowCount).Single(r => Equals(grid["Grid_column_ReferenceNumber", r].FormattedValue, "ER-4003"));
			// The shown text joins the sequence-number cell and the message cell with a space.
			Assert.Equal("4004 Open item is blocked", grid["Grid_column_SequenceNumber", row].FormattedValue + " " + grid["Grid_column_6", row].FormattedValue);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void ASessionsBankAccountRowIsFilledFromItsCodeAndNotSavedEmpty()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			mHost.RunAction("NewAction");
			form.VGeneratePaymentSessionDetailFrame1.NameEdit.Text = "Typed accounts";
			form.VGeneratePaymentSessionDetailFrame1.PageControl1.SelectedTab = form.VGeneratePaymentSessionDetailFrame1.BankAccounts;
			TestHost.Pump();
			// The name is set straight on the Text property, not typed; the save below still
			// refuses the session because of the empty bank-account row.
			Assert.False(form.VGeneratePaymentSessionDetailFrame1.VPaymentSessionBankAccountListFrame1.Grid.CanEditCell(0, 0)); // the empty list's blank row: a row comes with New
			// A null code adds a row that stays empty, so the save below has one incomplete row to
			// refuse.
			AddBankAccount(form, null);
			mHost.RunAction("SaveAction");
			Assert.Contains("Please choose a bank account for each row.", mHost.GetMessages());
			// The refusal stores nothing at all, not even a session without bank accounts.
			Assert.Empty(ObjectStore.GetAll<GeneratePaymentSession>());
			VStateGrid grid = form.VGeneratePaymentSessionDetailFrame1.VPaymentSessionBankAccountListFrame1.Grid;
			TestHost.EditCell(grid, 0, 0, "1210");
			// Typing only the code fills the other cells of the row. Columns 1, 5, 8 and 9 are
			// read as the account's name, currency, maximum total and payment type.
			Assert.Equal("Sparkasse KoelnBonn EUR 1,000.00 Bank transfer", string.Join(" ", new[] { 1, 5, 8, 9 }.Select(c => grid[c, 0].FormattedValue)));
			mHost.RunAction("SaveAction");
			// While the cell is still being edited, its text lives in the editing control and not
			// in FormattedValue, so the helper reads whichever of the two is current.
			Func<object> shown = () => grid.IsCurrentCellInEditMode && grid.CurrentCell == grid[0, 0] ? grid.EditingControl.Text : grid[0, 0].FormattedValue;
			Assert.Equal("1210", shown());
			// Back and Detail reload the session, so the second check sees the saved value rather
			// than what was typed.
			mHost.RunAction("BackAction");
			mHost.RunAction("DetailAction");
			Assert.Equal("1210", shown());
			PaymentSessionBankAccount account = Stored("Typed accounts").GetPaymentSessionBankAccount();
			// The maximum total of 1000 stored here is why account 1210 cannot carry L3000's 1400
			// in the maximum-total test below.
			Assert.Equal("1210 EUR 1000", account.GetBankAccount().Code + " " + account.GetCurrency().Code + " " + account.GetMaxTotalOfPayments().ToDecimal().ToString("0"));
		}

		[Fact]
		public void MovingBetweenPagesKeepsWhatAPrintStamped()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Stamped run");
			Release(form);
			// Printing cheques stamps the session's cheques box, which the next assertion reads on
			// the page.
			form.ChequeAction.DoExecute();
			Assert.True(form.VGeneratePaymentSessionDetailFrame1.ChequesOKCheckBox.Checked);
			// Each call reads the session again, so the count reflects what the store holds at
			// that moment.
			Func<int> protocolled = () => VFrameworkComponents.ProtocolEntry.GetProtocolEntries("GeneratePaymentSession", Stored("Stamped run").GetStoreOid()).Count;
			int entries = protocolled();
			mHost.RunAction("DetailAction");
			mHost.RunAction("BackAction");
			// Going from the proposal back to the list through the session detail must neither
			// write the session again nor add protocol entries. Both are checked against the
			// values taken before.
			mHost.RunAction("BackAction");
			Assert.True(Stored("Stamped run").GetCheques().GetOK());
			Assert.Equal(entries, protocolled());
		}

		/// <summary>The released bills run's proposal is opened and left; on its Bill Payables page, L3000 (whose bank address has no SEPA mandate) shows empty Sepa Mandate Date, Sepa Last Usage and Valid Until cells, and its Due Date in the column's format.</summary>
		[Fact]
		public void AReleasedBillsProposalIsOpenedAndLeft()
		{
			var form = mHost.OpenView<TVBillPayableForm>();
			// The bills view also uses CreateSession, with a transaction date set through the
			// callback.
			CreateSession(mHost, form, "Bills May", frame => frame.TransactionDateDateField.SetDate(new VDate(new DateTime(2026, 4, 1))));
			Release(form);
			mHost.RunAction("DetailAction");
			// The proposal of a released session opens in the form's own proposal state. Leaving
			// it returns to the session detail state, checked below.
			Assert.Same(form.mGeneratePaymentDetailState, form.GetDocumentController().GetCurrentState());
			Open(form.VGeneratePaymentDetailFrame1.PaymentsTabSheet);
			DataGridView payments = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			// Columns 2, 30, 31, 48 and 34 are joined with " | ". The three mandate cells are
			// empty strings, so they show as nothing between the separators.
			Assert.Equal("L3000 |  |  |  | 03/20/2026", string.Join(" | ", new[] { 2, 30, 31, 48, 34 }.Select(c => payments[c, 0].FormattedValue)));
			mHost.RunAction("BackAction");
			Assert.Same(form.mGeneratePaymentSessionDetailState, form.GetDocumentController().GetCurrentState());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void ANewSessionProposesAllDueInvoicesAndDownPaymentsOnlyWhenAsked()
		{
			GeneratePayment payment = CreateSession(mHost, mHost.OpenView<TVDirectDebitForm>(), "Down payments", frame =>
			{
				frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 6, 30)));
				Open(frame.SelectAccountTabSheet);
				// The down-payment box starts unticked. With it ticked, the only payment is
				// K2000's down payment AZ-5003 of 250.
				Assert.False(frame.VCheckBoxDownPayment.Checked);
				TestHost.Click(frame.VCheckBoxDownPayment);
			}).GetGeneratePayments().Single();
			Assert.Equal("K2000 AZ-5003 250", payment.PersonalAccountCode + " " + payment.GeneratePaymentOpenItems.Single().ReferenceNumber + " " + payment.Amount.ToString("0"));
		}

		[Fact]
		public void DownPaymentsArePostedOnlyWhenTheSessionSaysSo()
		{
			var form = mHost.OpenView<TVDirectDebitForm>();
			CreateSession(mHost, form, "Unposted down payments", frame =>
			{
				frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 6, 30)));
				Open(frame.SelectAccountTabSheet);
				TestHost.Click(frame.VCheckBoxDownPayment);
				// Ticking down payments also ticks "post down payments". The second click unticks
				// it again.
				Assert.True(frame.PostDownPaymentsVCheckBox.Checked);
				TestHost.Click(frame.PostDownPaymentsVCheckBox);
			});
			Release(form);
			form.PostPaymentsAction.DoExecute();
			// With posting of down payments switched off, PostPaymentsAction leaves the payment
			// unposted and the open amount of AZ-5003 at 250.
			Assert.False(Stored("Unposted down payments").GetGeneratePayments().Single().IsPosted);
			Assert.Equal(250m, ObjectStore.GetAll<OpenItem>(o => o.GetReferenceNumber() == "AZ-5003").Single().GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void APaymentAmountIsRoundedAsTheSessionSays()
		{
			GeneratePayment payment = CreateSession(mHost, mHost.OpenView<TVGeneratePaymentForm>(), "Rounded run", frame =>
			{
				frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 6, 10)));
				Open(frame.SelectAccountTabSheet);
				TestHost.Click(frame.InvoicesWithDiscountVCheckBox);
				// The letter picks an entry of the rounding combo box by typing. The same settings
				// without rounding pay 1902.25 in the discount test below, and here they pay 1902.
				TestHost.TypeText(frame.RoundPaymentAmountComboBox, "R");
			}).GetGeneratePayments().Single();
			Assert.Equal(1902m, payment.Amount);
			// The rounding also reaches the open items, whose payment amounts still add up to the
			// payment's 1902.
			Assert.Equal(1902m, payment.GeneratePaymentOpenItems.Sum(o => o.AmountOfPayment));
		}

		[Fact]
		public void ItemsDueBeforeTheNextPaymentDateArePaidNow()
		{
			// ER-4005 falls due before the next payment date, so it is paid in this run rather
			// than waiting for the next one.
			GeneratePaymentSession session = CreateSession(mHost, mHost.OpenView<TVGeneratePaymentForm>(), "Early run", frame => frame.DateNextPaymentDateField.SetDate(new VDate(new DateTime(2027, 7, 1))));
			Assert.Contains(session.GetGeneratePayments().Single(p => p.PersonalAccountCode == "L3000").GeneratePaymentOpenItems, o => o.ReferenceNumber == "ER-4005");
		}

		[Fact]
		public void TheMinimumInvoiceAmountLeavesReceiptsAlone()
		{
			// The minimum amount applies to invoices only, so the receipt BK-0312 gets no error
			// entry for being under 100.
			GeneratePaymentSession session = CreateSession(mHost, mHost.OpenView<TVDirectDebitForm>(), "Minimum run", frame => frame.MinimumAmountInvoiceNumberField.SetFixed(new VFixed(100m)));
			Assert.DoesNotContain(session.GetGeneratePaymentErrorlists(), e => e.ReferenceNumber == "BK-0312");
		}

		/// <summary>The ledger's net debit of an account of DE01.</summary>
		private static decimal NetDebit(string oidAccount)
		{
			// Sums debit minus credit over every entry of company CO-DE01's ledger for that
			// account. A positive result is a net debit. Tests take the difference from a value
			// read before posting when the account may already have entries.
			return NominalLedgerTransaction.GetTransactions(new ObjectID("CO-DE01")).SelectMany(t => t.GetEntries())
				.Where(e => e.GetOidAccount() == oidAccount).Sum(e => e.GetDebit().ToDecimal() - e.GetCredit().ToDecimal());
		}

		[Fact]
		public void ADiscountIsTakenUntilItsPeriodEndsAndPosted()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Discount run", frame =>
			{
				frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 6, 10)));
				Open(frame.SelectAccountTabSheet);
				TestHost.Click(frame.InvoicesWithDiscountVCheckBox);
			});
			// ER-4005 is the item with a discount in this run. Single() requires one payment and
			// one item with that reference.
			GeneratePaymentOpenItem item = Stored("Discount run").GetGeneratePayments().Single().GeneratePaymentOpenItems.Single(o => o.ReferenceNumber == "ER-4005");
			// 512.50 gross − 10.25 discount = 502.25 paid, while the discount period still runs.
			Assert.Equal("2027-06-15 10.25 502.25", item.DiscountDate.ToString("yyyy-MM-dd") + " " + item.DiscountAmount.ToString("0.00") + " " + item.AmountOfPayment.ToString("0.00"));
			Release(form);
			// Both balances are read before posting, so only the posting's own entries are
			// measured.
			decimal control = NetDebit("ACC-DE-1600"), bank = NetDebit("ACC-DE-1200");
			form.PostPaymentsAction.DoExecute();
			// The control account is cleared for the full gross of 1912.50, which is 1200 + 300 +
			// 512.50 − 100. It is balanced by the bank credit of 1902.25 plus the discount credit
			// of 10.25.
			Assert.Equal(1912.50m, NetDebit("ACC-DE-1600") - control);
			Assert.Equal(-10.25m, NetDebit("ACC-DE-I22-3730"));
			Assert.Equal(-1902.25m, NetDebit("ACC-DE-1200") - bank);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void AReleasedRunWritesItsBankFilePostsAndCloses()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			// Ticking the SEPA box makes BacsAction write an XML file, which is read back from the
			// one saved path.
			CreateSession(mHost, form, "Run April", frame =>
			{
				Open(frame.OptionsTabSheet);
				TestHost.Click(frame.GenerateSEPACheckBox);
			});
			Release(form);
			Assert.True(Stored("Run April").GetFreeForPayment().GetOK());
			form.BacsAction.DoExecute();
			string xml = File.ReadAllText(mSavedFiles.Single());
			Assert.Contains("pain.001.001.03", xml);
			Assert.Contains("<IBAN>DE75200505501245126199</IBAN>", xml);
			Assert.Contains("<InstdAmt Ccy=\"EUR\">1400.00</InstdAmt>", xml);
			// Closing is refused before posting, with exactly this message.
			form.CloseAction.DoExecute();
			Assert.Equal(new[] { "You must post this session before you can close it!" }, mHost.GetMessages());
			// The message list is cleared by hand, so the final Assert.Empty only sees messages
			// raised after this point.
			mHost.GetMessages().Clear();
			form.PostPaymentsAction.DoExecute();
			Assert.True(Stored("Run April").GetPaymentsPosted().GetOK());
			Assert.Equal(0m, ObjectStore.Get<OpenItem>("OI-L3000-1").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(-450m, ObjectStore.Get<OpenItem>("OI-L3000-4").GetForeignOpenAmount().ToDecimal());
			// The two balance checks agree on one starting balance: 48600 + 1400 = 52150 − 2150 =
			// 50000.
			Assert.Equal(48600m, BankAccountShort.GetBankAccountShort("BA-DE01-1").Balance);
			form.CloseAction.DoExecute();
			// Once posted, the same CloseAction marks the session done.
			Assert.True(Stored("Run April").GetIsDone().GetOK());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void ConsideringTheSepaAreaPaysPayeesOutsideItByTheDomesticFile()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Area run", frame =>
			{
				frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2028, 1, 31)));
				Open(frame.OptionsTabSheet);
				TestHost.Click(frame.GenerateSEPACheckBox);
				// Ticking the SEPA-area box splits the run: payees inside the area go into the XML
				// file, the others into a domestic .dta file.
				TestHost.Click(frame.ConsiderSepaAreaCheckBox);
			});
			Release(form);
			form.BacsAction.DoExecute();
			// The extensions are sorted, so the order in which the two files were saved does not
			// matter.
			Assert.Equal(new[] { ".dta", ".xml" }, mSavedFiles.Select(Path.GetExtension).OrderBy(e => e).ToArray());
			string xml = File.ReadAllText(mSavedFiles.Single(f => f.EndsWith(".xml")));
			string dtaus = File.ReadAllText(mSavedFiles.Single(f => f.EndsWith(".dta")));
			Assert.Contains("DE75200505501245126199", xml);
			// Each account number appears in exactly one of the two files.
			Assert.DoesNotContain("4471280035", xml);
			Assert.Contains("4471280035", dtaus);
			Assert.DoesNotContain("1245126199", dtaus);
		}

		/// <summary>Answers the next modal form of that type once it shows.</summary>
		private static void WhenShown<TForm>(Action<TForm> answer) where TForm : Form
		{
			// A Windows Forms timer ticks on the UI thread, and a modal dialog runs its own
			// message loop, so the tick fires while the dialog is open. It must be started before
			// the action that shows the dialog.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				// Only a visible form counts, so a form of that type that was created but not yet
				// shown is passed over until a later tick.
				TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				// The timer is stopped before answering, so the callback runs once even if the
				// dialog stays open.
				timer.Stop();
				// Setting DialogResult on a modal form closes it and returns that result to the
				// waiting ShowDialog.
				answer(form);
			};
			timer.Start();
		}

		/// <summary>The lines of the report written last under that name.</summary>
		private string[] Report(string reportName)
		{
			string folder = Path.Combine(mHost.GetDataFolder(), "reports");
			// Takes the file whose full path sorts last among that report's text files. Last()
			// throws when the report was never written.
			string file = Directory.GetFiles(folder, reportName + "-*.txt").OrderBy(f => f).Last();
			return File.ReadAllLines(file);
		}

		[Fact]
		public void ADirectDebitRunCollectsFromTheCustomers()
		{
			var form = mHost.OpenView<TVDirectDebitForm>();
			GeneratePaymentSession session = CreateSession(mHost, form, "Collections March");
			// The two collections, 1750 + 400 = 2150, are the total checked on the accompanying
			// notice below.
			Assert.Equal(new[] { "K2000:1750", "K2001:400" }, session.GetGeneratePayments().Select(p => p.PersonalAccountCode + ":" + p.Amount.ToString("0")).OrderBy(t => t).ToArray());
			Assert.Contains(session.GetGeneratePaymentErrorlists(), e => e.PersonalAccountCode == "K1001" && e.Message == GeneratePaymentErrormessageEnum.GPE_NO_BANK_ADDRESS);
			Release(form);
			form.CollectionsAction.DoExecute();
			string[] dtaus = File.ReadAllLines(mSavedFiles.Single());
			// The line checks go only by fixed prefixes and lengths of the written file.
			Assert.StartsWith("0128ALK", dtaus[0]);
			// Two lines with that prefix, each 187 characters long, one for each of the two
			// collections.
			Assert.Equal(new[] { 187, 187 }, dtaus.Where(l => l.StartsWith("0187C")).Select(l => l.Length).ToArray());
			form.NoticeAction.DoExecute();
			// The notice line joins the session's name, the word Total and the sum with tabs.
			Assert.Contains(Report("DtausAccompanyingNotice"), l => l == "Collections March\tTotal\t2150.00");
			form.PostCollectionsAction.DoExecute();
			Assert.Equal(0m, ObjectStore.Get<OpenItem>("OI-K2000-1").GetForeignOpenAmount().ToDecimal());
			// The 2150 collected raise the bank balance above the starting balance derived in the
			// bank-file test.
			Assert.Equal(52150m, BankAccountShort.GetBankAccountShort("BA-DE01-1").Balance);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void ABillsRunNumbersPrintsAndPostsItsBills()
		{
			var form = mHost.OpenView<TVBillPayableForm>();
			CreateSession(mHost, form, "Bills March", frame => frame.TransactionDateDateField.SetDate(new VDate(new DateTime(2026, 4, 1))));
			Release(form);
			// Printing asks for the first bill number in a modal dialog. The answer gives the
			// run's single bill the number 700.
			WhenShown<TVBillNoDlg>(dialog =>
			{
				dialog.FirstBillNoNumberField.SetInt(700);
				dialog.DialogResult = DialogResult.OK;
			});
			form.PrintBillPayableAction.DoExecute();
			Assert.Equal("700", Stored("Bills March").GetGeneratePayments().Single().BillNumber);
			// The report line starts with the bill number and the supplier's code, separated by a
			// tab.
			Assert.Contains(Report("BillOfExchange"), l => l.StartsWith("700\tL3000"));
			form.PostBillPayableAction.DoExecute();
			Assert.True(Stored("Bills March").GetPaymentsPosted().GetOK());
			Assert.Equal(0m, ObjectStore.Get<OpenItem>("OI-L3000-2").GetForeignOpenAmount().ToDecimal());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void CancellingTheFirstBillNumberPostsNoBills()
		{
			var form = mHost.OpenView<TVBillPayableForm>();
			CreateSession(mHost, form, "Bills April", frame => frame.TransactionDateDateField.SetDate(new VDate(new DateTime(2026, 4, 1))));
			Release(form);
			// Posting bills also asks for the first number. Cancel stops it, so the session stays
			// unposted and OI-L3000-2 stays open.
			WhenShown<TVBillNoDlg>(dialog => dialog.DialogResult = DialogResult.Cancel);
			form.PostBillPayableAction.DoExecute();
			Assert.False(Stored("Bills April").GetPaymentsPosted().GetOK());
			Assert.NotEqual(0m, ObjectStore.Get<OpenItem>("OI-L3000-2").GetForeignOpenAmount().ToDecimal());
		}

		/// <summary>Edits in the proposal's open items and payments: moving to another row asks nothing, the page's Save stores them; a stopped item whose amount is typed is paid again.</summary>
		[Fact]
		public void ProposalEditsAreSavedWithThePageAndARowChangeAsksNothing()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Edited run", session => session.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 6, 30))));
			mHost.RunAction("DetailAction");
			TVGeneratePaymentDetailFrame frame = form.VGeneratePaymentDetailFrame1;
			Open(frame.OpenItemTabSheet);
			DataGridView items = frame.VGeneratePaymentOpenItemListFrame1.Grid;
			// Column 9 holds the reference number. EditCell without a value on column 0 marks
			// ER-4002 as stopped.
			int row = Enumerable.Range(0, items.RowCount).Single(r => Equals(items[9, r].Value, "ER-4002"));
			TestHost.EditCell(items, 0, row);
			// Clicking a row other than ER-4002's moves the current row, which must not raise a
			// question.
			TestHost.ClickCell(items, 9, row == 0 ? 1 : 0);
			row = Enumerable.Range(0, items.RowCount).Single(r => Equals(items[9, r].Value, "ER-4001"));
			TestHost.EditCell(items, 0, row);
			// Typing 500 as ER-4001's amount in column 23 takes back its stop, as the assertion on
			// its Stop flag below shows.
			TestHost.EditCell(items, 23, row, "500");
			Open(frame.PaymentsTabSheet);
			DataGridView payments = frame.VGeneratePaymentPaymentListFrame1.Grid;
			// The payments grid finds L3003's payment by the code in column 2.
			row = Enumerable.Range(0, payments.RowCount).Single(r => Equals(payments[2, r].Value, "L3003"));
			TestHost.ClickCell(payments, 2, row);
			TestHost.EditCell(payments, 42, row);
			// 1 - row picks the other row, which takes the grid to have exactly two payment rows.
			TestHost.ClickCell(payments, 2, 1 - row);
			Assert.Empty(mHost.GetMessages());
			mHost.RunAction("SaveAction");
			GeneratePayment payment = Stored("Edited run").GetGeneratePayments().Single();
			// Only L3000's payment is stored after the edit on L3003's row. Its 400 is ER-4001's
			// typed 500 + GS-4001's −100, with ER-4002 stopped.
			Assert.Equal("L3000 400.00", payment.PersonalAccountCode + " " + payment.Amount.ToString("0.00"));
			Assert.True(payment.GeneratePaymentOpenItems.Single(o => o.ReferenceNumber == "ER-4002").Stop);
			Assert.False(payment.GeneratePaymentOpenItems.Single(o => o.ReferenceNumber == "ER-4001").Stop);
		}

		[Fact]
		public void TypedAmountsOfTheOpenItemsMakeThePayment()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Typed amounts");
			mHost.RunAction("DetailAction");
			TVGeneratePaymentDetailFrame frame = form.VGeneratePaymentDetailFrame1;
			Open(frame.OpenItemTabSheet);
			DataGridView grid = frame.VGeneratePaymentOpenItemListFrame1.Grid;
			// Finds the row whose column 9 holds the reference. Single() requires it to be unique.
			Func<string, int> row = reference => Enumerable.Range(0, grid.RowCount).Single(r => Equals(grid[9, r].Value, reference));
			TestHost.EditCell(grid, 23, row("ER-4001"), "1150");
			TestHost.EditCell(grid, 19, row("ER-4001")); // the settlement only passed through: the typed amount stays
			// The 20 typed into column 22 takes 20 off ER-4002's 300, so 1150 + 280 − 100 = 1330.
			TestHost.EditCell(grid, 22, row("ER-4002"), "20");
			TestHost.EditCell(grid, 9, row("GS-4001"));
			// Before Save, the edits have written no GeneratePaymentOpenItem object to the store.
			Assert.Empty(ObjectStore.GetAll<GeneratePaymentOpenItem>());
			mHost.RunAction("SaveAction");
			GeneratePayment payment = Stored("Typed amounts").GetGeneratePayments().Single();
			// Base amount and amount are equal because this run pays in the home currency.
			Assert.Equal("1330.00 1330.00", payment.Amount.ToString("0.00") + " " + payment.BaseAmount.ToString("0.00"));
		}

		[Fact]
		public void APaymentAddedByHandNeedsTheBankDataOfTheRun()
		{
			var form = mHost.OpenView<TVDirectDebitForm>();
			CreateSession(mHost, form, "Hand collections");
			mHost.RunAction("DetailAction");
			Open(form.VGeneratePaymentDetailFrame1.PaymentsTabSheet);
			DataGridView grid = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			// Clicking the first cell gives the payments grid a current row before the add action
			// runs.
			TestHost.ClickCell(grid, 1, 0);
			WhenShown<TVSelectGeneratePaymentOpenItemForm>(dialog =>
			{
				dialog.StartButton.PerformClick();
				dialog.OpenItemGrid.ClearSelection();
				// Only the row whose column 4 reads AR-2201 stays selected, so exactly that open
				// item is added.
				for (int i = 0; i < dialog.OpenItemGrid.Rows.Count; i++)
					dialog.OpenItemGrid.Rows[i].Selected = dialog.OpenItemGrid.GetCellValueAsString(4, i) == "AR-2201";
				dialog.DialogResult = DialogResult.OK;
			});
			form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.AddPersonalAcountAction.DoExecute();
			mHost.RunAction("SaveAction");
			GeneratePaymentSession session = Stored("Hand collections");
			// K1003 has no bank address, so the item added by hand makes no payment and is listed
			// as an error instead.
			Assert.DoesNotContain(session.GetGeneratePayments(), p => p.PersonalAccountCode == "K1003");
			Assert.Contains(session.GetGeneratePaymentErrorlists(), e => e.ReferenceNumber == "AR-2201" && e.Message == GeneratePaymentErrormessageEnum.GPE_NO_BANK_ADDRESS);
		}

		[Fact]
		public void ABankAccountsMaximumTotalIsAskedAboutAndKept()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			// The answer is set before Save because Save asks the maximum-total question.
			mHost.SetAnswer(DialogResult.No);
			mHost.RunAction("NewAction");
			form.VGeneratePaymentSessionDetailFrame1.NameEdit.Text = "Limited run";
			AddBankAccount(form, "1210");
			mHost.RunAction("SaveAction");
			// L3000's 1400 exceeds account 1210's maximum of 1000. Answering No stores nothing.
			Assert.Contains("The payments pass the maximum total of a bank account. Save without the payments past it?", mHost.GetMessages());
			Assert.Empty(ObjectStore.GetAll<GeneratePaymentSession>());
			mHost.SetAnswer(DialogResult.Yes);
			// AddBankAccount left the bank-account page open, so the General tab is opened again
			// before the name is retyped.
			Open(form.VGeneratePaymentSessionDetailFrame1.TabSheet1);
			TestHost.TypeText(form.VGeneratePaymentSessionDetailFrame1.NameEdit, "Limited run B");
			mHost.RunAction("SaveAction");
			GeneratePaymentSession session = Stored("Limited run B");
			// With Yes, the session is saved without the payments past the maximum, and L3000 is
			// listed with the exceeded-total error.
			Assert.Empty(session.GetGeneratePayments());
			Assert.Contains(session.GetGeneratePaymentErrorlists(), e => e.PersonalAccountCode == "L3000" && e.Message == GeneratePaymentErrormessageEnum.GPE_MAX_TOTAL_EXCEEDED);
		}

		[Fact]
		public void TheRunsPrintChequesAdvicesAndTheProposalList()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Printed run", frame => frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 9, 30))));
			Release(form);
			form.ChequeAction.DoExecute();
			// The report's first two lines are skipped. One cheque line follows, with its fields
			// joined by tabs.
			Assert.Equal(new[] { "2027-09-30\tDresdner Druckerei\t240.00\tEUR\t1200" }, Report("Cheque").Skip(2));
			Assert.True(Stored("Printed run").GetCheques().GetOK());
			form.PrintBillReverseAction.DoExecute();
			Assert.DoesNotContain(Report("ReverseBill"), l => l.Contains("Hamburger Stahl GmbH"));
			form.BACSPrintAction.DoExecute();
			Assert.Contains(Report("BACSReport"), l => l.StartsWith("1200\tL3000"));
			form.BACSSettlementAdvicePrintAction.DoExecute();
			Assert.Contains(Report("SettlementAdvice"), l => l.StartsWith("L3000\tHamburger Stahl GmbH\tER-4001\t1200.00"));
			// The options dialog is answered before the print action that opens it: three boxes
			// are ticked and a sort order is picked by typing a letter.
			WhenShown<TVProposalPrintOptionsDlg>(dialog =>
			{
				foreach (CheckBox box in new[] { dialog.PrintTaxCodesCheckBox, dialog.PrintAccountNotesCheckBox, dialog.PrintTermsOfPaymentCheckBox })
					TestHost.Click(box);
				TestHost.TypeText(dialog.SortingOIComboBox, "R");
				dialog.DialogResult = DialogResult.OK;
			});
			form.PrintProposalListAction.DoExecute();
			// With no discount at this later date, L3000's proposal is 1200 + 300 + 512.50 − 100 =
			// 1912.50.
			Assert.Contains(Report("PaymentProposalList"), l => l.Contains("L3000") && l.Contains("1912.50"));
			// Open-item lines start with two tabs. Their third field is the reference, and with
			// the ticked options each line has 10 fields.
			string[] items = Report("PaymentProposalList").Where(l => l.StartsWith("\t\t")).ToArray();
			Assert.Equal(new[] { "ER-4001", "ER-4002", "ER-4005", "GS-4001" }, items.Take(4).Select(l => l.Split('\t')[2]).ToArray());
			Assert.All(items, l => Assert.Equal(10, l.Split('\t').Length));
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void ASettlementAdviceGoesByATickedChannelThePayeeHasElseByTheDefaultSendType()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Faxed run", frame =>
			{
				frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2027, 9, 30)));
				Open(frame.OptionsTabSheet);
				// The fax channel is ticked and the default send type is picked by typing a
				// letter. A payee with neither gets a letter, as the report below shows.
				TestHost.Click(frame.FaxCheckBox);
				TestHost.TypeText(frame.DefaultSendTypeComboBox, "E");
			});
			Release(form);
			// The mail form is answered with its accept button, so the advice sent by mail reaches
			// the outbox.
			TestHost.WhenShown<Form>(mail => ((Button)mail.AcceptButton).PerformClick(), "TVMailForm");
			form.BACSSettlementAdvicePrintAction.DoExecute();
			string outbox = Path.Combine(mHost.GetDataFolder(), "outbox");
			// Single() requires exactly one fax file and, below, exactly one mail file.
			string faxed = File.ReadAllText(Directory.GetFiles(outbox, "fax-*").Single());
			Assert.Contains("Fax: +49 351 4862090", faxed);
			Assert.Contains("ER-4401\t240.00", faxed);
			Assert.Contains("ER-4005\t512.50", File.ReadAllText(Directory.GetFiles(outbox, "mail-*").Single()));
			Assert.Equal(new[] { "L3003\tMuenchner Kurierdienst\tER-4301\t90.00\t0.00\tEUR\tLetter" }, Report("SettlementAdvice").Skip(2));
		}

		[Fact]
		public void EachRunListsItsOwnSessionsAndDuplicatesAndDeletesThem()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Suppliers May");
			mHost.RunAction("BackAction");
			// A session made from a preset takes over the bank account of the current session.
			// Only the name is typed before saving.
			form.VGeneratePaymentSessionListFrame1.NewUsingPresetAction.DoExecute();
			Open(form.VGeneratePaymentSessionDetailFrame1.TabSheet1);
			TestHost.TypeText(form.VGeneratePaymentSessionDetailFrame1.NameEdit, "Suppliers June");
			mHost.RunAction("SaveAction");
			Assert.Equal("1200", Stored("Suppliers June").GetPaymentSessionBankAccount().GetBankAccount().Code);
			var reverse = mHost.OpenView<TVReverseFactoringForm>();
			CreateSession(mHost, reverse, "Factoring May");
			mHost.RunAction("BackAction");
			// The reverse-factoring view lists only its own session, though the payments view
			// holds two others.
			Assert.Equal(new[] { "Factoring May" }, reverse.mGeneratePaymentSessionListState.GetBoList().Select(x => (string)x.GetName()).ToArray());
			// The payments view is brought back to the front after the factoring view was opened.
			// Reload and Delete are then run through it.
			form.Activate();
			form.ExecuteSharedAction("ReloadAction");
			Assert.Equal(new[] { "Suppliers June", "Suppliers May" }, form.mGeneratePaymentSessionListState.GetBoList().Select(x => (string)x.GetName()).OrderBy(n => n).ToArray());
			form.ExecuteSharedAction("DeleteAction");
			// Delete removes one of the payments view's two sessions. The factoring session has
			// another form type, so it is not counted here.
			Assert.Single(ObjectStore.GetAll<GeneratePaymentSession>(x => x.GetFormType() == FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro));
		}

		[Fact]
		public void ThePaymentOptionsOfTheRunAreEditedAndStored()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			// The payment options open straight from the view, with no session needed.
			form.PaymentOptionsAction.DoExecute();
			TVPaymentOptionsDetailFrame frame = form.VPaymentOptionsDetailFrame1;
			Assert.True(frame.AsPerOpenItemVCheckBox.Checked);
			TestHost.Click(frame.AsPerOpenItemVCheckBox);
			mHost.RunAction("SaveAction");
			// The options are stored per company, form type and payment country. The payments
			// view's form type is bankgiro.
			PaymentOptions options = PaymentOptions.GetPaymentOptions(CompanyShort.GetCompanyShortByCode("DE01"),
				FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro, FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined);
			Assert.False(options.GetAsPerOpenItem());
			Assert.Equal("01", options.GetLine1().Code);
		}

		[Fact]
		public void AForeignPaymentsRateChangesItsBaseAmountAndItsExchangeDifferenceIsPosted()
		{
			var form = mHost.OpenView<TVGenerateForeignPaymentForm>();
			GeneratePayment proposed = CreateSession(mHost, form, "Foreign March").GetGeneratePayments().Single();
			// The proposed base amount, 1050 for 1000 CHF, comes from the seeded rate.
			Assert.Equal("L3002 CHF 1000 1050", proposed.PersonalAccountCode + " " + proposed.CurrencyCode + " " + proposed.Amount.ToString("0") + " " + proposed.BaseAmount.ToString("0"));
			mHost.RunAction("DetailAction");
			form.VGeneratePaymentDetailFrame1.PageControl1.SelectedTab = form.VGeneratePaymentDetailFrame1.PaymentsTabSheet;
			// Typing a rate of 1.10 in column 16 recomputes the base amount as 1000 × 1.10 = 1100.
			TestHost.EditCell(form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid, 16, 0, "1.10");
			mHost.RunAction("SaveAction");
			GeneratePayment stored = Stored("Foreign March").GetGeneratePayments().Single();
			Assert.Equal(1.10m, stored.Rate);
			Assert.Equal(1100m, stored.BaseAmount);
			mHost.RunAction("BackAction");
			Release(form);
			decimal control = NetDebit("ACC-DE-1600");
			form.PostPaymentsAction.DoExecute();
			// The control account is cleared at the original 1050. The difference to the new base,
			// 1100 − 1050 = 50, is posted as a net debit to the exchange account.
			Assert.Equal(1050m, NetDebit("ACC-DE-1600") - control);
			Assert.Equal(50m, NetDebit("ACC-DE-I22-2150"));
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void StoppingAForeignPaymentsOpenItemTakesItOutOfTheBaseAmount()
		{
			var form = mHost.OpenView<TVGenerateForeignPaymentForm>();
			CreateSession(mHost, form, "Foreign stop");
			mHost.RunAction("DetailAction");
			Open(form.VGeneratePaymentDetailFrame1.OpenItemTabSheet);
			// Stopping the payment's first and only open item brings both its amount and its base
			// amount to 0.
			TestHost.EditCell(form.VGeneratePaymentDetailFrame1.VGeneratePaymentOpenItemListFrame1.Grid, 0, 0);
			mHost.RunAction("SaveAction");
			GeneratePayment stored = Stored("Foreign stop").GetGeneratePayments().Single();
			Assert.Equal("0 0", stored.Amount.ToString("0") + " " + stored.BaseAmount.ToString("0"));
		}

		[Fact]
		public void APaymentsBankDataAreLookedUp()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Bank data");
			mHost.RunAction("DetailAction");
			form.VGeneratePaymentDetailFrame1.PageControl1.SelectedTab = form.VGeneratePaymentDetailFrame1.PaymentsTabSheet;
			DataGridView grid = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			TestHost.EditCell(grid, 0, 0);
			// Passing through the first two cells without typing raises no message.
			TestHost.EditCell(grid, 1, 0);
			Assert.Empty(mHost.GetMessages());
			// Changing the bank account of the payment asks whether every payment with the same
			// account should change too.
			TestHost.EditCell(grid, 0, 0, "1210");
			TestHost.EditCell(grid, 20, 0, "HASPA");
			// Partial text in columns 20 and 22 is enough: the lookup fills IBAN, sorting code and
			// SWIFT in full, as the stored values below show.
			TestHost.EditCell(grid, 22, 0, "200505");
			mHost.RunAction("SaveAction");
			GeneratePayment payment = Stored("Bank data").GetGeneratePayments().Single();
			Assert.Equal("1210 BAD-L3000 DE75200505501245126199 20050550 HASPDEHHXXX", payment.BankAccountCode + " " + payment.OidPersonalAccountBankAddress + " " + payment.Iban + " " + payment.BankSortingCode + " " + payment.Swift);
			Assert.Contains("Change the bank account of every payment that has the one of this payment?", mHost.GetMessages());
		}

		[Fact]
		public void OpenItemsAreAddedToAPaymentOfTheProposal()
		{
			// A session is saved in the foreign-payments view before the payments view is opened.
			CreateSession(mHost, mHost.OpenView<TVGenerateForeignPaymentForm>(), "Foreign first");
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			// The due-date range and the ticked box leave one payment of 1100 in the proposal.
			Assert.Equal(1100m, CreateSession(mHost, form, "Added items", frame =>
			{
				frame.FromDueDateDateField.SetDate(new VDate(new DateTime(2026, 3, 6)));
				frame.ToDueDateDateField.SetDate(new VDate(new DateTime(2026, 3, 15)));
				Open(frame.SelectAccountTabSheet);
				TestHost.Click(frame.IgnorePaymentsVCheckBox);
			}).GetGeneratePayments().Single().Amount);
			mHost.RunAction("DetailAction");
			Open(form.VGeneratePaymentDetailFrame1.PaymentsTabSheet);
			DataGridView grid = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			TestHost.ClickCell(grid, 1, 0);
			WhenShown<TVSelectGeneratePaymentOpenItemForm>(dialog =>
			{
				dialog.StartButton.PerformClick();
				dialog.DialogResult = DialogResult.OK;
			});
			// Adding the open items found by the dialog's search brings in ER-4002, so the payment
			// grows from 1100 to 1400.
			form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.AddOpenItemsAction.DoExecute();
			mHost.RunAction("SaveAction");
			GeneratePayment payment = Stored("Added items").GetGeneratePayments().Single();
			Assert.Equal(1400m, payment.Amount);
			Assert.Contains(payment.GeneratePaymentOpenItems, o => o.ReferenceNumber == "ER-4002");
		}

		[Fact]
		public void APaymentIsAddedToTheProposalFromASuppliersOpenItems()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(mHost, form, "Added payment", frame => frame.ToDueDateDateField.SetDate(new VDate(new DateTime(2026, 3, 15))));
			mHost.RunAction("DetailAction");
			Open(form.VGeneratePaymentDetailFrame1.PaymentsTabSheet);
			DataGridView grid = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			TestHost.ClickCell(grid, 1, 0);
			// found is set inside the dialog callback and checked after the action, so the test
			// also fails if the row was never found.
			string found = null;
			WhenShown<TVSelectGeneratePaymentOpenItemForm>(dialog =>
			{
				dialog.StartButton.PerformClick();
				dialog.OpenItemGrid.ClearSelection();
				for (int i = 0; i < dialog.OpenItemGrid.Rows.Count; i++)
					if (dialog.OpenItemGrid.GetCellValueAsString(4, i) == "ER-4002")
					{
						dialog.OpenItemGrid.Rows[i].Selected = true;
						found = "ER-4002";
					}
				dialog.DialogResult = DialogResult.OK;
			});
			form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.AddPersonalAcountAction.DoExecute();
			Assert.Equal("ER-4002", found);
			mHost.RunAction("SaveAction");
			// Payments are ordered by ident number, so the proposed one comes first and the one
			// added by hand second.
			List<GeneratePayment> payments = Stored("Added payment").GetGeneratePayments().OrderBy(p => p.IdentNumber).ToList();
			Assert.Equal(2, payments.Count);
			Assert.Equal(1100m, payments[0].Amount);
			// The added payment is L3000's, for ER-4002's 300 alone.
			Assert.Equal(300m, payments[1].Amount);
			Assert.Equal("L3000", payments[1].PersonalAccountCode);
		}

		[Fact]
		public void StopFlagsAreSetOnAllPaymentsAtOnce()
		{
			var form = mHost.OpenView<TVDirectDebitForm>();
			CreateSession(mHost, form, "Stopped collections");
			mHost.RunAction("DetailAction");
			TVGeneratePaymentPaymentListFrame payments = form.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1;
			Open(form.VGeneratePaymentDetailFrame1.PaymentsTabSheet);
			TestHost.ClickCell(payments.Grid, 1, 0);
			// Both collections, K2000 and K2001, get the stop flag from the one action.
			payments.SetStopToAllAction.DoExecute();
			mHost.RunAction("SaveAction");
			Assert.Equal(2, Stored("Stopped collections").GetGeneratePayments().Count(p => p.Stop));
			// The reverse action clears the flag on both payments again.
			payments.SetReverseStopToAllAction.DoExecute();
			mHost.RunAction("SaveAction");
			Assert.Equal(2, Stored("Stopped collections").GetGeneratePayments().Count(p => !p.Stop));
		}
	}
}
