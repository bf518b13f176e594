/*
 * Runs the advance-payment view end to end. The tests create payment sessions on bank account
 * 1200, add payments to suppliers or nominal accounts, release and post the sessions, and print or
 * export them. They then check the stored AdvancePaymentSession objects, the report files and the
 * host's collected messages. The save-file dialog is redirected into the host's data folder, and
 * every path it returns is recorded, so an export can be read back afterwards. Helpers build on
 * one another: CreateSession leaves the view on the new session page, and AddPayment starts from
 * there and ends on the payment detail. That is why callers run BackAction between payments.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VPayment;
using Xunit;

namespace Tests.P003
{
	/// <summary>The jobs of the advance payments (003, TVAdvancePaymentForm), run from the main window.</summary>
	public class AdvancePaymentTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		/// <summary>
		/// This holds every path handed out by the save dialog, in order. The BACS test expects
		/// exactly one.
		/// </summary>
		private readonly List<string> mSavedFiles = new List<string>();
		private readonly TVAdvancePaymentForm mForm;

		public AdvancePaymentTests()
		{
			// Each file name the view proposes is placed inside the test's data folder and
			// recorded, and the dialog answers OK, so exports never wait for input.
			TVSaveFileDialog.Responder = dialog =>
			{
				dialog.FileName = Path.Combine(mHost.GetDataFolder(), dialog.FileName);
				mSavedFiles.Add(dialog.FileName);
				return DialogResult.OK;
			};
			mForm = mHost.OpenView<TVAdvancePaymentForm>();
		}

		public void Dispose()
		{
			TVSaveFileDialog.Responder = null;
			mHost.Dispose();
		}

		private static AdvancePaymentSession Stored(string name)
		{
			// Single throws unless exactly one stored session has that name, so each test uses
			// names of its own.
			return ObjectStore.GetAll<AdvancePaymentSession>(s => (string)s.GetName() == name).Single();
		}

		/// <summary>New session on the company bank account 1200 with a name, saved.</summary>
		private void CreateSession(string name)
		{
			mHost.RunAction("NewAction");
			TVAdvancePaymentSessionDetailFrame frame = mForm.VAdvancePaymentSessionDetailFrame1;
			TestHost.TypeText(frame.VBankAccountBalancePanel.AccountEditPanel.EditControl, "1200");
			// The tab holding the name field is opened before typing into it.
			PaymentRunTests.Open(frame.TabSheet1);
			TestHost.TypeText(frame.NameEdit, name);
			mHost.RunAction("SaveAction");
		}

		/// <summary>Ticks "free for payment" on the session's Workflow tab and saves.</summary>
		private void Release()
		{
			PaymentRunTests.Open(mForm.VAdvancePaymentSessionDetailFrame1.AdvancePaymentAddressTabSheet);
			TestHost.Click(mForm.VAdvancePaymentSessionDetailFrame1.FreeForPaymentOKCheckBox);
			mHost.RunAction("SaveAction");
		}

		/// <summary>On the session page: New in the payment list, Detail, the payee's code, reference, date, amount (and a name and town on the address tab), then Save.</summary>
		private TVAdvancePaymentDetailFrame AddPayment(string accountCode, string amount, string reference, string name = null, Action<TVAdvancePaymentDetailFrame> beforeSave = null)
		{
			TVAdvancePaymentListFrame list = mForm.VAdvancePaymentSessionDetailFrame1.VAdvancePaymentListFrame1;
			PaymentRunTests.Open(mForm.VAdvancePaymentSessionDetailFrame1.AdvancePaymentGeneralTabSheet);
			// The list's New adds a blank payment, and Detail opens it in the payment detail
			// frame.
			list.NewAction.DoExecute();
			list.DetailAction.DoExecute();
			TVAdvancePaymentDetailFrame frame = mForm.VAdvancePaymentDetailFrame1;
			PaymentRunTests.Open(frame.AdvancePaymentGeneralTabSheet);
			TestHost.TypeText(frame.VPersonalAccountBalancePanel.AccountEditPanel.EditControl, accountCode);
			TestHost.TypeText(frame.ReferenceNumberEdit, reference);
			// A fixed document date keeps the stored payments independent of the day the test
			// runs.
			frame.DocumentDateEdit.SetDate(new VDate(new DateTime(2026, 4, 1)));
			TestHost.TypeText(frame.AmountNumberField, amount);
			// A name and town are typed only when the caller gives a name, as for the nominal
			// account 4210. For supplier L3000 the name comes from the account.
			if (name != null)
			{
				PaymentRunTests.Open(frame.AdvancePaymentAddressTabSheet);
				TestHost.TypeText(frame.NameMemo, name);
				TestHost.TypeText(frame.TownEdit, "Kiel");
			}
			// The hook runs after every field is filled and just before Save, so a caller can
			// change the type of advice or take a sequence number.
			if (beforeSave != null)
				beforeSave(frame);
			mHost.RunAction("SaveAction");
			// The frame is returned even when the save was refused, so a caller can correct a
			// field and save again.
			return frame;
		}

		/// <summary>The session with a payment to the supplier L3000 and one to the nominal account 4210, saved, back on the session page.</summary>
		private void CreateSessionWithTwoPayments(string name)
		{
			CreateSession(name);
			AddPayment("L3000", "250", "AV-1");
			// BackAction returns from the payment detail to the session page, where the next
			// AddPayment expects to start.
			mHost.RunAction("BackAction");
			AddPayment("4210", "80", "AV-2", "Hausverwaltung Nord");
			mHost.RunAction("BackAction");
		}

		/// <summary>The lines of the report written last under that name.</summary>
		private string[] Report(string reportName)
		{
			string folder = Path.Combine(mHost.GetDataFolder(), "reports");
			// Report files are named "name-*.txt". The last one by sorted file name is taken,
			// which assumes the suffix sorts in writing order.
			return File.ReadAllLines(Directory.GetFiles(folder, reportName + "-*.txt").OrderBy(f => f).Last());
		}

		[Fact]
		public void TheSessionPageShowsItsCreator()
		{
			CreateSession("Advance Creator");
			TVPanel creator = mForm.VAdvancePaymentSessionDetailFrame1.CreatorPanel;
			using (var bitmap = new System.Drawing.Bitmap(creator.Width, creator.Height))
			{
				creator.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, creator.Width, creator.Height));
				// Every pixel is scanned for one with brightness below 0.4; finding one shows
				// something dark was drawn, so the creator panel is not blank.
				Assert.Contains(Enumerable.Range(0, bitmap.Width * bitmap.Height).Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width)), p => p.GetBrightness() < 0.4f);
			}
		}

		[Fact]
		public void ASessionWithTwoPaymentsIsStoredReopenedAndLosesOne()
		{
			CreateSessionWithTwoPayments("Advance March");
			Assert.Empty(mHost.GetMessages());
			mHost.RunAction("BackAction");
			// Going back, reloading and reopening makes the checks read the session from the
			// store, not from the view's memory.
			mHost.RunAction("ReloadAction");
			mHost.RunAction("DetailAction");
			TVAdvancePaymentSessionDetailFrame frame = mForm.VAdvancePaymentSessionDetailFrame1;
			Assert.Equal("Advance March", frame.NameEdit.Text);
			VStateGrid grid = frame.VAdvancePaymentListFrame1.Grid;
			Assert.Equal(new[] { "L3000", "4210" }, new[] { grid.GetCellValueAsString(1, 0), grid.GetCellValueAsString(1, 1) });
			mHost.RunAction("DetailAction");
			// The first payment is open, and it shows the supplier's name from account L3000
			// although AddPayment typed none.
			Assert.Equal("Hamburger Stahl GmbH", mForm.VAdvancePaymentDetailFrame1.NameMemo.Text);
			AdvancePayment[] payments = Stored("Advance March").GetAdvancePayments().ToArray();
			Assert.Equal("1200", Stored("Advance March").GetPaymentSessionBankAccount().GetBankAccount().Code);
			Assert.Equal(new[] { 250m, 80m }, payments.Select(p => p.GetAmount().ToDecimal()).ToArray());
			// The IBAN comes from the supplier's stored bank details. The nominal-account payment
			// keeps the account's oid and the EUR currency.
			Assert.Equal("DE75200505501245126199", (string)payments[0].GetIban());
			Assert.Equal("ACC-DE-4210", payments[1].GetOidNominalAccount());
			Assert.Equal("EUR", payments[1].GetCurrencyCode());
			mHost.RunAction("BackAction");
			// Delete removes the selected payment, the first one, so after the save only the 4210
			// payment remains.
			frame.VAdvancePaymentListFrame1.DeleteAction.DoExecute();
			mHost.RunAction("SaveAction");
			Assert.Equal("4210", (string)Stored("Advance March").GetAdvancePayments().Single().GetNominalAccountCode());
		}

		[Fact]
		public void AReleasedSessionIsPrintedWrittenPostedAndClosed()
		{
			CreateSessionWithTwoPayments("Advance April");
			AddPayment("L3001", "120", "AV-6", beforeSave: cheque => cheque.TypeOfAdviceComboBox.SelectedItem = "Cheque");
			mHost.RunAction("BackAction");
			TVAdvancePaymentSessionDetailFrame frame = mForm.VAdvancePaymentSessionDetailFrame1;
			Release();
			mForm.ChequeAction.DoExecute();
			// The report's first two lines and each line's first tab-separated field are skipped.
			// Only the cheque payment is listed, with its amount to two decimals.
			Assert.Equal(new[] { "Berliner Papier AG\t120.00\tEUR\t1200" }, Report("Cheque").Skip(2).Select(l => l.Substring(l.IndexOf('\t') + 1)).ToArray());
			mForm.BACSPrintAction.DoExecute();
			// The BACS total counts the two transfers, 250 + 80 = 330.00. The cheque payment is
			// not included.
			Assert.Contains("1200\tTotal\t2\t\t\t\t\t330.00\t", Report("BACSReport"));
			mForm.BacsAction.DoExecute();
			string[] dtaus = File.ReadAllLines(mSavedFiles.Single());
			Assert.StartsWith("0128AGK37070060", dtaus[0]);
			// Two lines start with "0187C", matching the two transfers.
			Assert.Equal(2, dtaus.Count(l => l.StartsWith("0187C")));
			mForm.PostPaymentsAction.DoExecute();
			// The three payments total 250 + 80 + 120 = 450. The expected balance of 49550 is 450
			// below 50000.
			Assert.Equal(49550m, BankAccountShort.GetBankAccountShort("BA-DE01-1").Balance);
			// After closing, the note can still be edited and saved.
			mForm.CloseAction.DoExecute();
			PaymentRunTests.Open(frame.TabSheet1);
			TestHost.TypeText(frame.NoteMemo, "paid");
			mHost.RunAction("SaveAction");
			AdvancePaymentSession stored = Stored("Advance April");
			Assert.Equal("paid", (string)stored.GetNote());
			// All four workflow steps are recorded as done on the stored session.
			Assert.True(stored.GetCheques().GetOK() && stored.GetBacs().GetOK() && stored.GetPaymentsPosted().GetOK() && stored.GetIsDone().GetOK());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void OpeningTheFirstPaymentOfANewSessionStoresNoBlankPayment()
		{
			mHost.RunAction("NewAction");
			TVAdvancePaymentSessionDetailFrame frame = mForm.VAdvancePaymentSessionDetailFrame1;
			TestHost.TypeText(frame.VBankAccountBalancePanel.AccountEditPanel.EditControl, "1200");
			TestHost.TypeText(frame.NameEdit, "Advance September");
			PaymentRunTests.Open(frame.AdvancePaymentGeneralTabSheet);
			frame.VAdvancePaymentListFrame1.NewAction.DoExecute();
			frame.VAdvancePaymentListFrame1.DetailAction.DoExecute();
			// A new payment starts with today's date and EUR.
			Assert.Equal(DateTime.Today, mForm.VAdvancePaymentDetailFrame1.DocumentDateEdit.GetDate());
			Assert.Equal("EUR", mForm.VAdvancePaymentDetailFrame1.CurrencyText.Text);
			mHost.RunAction("BackAction");
			// The session is found in the store although Save never ran, while the blank payment
			// that was opened and left was not stored.
			Assert.Empty(Stored("Advance September").GetAdvancePayments());
		}

		[Fact]
		public void TheRemittanceAdviceIsPrintedFromTheExtraMenuAndThePrintButton()
		{
			CreateSessionWithTwoPayments("Advance October");
			Release();
			// The menu is found by its text, ampersand included.
			var extra = (ToolStripMenuItem)mHost.GetMainForm().MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "E&xtra");
			extra.DropDownItems.Cast<ToolStripItem>().Single(i => i.Name == "BACSSettlementAdviceMenuItem").PerformClick();
			Assert.True(Stored("Advance October").GetRemittanceAdvice().GetOK());
			Assert.True(mHost.RunAction("PrintAction"));
			// Two settlement advice files exist, one from the menu item and one from PrintAction.
			Assert.Equal(2, Directory.GetFiles(Path.Combine(mHost.GetDataFolder(), "reports"), "SettlementAdvice-*.txt").Length);
			// The expected line must match exactly, including the space after the reference.
			Assert.Contains("L3000\tHamburger Stahl GmbH\tAV-1 \t250.00\t\tEUR\tLetter", Report("SettlementAdvice"));
		}

		[Fact]
		public void ASuppliersAdvanceStandsOnItsAccountUnderItsNumber()
		{
			CreateSession("Advance November");
			// Clicking the sequence number field gives the payment the next cash book number.
			AddPayment("L3001", "300", "AV-7", beforeSave: frame => TestHost.Click(frame.SequenceNumberEdit));
			mHost.RunAction("BackAction");
			Release();
			mForm.PostPaymentsAction.DoExecute();
			// Posting opens an item on the supplier's personal account with the payment's
			// reference, amount and number. It also writes a ledger transaction that debits that
			// account by 300.
			OpenItem advance = OpenItem.GetOpenItems("PA-DE01-L3001").Single(o => (string)o.GetReferenceNumber() == "AV-7");
			Assert.Equal(new[] { "300", "AP0001" }, new[] { advance.GetBaseOpenAmount().ToDecimal().ToString(), (string)advance.GetSequenceNumber() });
			NomledgerWrapper.NominalLedgerTransaction posting = ObjectStore.GetAll<NomledgerWrapper.NominalLedgerTransaction>(t => (string)t.GetSequenceNumber() == "AP0001").Single();
			Assert.Contains(posting.GetEntries(), e => (string)e.GetOidPersonalAccount() == "PA-DE01-L3001" && e.GetDebit().ToDecimal() == 300m);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void ASortingCodeFillsTheBanksName()
		{
			CreateSession("Advance Bank");
			AddPayment("4210", "80", "AV-3", "Hausverwaltung Nord", frame =>
			{
				TestHost.TypeText(frame.BankCodeNumberField1.EditControl, "37070060");
				// Moving focus off the bank code field, then pumping, lets its lookup fill the
				// bank name before the save.
				frame.BankAccountNumberEdit.Focus();
				TestHost.Pump();
			});
			Assert.Equal("Deutsche Bank Koeln", mForm.VAdvancePaymentDetailFrame1.BankNameEdit.Text);
			Assert.Equal("Deutsche Bank Koeln", (string)Stored("Advance Bank").GetAdvancePayments().Single().GetBankName());
		}

		[Fact]
		public void APaymentOfNothingIsRefused()
		{
			CreateSession("Advance May");
			TVAdvancePaymentDetailFrame frame = AddPayment("L3000", "0", "AV-3");
			// A zero amount is refused with exactly one message and nothing is stored. The same
			// frame then saves once the amount is fixed.
			Assert.Equal(new[] { "The amount must be greater than zero." }, mHost.GetMessages());
			Assert.Empty(Stored("Advance May").GetAdvancePayments());
			frame.AmountNumberField.Text = "120";
			mHost.RunAction("SaveAction");
			Assert.Equal(120m, Stored("Advance May").GetAdvancePayments().Single().GetAmount().ToDecimal());
		}

		[Fact]
		public void PaymentsTakeTheNextCashBookNumbers()
		{
			CreateSession("Advance June");
			Action<TVAdvancePaymentDetailFrame> numbered = frame => TestHost.Click(frame.SequenceNumberEdit);
			AddPayment("L3000", "250", "AV-4", beforeSave: numbered);
			mHost.RunAction("BackAction");
			AddPayment("L3000", "100", "AV-5", beforeSave: numbered);
			// Two payments in the same session get consecutive numbers, AP0001 and AP0002.
			Assert.Equal(new[] { "AP0001", "AP0002" }, Stored("Advance June").GetAdvancePayments().Select(p => (string)p.GetSequenceNumber()).ToArray());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void TheListLeavesOutClosedSessionsUnlessAllAreShown()
		{
			CreateSession("Advance July");
			mHost.RunAction("BackAction");
			CreateSession("Advance August");
			mForm.CloseAction.DoExecute();
			// Closing before posting is refused, and no done flag is set.
			Assert.Equal(new[] { "You must post this session before you can close it!" }, mHost.GetMessages());
			Assert.False(Stored("Advance August").HasIsDone());
			Release();
			mForm.PostPaymentsAction.DoExecute();
			mHost.RunAction("BackAction");
			// The close runs from the list after posting. The reloaded list then shows only the
			// open session until the "show all" box is ticked.
			mForm.CloseAction.DoExecute();
			mHost.RunAction("ReloadAction");
			TVAdvancePaymentSessionListFrame list = mForm.VAdvancePaymentSessionListFrame1;
			Assert.Equal("Advance July", list.Grid.GetCellValueAsString(0, 0));
			Assert.Equal(1, list.Grid.RowsCount);
			TestHost.Click(list.ShowAllSessionsCheckBox);
			mHost.RunAction("ReloadAction");
			Assert.Equal(2, list.Grid.RowsCount);
			// DeleteAction removes the selected session from the list, leaving one in the store.
			mHost.RunAction("DeleteAction");
			Assert.Single(ObjectStore.GetAll<AdvancePaymentSession>());
		}
	}
}
