/*
 * Drives the tax confirmation view through a TestHost. The constructor opens the form, and each
 * test sets filter controls, presses Search and reads the result from the list state's entries and
 * the grid cells. A shared static responder answers every message dialog and records its text.
 * Modal dialogs, such as account selection and CSV import, are answered by a WinForms timer that
 * waits until the dialog is visible, then fills it in and confirms it. Saved results are checked
 * by reading the stored confirmation of an invoice's first tax line from ObjectStore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using NomledgerPLWrapper;
using Tests.Framework;
using VarCom10;
using VTaxConfirmation;
using Xunit;

namespace Tests.P017
{
	/// <summary>The jobs of the tax confirmation view (017), run from the main window on the seed records.</summary>
	public class TaxConfirmationTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVTaxConfirmationForm mForm;
		/// <summary>
		/// Collects the text of every message shown while the constructor's responder is active;
		/// the import and finance setup tests inspect it.
		/// </summary>
		private readonly List<string> mMessages = new List<string>();

		public TaxConfirmationTests()
		{
			// Set before OpenView, so any message shown while the view opens is also recorded and
			// answered Yes.
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return DialogResult.Yes; };
			mForm = mHost.OpenView<TVTaxConfirmationForm>();
		}

		public void Dispose()
		{
			// Questions raised while the host closes are answered No instead of Yes; the responder
			// is then cleared so the next test starts without it.
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			mHost.Dispose();
			TVMessageDialog.Responder = null;
		}

		/// <summary>
		/// Shortcuts into the view: the list state holding the entries, the frame with the filter
		/// controls and actions, and the frame's grid.
		/// </summary>
		private TaxConfirmationListState List()
		{
			return mForm.mTaxConfirmationListState;
		}

		private TVTaxConfirmationListFrame Frame()
		{
			return mForm.VTaxConfirmationListFrame1;
		}

		private VGrid Grid()
		{
			return Frame().Grid;
		}

		/// <summary>Sets the filter's document dates and presses Search.</summary>
		private void Search(string from, string to)
		{
			// Dates are typed as day.month.year text; tests pass empty strings to search without
			// date bounds.
			Frame().FromDocDateVDateField.Text = from;
			Frame().ToDocDateVDateField.Text = to;
			Frame().SearchButton.PerformClick();
			// Pumping lets the work queued by the click finish before the list is read.
			TestHost.Pump();
		}

		private List<string> ListedReferences()
		{
			// Keeps the list order, so an index here is the grid row that Row returns; Row gives
			// -1 for a reference that is not listed.
			return List().GetBoList().Select(e => (string)e.Transaction.GetReferenceNumber()).ToList();
		}

		private int Row(string reference)
		{
			return ListedReferences().IndexOf(reference);
		}

		/// <summary>The stored confirmation of the first tax line of that invoice.</summary>
		private static TaxConfirmation Stored(string oidInvoice)
		{
			return ObjectStore.Get<InvoiceTransaction>(oidInvoice).GetTaxEntries()[0].GetConfirmation();
		}

		private void SelectCompany(string code)
		{
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == code);
			// Pumping lets the company change take effect before the next search.
			TestHost.Pump();
		}

		[Fact]
		public void ListsTheEntriesByFilter()
		{
			Search("01.03.2026", "31.03.2026");
			Assert.Equal(new[] { "AR-1002", "AR-1003", "ER-2001" }, ListedReferences());
			// Column 12 of the grid holds the entry's tax code.
			Assert.Equal("EU-OUT", Grid().GetCellValueAsString(12, 0));
			// Filter controls keep their values between searches, so each criterion is reset
			// before the next one is tried.
			Frame().FromReferenceNoEdit.Text = "AR-1003";
			Search("", "");
			Assert.Equal(new[] { "AR-1003", "ER-2001" }, ListedReferences());
			Frame().FromReferenceNoEdit.Text = "";
			Frame().CorrectionCheckBox.Checked = true;
			Search("", "");
			Assert.Equal(new[] { "GS-1001" }, ListedReferences());
			Frame().CorrectionCheckBox.Checked = false;
			Frame().TaxCodeComboBox1.SelectedIndex = Frame().TaxCodeComboBox1.Items.IndexOf("EU-OUT");
			Search("", "");
			Assert.Equal(new[] { "AR-1001", "AR-1002" }, ListedReferences());
		}

		[Fact]
		public void SwitchesTheCompany()
		{
			SelectCompany("GB01");
			Search("", "");
			Assert.Equal(new[] { "INV-501", "PI-77" }, ListedReferences());
			// Column 11 holds the currency, which can differ per entry within one company.
			Assert.Equal("EUR", Grid().GetCellValueAsString(11, 0));
			Assert.Equal("GBP", Grid().GetCellValueAsString(11, 1));
		}

		[Fact]
		public void ConfirmsAndUnconfirmsAnEntry()
		{
			Search("01.03.2026", "31.03.2026");
			int row = Row("AR-1002");
			// Column 0 is the confirmed check box, 1 the replacement code and 3 the confirmation
			// date. A code typed before confirming is cleared by the confirm, which also fills the
			// date, here 12.03.2026; unconfirming empties the date again.
			Grid().SetCellValue(1, row, "U7");
			List().GridCheckBoxClick(0, row, true);
			Assert.True(Grid().GetCellValueAsBool(0, row));
			Assert.Equal(new DateTime(2026, 3, 12), Grid().GetCellValueAsVDate(3, row).ToDateTime());
			Assert.Equal("", Grid().GetCellValueAsString(1, row));
			List().GridCheckBoxClick(0, row, false);
			Assert.False(Grid().GetCellValueAsBool(0, row));
			Assert.True(Grid().GetCellValueAsVDate(3, row).IsEmpty());
		}

		[Fact]
		public void UnconfirmingACorrectionRestoresTheLinkedConfirmationWithoutCode()
		{
			Frame().CorrectionCheckBox.Checked = true;
			Search("", "");
			// The correction entry carries a linked confirmation, and after confirming and
			// unconfirming it, its code and account columns are left empty.
			Assert.True(List().GetPos(0).HasLinkedConfirmation);
			List().GridCheckBoxClick(0, 0, true);
			List().GridCheckBoxClick(0, 0, false);
			Assert.Equal("", Grid().GetCellValueAsString(1, 0));
			Assert.Equal("", Grid().GetCellValueAsString(2, 0));
		}

		[Fact]
		public void AssignsAReplacementCodeAndAccount()
		{
			Search("01.03.2026", "31.03.2026");
			int row = Row("AR-1002");
			// The code column is editable for AR-1002 but not for AR-1003.
			Assert.True(List().GridIsCellEditable(1, row));
			Assert.False(List().GridIsCellEditable(1, Row("AR-1003")));
			// Selecting the row and pumping loads the row's combo items; their index of U7 is
			// passed as the chosen item.
			Grid().SelectRow(row);
			TestHost.Pump();
			List<string> codes = Grid().GetComboItems().Strings;
			Grid().SetCellValue(1, row, "U7");
			List().GridComboBoxDataChanged(1, row, codes.IndexOf("U7"));
			// Choosing U7 fills account 1771 into column 2.
			Assert.Equal("1771", Grid().GetCellValueAsString(2, row));
			// The account dialog is read from a private field because GridDetailInvoked shows it
			// modally and does not return until it closes.
			var dialog = (VNomledgerDialogs.TVSelectAccountForm)typeof(TaxConfirmationListState).GetField("mSelectAccount", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(List());
			string account = "17";
			using (Timer answer = new Timer { Interval = 50 })
			{
				// Ticks still run during the modal loop. The handler waits until the dialog is
				// visible, selects the row whose first cell is 1776 and presses OK.
				answer.Tick += delegate {
					if (!dialog.Visible)
						return;
					answer.Stop();
					dialog.AccountGrid.ClearSelection();
					dialog.AccountGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "1776").Selected = true;
					dialog.OKButton.PerformClick();
				};
				answer.Start();
				// The account goes in as the typed text "17" and comes back by ref holding the
				// chosen account, which is then written into the cell.
				List().GridDetailInvoked(2, row, ref account, true);
			}
			Grid().SetCellValue(2, row, account);
			mHost.RunAction("SaveAction");
			TaxConfirmation stored = Stored("INV-DE01-2");
			Assert.Equal("U7", (string)stored.TaxCode.GetCode());
			Assert.Equal("1776", (string)stored.Account.GetCode());
			// Assigning a replacement code and account alone does not mark the confirmation as
			// confirmed.
			Assert.False(stored.IsConfirmed());
		}

		[Fact]
		public void SelectsUnselectsAndReversesAll()
		{
			Search("01.03.2026", "31.03.2026");
			Assert.True(Frame().SelectAllItemsAction.Enabled);
			Frame().SelectAllItemsAction.DoExecute();
			Assert.All(Enumerable.Range(0, 3), r => Assert.True(Grid().GetCellValueAsBool(0, r)));
			Assert.Equal(new DateTime(2026, 3, 21), Grid().GetCellValueAsVDate(3, Row("ER-2001")).ToDateTime());
			Frame().UnselectAllItemsAction.DoExecute();
			Assert.All(Enumerable.Range(0, 3), r => Assert.False(Grid().GetCellValueAsBool(0, r)));
			List().GridCheckBoxClick(0, 1, true);
			// After unselecting all, only row 1 is checked, so reversing gives true, false, true.
			Frame().ReverseSelectionAction.DoExecute();
			Assert.Equal(new[] { true, false, true }, Enumerable.Range(0, 3).Select(r => Grid().GetCellValueAsBool(0, r)));
		}

		[Fact]
		public void SavesTheConfirmationsAndShowsThemAfterReload()
		{
			Search("01.03.2026", "31.03.2026");
			Frame().SelectAllItemsAction.DoExecute();
			mHost.RunAction("SaveAction");
			Assert.Equal(new DateTime(2026, 3, 12), Stored("INV-DE01-2").Date);
			Assert.Equal(new DateTime(2026, 3, 21), Stored("INV-DE01-4").Date);
			// Reload reads the entries back from the store, so the checks and dates shown here
			// come from what was saved.
			mHost.RunAction("ReloadAction");
			Assert.All(Enumerable.Range(0, 3), r => Assert.True(Grid().GetCellValueAsBool(0, r)));
			Assert.Equal(new DateTime(2026, 3, 18), Grid().GetCellValueAsVDate(3, Row("AR-1003")).ToDateTime());
		}

		/// <summary>Runs the import with a file of those lines, the date order given, answering the dialog.</summary>
		private void Import(bool dayFirst, params string[] lines)
		{
			// The file is rewritten on each call, so every import sees only its own lines.
			string file = Path.Combine(mHost.GetDataFolder(), "import.csv");
			File.WriteAllLines(file, lines);
			var dialog = (ImportCSVDialog)typeof(TaxConfirmationListState).GetField("mImportCSVDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(List());
			using (Timer answer = new Timer { Interval = 50 })
			{
				answer.Tick += delegate {
					if (!dialog.Visible)
						return;
					answer.Stop();
					dialog.FileNameEdit.Text = file;
					// True reads dates as day first, false as year first, as in 2026.03.18.
					dialog.ddmmyyyDateFormat = dayFirst;
					dialog.OKButton.PerformClick();
				};
				answer.Start();
				// Blocks until the dialog closes; the timer answers it meanwhile.
				Frame().ImportCSVAction.DoExecute();
			}
			TestHost.Pump();
		}

		[Fact]
		public void ImportsConfirmationsFromACsvFile()
		{
			Search("01.03.2026", "31.03.2026");
			Assert.True(Frame().ImportCSVAction.Enabled);
			// The fourth field is the reference and the seventh the confirmation date. The second
			// line yields "Invoice not found." and the third "Malformed line." The fourth line has
			// no date and sets code U19 with account 1776. The year-first import after it raises
			// no message, so two messages are expected in all.
			Import(true,
				"DE01;K1000;t;AR-1002;10.03.2026;1002;15.03.2026",
				"DE01;K9999;t;AR-1009;10.03.2026;1009;15.03.2026",
				"DE01;K1001;1;AR-1003;2026;1003;15.03.2026",
				"DE01;L2000;f;ER-2001;20.03.2026;2001;;U19;1776");
			Import(false, "DE01;K1001;true;AR-1003;2026.03.18;1003;2026.03.19");
			Assert.Equal(2, mMessages.Count);
			Assert.Contains("Invoice not found.", mMessages[0]);
			Assert.Contains("Malformed line.", mMessages[1]);
			mHost.RunAction("SaveAction");
			Assert.Equal(new DateTime(2026, 3, 15), Stored("INV-DE01-2").Date);
			Assert.Equal(new DateTime(2026, 3, 19), Stored("INV-DE01-3").Date);
			TaxConfirmation replaced = Stored("INV-DE01-4");
			Assert.Equal("U19", (string)replaced.TaxCode.GetCode());
			Assert.Equal("1776", (string)replaced.Account.GetCode());
		}

		[Fact]
		public void ImportedTaxDateClearsTheReplacementCode()
		{
			Search("01.03.2026", "31.03.2026");
			// The first import gives ER-2001 a replacement code. The second brings a tax date,
			// which clears both code and account in the saved confirmation.
			Import(true, "DE01;L2000;f;ER-2001;20.03.2026;2001;;U19;1776");
			Import(true, "DE01;L2000;f;ER-2001;20.03.2026;2001;31.03.2026");
			mHost.RunAction("SaveAction");
			TaxConfirmation stored = Stored("INV-DE01-4");
			Assert.Equal(new DateTime(2026, 3, 31), stored.Date);
			Assert.False(stored.HasTaxCode || stored.HasAccount);
		}

		[Fact]
		public void FiltersByTheChosenCodeAfterAConfirmedCodeLeavesTheDropdown()
		{
			Search("", "");
			List().GridCheckBoxClick(0, Row("AR-1002"), true);
			mHost.RunAction("SaveAction");
			// Rebuilds the tax code selection after AR-1002 was confirmed and saved; filtering by
			// EX-OUT then lists only AR-1003.
			List().SeparateSelectedTaxCodes();
			Frame().TaxCodeComboBox1.SelectedIndex = Frame().TaxCodeComboBox1.Items.IndexOf("EX-OUT");
			Search("", "");
			Assert.Equal(new[] { "AR-1003" }, ListedReferences());
		}

		[Fact]
		public void SearchesInACompanyWithoutFinanceSetup()
		{
			// Removing DE02's finance setup makes the company switch show a "no finance setup"
			// message, and a search afterwards lists nothing.
			ObjectStore.Delete(ObjectStore.Get<NomledgerWrapper.FinanceSetupShort>("FS-DE02"));
			SelectCompany("DE02");
			Assert.Contains(mMessages, m => m.Contains("no finance setup"));
			Search("", "");
			Assert.Empty(ListedReferences());
		}
	}
}
