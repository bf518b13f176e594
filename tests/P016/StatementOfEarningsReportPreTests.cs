/*
 * Drives the payslip view through its list and detail actions against the seed records. It checks
 * listing, narrowing by company, create, save and delete, printing, the disabled outputs and the
 * self-service archive move. Each test gets a fresh host and form from the constructor. Every
 * message box goes through a responder that records its text in mMessages and answers with
 * mAnswer, so tests assert on the last message. Printing tests call OpenPrintPage before
 * PrintAction and read the written file back through PrintedRows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PReportsWrapper;
using Tests.Framework;
using VarCom10;
using VStatementOfEarningsReportPre;
using Xunit;

namespace Tests.P016
{
	/// <summary>The jobs of the payslip view (016), run from the main window on the seed records.</summary>
	public class StatementOfEarningsReportPreTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVStatementOfEarningsReportPreForm mForm;
		private readonly List<string> mMessages = new List<string>();
		/// <summary>
		/// The answer every dialog gets. It defaults to Yes so questions such as the delete
		/// confirmation go ahead; a test switches it where the dialog expects OK.
		/// </summary>
		private DialogResult mAnswer = DialogResult.Yes;

		public StatementOfEarningsReportPreTests()
		{
			// The responder is static and shared, so it is set before the view opens to catch any
			// message shown while opening.
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return mAnswer; };
			mForm = mHost.OpenView<TVStatementOfEarningsReportPreForm>();
		}

		public void Dispose()
		{
			// Switching to No before disposing the host declines any question asked while the form
			// closes; the static responder is then cleared so it can't leak into other test
			// classes.
			mAnswer = DialogResult.No;
			mHost.Dispose();
			TVMessageDialog.Responder = null;
		}

		private List<string> Names()
		{
			// Names come back in the list state's business-object order, so an index into this
			// list is also the row index that SetSelected takes.
			return mForm.mStatementOfEarningsReportPreListState.GetBoList().Select(r => r.GetReportName()).ToList();
		}

		/// <summary>Lists the definitions, selects the one of that name and opens its print page for November 2026.</summary>
		private TVStatementOfEarningsReportPreDetailFrame OpenPrintPage(string name)
		{
			mHost.RunAction("ReloadAction");
			// The steps must run in this order: reload fills the list, selection picks the row,
			// and DetailAction opens the frame for that row.
			mForm.mStatementOfEarningsReportPreListState.SetSelected(Names().IndexOf(name));
			mHost.RunAction("DetailAction");
			TVStatementOfEarningsReportPreDetailFrame frame = mForm.VStatementOfEarningsReportPreDetailFrame1;
			frame.PageControl1.ActivePage = frame.ReportPrintTabSheet;
			frame.ForValidDateVDateField.SetDate(new VDate(new DateTime(2026, 11, 1)));
			frame.ForEffectiveDateVDateField.SetDate(new VDate(new DateTime(2026, 11, 30)));
			// The filter panel is initialized only after both dates are set. Pump then processes
			// pending window messages so the frame has settled before the caller acts on it.
			mForm.mStatementOfEarningsReportPreDetailState.InitializePReportFilterPanel();
			TestHost.Pump();
			return frame;
		}

		/// <summary>The rows of the report written last: personnel number (or text) of each row after the head row.</summary>
		private List<string> PrintedRows()
		{
			string file = mForm.mStatementOfEarningsReportPreDetailState.GetPrintHelper().GetLastFile();
			// The first two lines of the file are skipped as the head. Only the first
			// tab-separated column of each remaining line is kept, so an employee row yields its
			// number and the message line yields its text.
			return File.ReadAllLines(file).Skip(2).Select(l => l.Split('\t')[0]).ToList();
		}

		private void ChooseCompanyType(int type, int company)
		{
			mForm.CompanyTypeVComboBox.SelectedIndex = type;
			// Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
			// private handler is invoked by reflection to refill the company combo. The company
			// index is chosen only afterwards, because the company items depend on the type.
			mForm.GetType().GetMethod("CompanyTypeVComboBox_SelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(mForm, new object[] { null, EventArgs.Empty });
			mForm.PCompanyVComboBox.SelectedIndex = company;
		}

		[Fact]
		public void ListsTheDefinitionsByName()
		{
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "Monthly payslips", "Net pay changes" }, Names());
			// The name field narrows the next reload: "net" matches "Net pay changes" although the
			// case differs.
			mForm.VStatementOfEarningsReportPreListFrame1.ReportNameVEdit.Text = "net";
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "Net pay changes" }, Names());
		}

		[Fact]
		public void ScopesTheListToTheChosenPCompany()
		{
			mForm.CompanyTypeVComboBox.SelectedIndex = 1;
			mHost.RunAction("ReloadAction");
			// With a company type chosen but no company, reload shows this message instead of
			// loading.
			Assert.Equal("Please choose the company first.", mMessages.Last());
			ChooseCompanyType(1, 1);
			// Type index 1 offers two companies, while type index 2 later offers only one.
			Assert.Equal(new[] { "DE01 Nordwind Handels GmbH", "DE02 Nordwind Logistik GmbH" }, mForm.PCompanyVComboBox.Items.Cast<string>());
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "Monthly payslips" }, Names());
			Assert.Equal("Logistics", mForm.mStatementOfEarningsReportPreListState.GetSelected().GetNote());
			ChooseCompanyType(2, 0);
			Assert.Equal(new[] { "DE01 Nordwind Handels GmbH" }, mForm.PCompanyVComboBox.Items.Cast<string>());
		}

		[Fact]
		public void CreatesEditsAndSavesADefinition()
		{
			mHost.RunAction("ReloadAction");
			mHost.RunAction("NewAction");
			TVStatementOfEarningsReportPreDetailFrame frame = mForm.VStatementOfEarningsReportPreDetailFrame1;
			frame.ReportNameVEdit.Text = "Year end";
			frame.NetpayNullPrintVCheckBox.Checked = true;
			frame.Message2VEdit.Text = "Happy new year";
			mHost.RunAction("SaveAction");
			// No company was chosen, yet the saved definition carries the default company, and
			// saving stamps the current user as the last changer.
			StatementOfEarningsReportPre stored = ObjectStore.GetAll<StatementOfEarningsReportPre>(r => r.GetReportName() == "Year end").Single();
			Assert.Equal("CO-DE01", stored.GetOidPCompany());
			Assert.True(stored.GetNetpayNullPrint());
			Assert.Equal("Happy new year", stored.GetMessageText2());
			Assert.Equal(Priravio.Instance().GetUserID().ToString(), stored.GetLastChangedUserID());
		}

		[Fact]
		public void DeletesADefinition()
		{
			mHost.RunAction("ReloadAction");
			mForm.mStatementOfEarningsReportPreListState.SetSelected(1);
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { "Monthly payslips" }, Names());
			// Deleting removes both the list row and the stored record.
			Assert.Null(ObjectStore.Get<StatementOfEarningsReportPre>("SR-2"));
		}

		[Fact]
		public void PrintsThePayslipsOfTheCompany()
		{
			OpenPrintPage("Monthly payslips");
			Assert.True(mHost.RunAction("PrintAction"));
			// Dorn's zero net pay is left out; Claasen (retired) gets her correction; then the message text.
			Assert.Equal(new[] { "1001", "1002", "1003", "Merry Christmas" }, PrintedRows());
		}

		[Fact]
		public void PrintsOnlyChangedNetPay()
		{
			OpenPrintPage("Net pay changes");
			mHost.RunAction("PrintAction");
			// This definition prints only the employee whose net pay changed, and no message line
			// follows.
			Assert.Equal(new[] { "1002" }, PrintedRows());
		}

		[Fact]
		public void RefusesADifferentPasswordRepetition()
		{
			TVStatementOfEarningsReportPreDetailFrame frame = OpenPrintPage("Monthly payslips");
			frame.PasswordVEdit.Text = "secret";
			frame.Password1VEdit.Text = "secrets";
			mHost.RunAction("PrintAction");
			Assert.Equal("The password and its repetition differ.", mMessages.Last());
			// A mismatched repetition stops printing before any file is written, so the helper's
			// last file stays empty.
			Assert.Equal("", mForm.mStatementOfEarningsReportPreDetailState.GetPrintHelper().GetLastFile());
		}

		[Fact]
		public void PrintsTheTickedEmployeesOrTheNumberRange()
		{
			TVStatementOfEarningsReportPreDetailFrame frame = OpenPrintPage("Monthly payslips");
			frame.PReportFilterPanel1.PageControl1.ActivePage = frame.PReportFilterPanel1.TabSheet2;
			// Substring keeps the first four characters, the personnel number, of each entry;
			// 1003, who is printed in the full run, is not offered in this list.
			Assert.Equal(new[] { "1001", "1002", "1004" }, frame.PReportFilterPanel1.EmployeeListBox.Items.Cast<string>().Select(s => s.Substring(0, 4)));
			mHost.RunAction("PrintAction");
			// With the employee tab active and nothing ticked, printing is refused with a message.
			Assert.Equal("Please choose at least one employee.", mMessages.Last());
			frame.PReportFilterPanel1.EmployeeListBox.SetItemChecked(1, true);
			mHost.RunAction("PrintAction");
			Assert.Equal(new[] { "1002", "Merry Christmas" }, PrintedRows());
			// Switching to the range tab makes the number range decide instead of the ticks; a
			// range from 1001 to 1001 prints that single employee.
			frame.PReportFilterPanel1.PageControl1.ActivePage = frame.PReportFilterPanel1.TabSheet3;
			frame.PReportFilterPanel1.FromNumberField.Value = 1001;
			frame.PReportFilterPanel1.ToNumberField.Value = 1001;
			mHost.RunAction("PrintAction");
			Assert.Equal(new[] { "1001", "Merry Christmas" }, PrintedRows());
		}

		[Fact]
		public void KeepsTheLicensedOutputsOff()
		{
			OpenPrintPage("Monthly payslips");
			// Plain printing stays possible while the e-mail, self-service and archive actions
			// remain disabled.
			Assert.True(mForm.GetDocumentController().IsPrintable());
			Assert.False(mForm.EMailAction.Enabled);
			Assert.False(mForm.MaSelfServiceAction.Enabled);
			Assert.False(mForm.ArchivAction.Enabled);
			Assert.False(mForm.ActionCallArchive.Enabled);
		}

		[Fact]
		public void ReorganisesTheSelfServiceArchive()
		{
			string reports = Path.Combine(ObjectStore.GetDataFolder(), "reports");
			Directory.CreateDirectory(reports);
			File.WriteAllText(Path.Combine(reports, "StatementOfEarningsSelfService-1.txt"), "x");
			// The move asks through a dialog that expects OK, so the answer is switched before the
			// action runs.
			mAnswer = DialogResult.OK;
			mForm.MoveSOEAction.DoExecute();
			// The file ends up in the SelfServiceArchive subfolder and is gone from the reports
			// folder, so it is moved, not copied.
			Assert.True(File.Exists(Path.Combine(reports, "SelfServiceArchive", "StatementOfEarningsSelfService-1.txt")));
			Assert.False(File.Exists(Path.Combine(reports, "StatementOfEarningsSelfService-1.txt")));
		}
	}
}
