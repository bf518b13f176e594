/*
 * Drives the NL data export view through its list and detail states for several companies,
 * checking stored presets and the audit file that gets written. The constructor swaps the shared
 * message-dialog responder so every message is recorded and answered with mAnswer. Dispose answers
 * No while the host shuts down, then clears the responder. Helpers fetch the states from the
 * document controller by ID, switch company through the controller's combo, and find the list
 * frame by walking the control tree. Export points the preset at a test folder, runs the export
 * while a timer closes message boxes, and returns the written file's company element for XML
 * checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BaseWrapper;
using NomledgerNLWrapper;
using Tests.Framework;
using VarCom10;
using VDataExportNL;
using Xunit;

namespace Tests.P010
{
	/// <summary>The jobs of the NL data export view (010), run from the main window on the seed records.</summary>
	public class DataExportNLTests : IDisposable
	{
		/// <summary>
		/// This is the audit file's XML namespace; every element lookup in Export and Texts is
		/// qualified with it.
		/// </summary>
		private static readonly XNamespace Xaf = "http://www.auditfiles.nl/XAF/3.2";
		private readonly TestHost mHost = new TestHost();
		private readonly TVDataExportNLForm mForm;
		private readonly List<string> mMessages = new List<string>();
		/// <summary>
		/// Yes by default, so prompts go ahead; a test sets No before an action to decline.
		/// </summary>
		private DialogResult mAnswer = DialogResult.Yes;

		public DataExportNLTests()
		{
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return mAnswer; };
			mForm = mHost.OpenView<TVDataExportNLForm>();
		}

		public void Dispose()
		{
			// Answering No during shutdown declines any prompt the host raises. The responder is
			// static, so it is cleared afterwards.
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			mHost.Dispose();
			TVMessageDialog.Responder = null;
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private DataExportNLListState List()
		{
			return (DataExportNLListState)Controller().GetState(DataExportNLListState.STATE_ID);
		}

		private DataExportNLDetailState Detail()
		{
			return (DataExportNLDetailState)Controller().GetState(DataExportNLDetailState.STATE_ID);
		}

		private TVDataExportNLDetailFrame Frame()
		{
			return mForm.VDataExportNLDetailFrame;
		}

		private List<string> Listed()
		{
			return List().GetBoList().Select(p => p.ReportName).ToList();
		}

		private static List<DataExportNLPreset> Stored(string companyCode)
		{
			return DataExportNLPreset.GetDataExportNLPresets(CompanyShort.GetCompanyShortByCode(companyCode).ObjectID);
		}

		private void SelectCompany(string code)
		{
			TVCompanyComboBox combo = Controller().GetCompanyComboBox();
			// FindIndex gives -1 for an unknown code, which becomes the selection as it is; Pump
			// lets the company change reach the list.
			combo.SelectedIndex = combo.GetCompanies().FindIndex(c => c.Code == code);
			TestHost.Pump();
		}

		private static TVDataExportNLListFrame FindListFrame(Control parent)
		{
			foreach (Control control in parent.Controls)
			{
				// This is a depth-first search: each child is tested itself, then its children,
				// and the first match wins; it returns null when no match exists.
				TVDataExportNLListFrame frame = control as TVDataExportNLListFrame ?? FindListFrame(control);
				if (frame != null)
					return frame;
			}
			return null;
		}

		private TVDataExportNLDetailFrame OpenDetail(string name)
		{
			List().SetSelected(Listed().IndexOf(name));
			mHost.RunAction("DetailAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			return Frame();
		}

		[Fact]
		public void ListsPresetsOfCompany()
		{
			Assert.Same(List(), Controller().GetCurrentState());
			Assert.Equal("DE01", Controller().GetCurrentCompany().Code);
			Assert.Equal(new[] { "Audit 2026", "Q1 customers" }, Listed());
			VStateGrid grid = FindListFrame(mForm).Grid;
			// Row 1 is Q1 customers: name, year, from period, to period, path and creator.
			Assert.Equal(new[] { "Q1 customers", "2026", "1", "3", "/tmp/xaf", "admin" }, Enumerable.Range(0, 6).Select(c => grid.GetCellValueAsString(c, 1)));
		}

		[Fact]
		public void CreatesPresetWithDefaults()
		{
			mHost.RunAction("NewAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal(Environment.UserName, Frame().CreatedByEdit.Text);
			Assert.Equal("2026", Frame().genFinancialYearEdit.Text);
			Assert.Equal(12, Frame().genToPeriodComboBox.Items.Count);
			// A new preset covers the whole year, from index 0 to index 11 of the twelve periods.
			Assert.Equal(new[] { 0, 11 }, new[] { Frame().genFromPeriodComboBox.SelectedIndex, Frame().genToPeriodComboBox.SelectedIndex });
			Frame().NameEdit.Text = "Full year";
			Frame().genPathEditPanel.Text = "/tmp/out";
			mHost.RunAction("SaveAction");
			Assert.Empty(mMessages);
			DataExportNLPreset stored = Stored("DE01").Single(p => p.ReportName == "Full year");
			// The stored IDs combine company, year and period, so indexes 0 and 11 become P01 and
			// P12.
			Assert.Equal(new[] { "FY-DE01-2026", "FY-DE01-2026-P01", "FY-DE01-2026-P12", Environment.UserName }, new[] { stored.OidFinancialYear, stored.OidFinancialPeriodFrom, stored.OidFinancialPeriodUntil, stored.Creator });
		}

		[Fact]
		public void EditsYearPeriodsAndSections()
		{
			SelectCompany("GB01");
			TVDataExportNLDetailFrame frame = OpenDetail("Audit 2026");
			frame.genFinancialYearEdit.Text = "2025";
			// Changing the year text refills the period combos with that year's periods.
			Assert.Contains("2025", (string)frame.genFromPeriodComboBox.Items[0]);
			frame.genFromPeriodComboBox.SelectedIndex = 1;
			frame.genToPeriodComboBox.SelectedIndex = 2;
			frame.genCustomersCheckbox.Checked = false;
			frame.NoteMemo.Text = "For the auditor";
			mHost.RunAction("SaveAction");
			DataExportNLPreset stored = Stored("GB01").Single();
			// From index 1 and to index 2 become periods P02 and P03 of the new year.
			Assert.Equal(new[] { "FY-GB01-2025", "FY-GB01-2025-P02", "FY-GB01-2025-P03", "For the auditor" }, new[] { stored.OidFinancialYear, stored.OidFinancialPeriodFrom, stored.OidFinancialPeriodUntil, stored.Note });
			Assert.False(stored.ExportCustomers);
			// Only the unchecked section changes, so suppliers are still exported.
			Assert.True(stored.ExportSuppliers);
		}

		[Fact]
		public void SaveRefusesMissingNameAndReversedPeriods()
		{
			TVDataExportNLDetailFrame frame = OpenDetail("Q1 customers");
			frame.NameEdit.Text = "";
			mHost.RunAction("SaveAction");
			Assert.Equal("Name is required.", mMessages.Last());
			frame.NameEdit.Text = "Q1";
			// From index 5 is period 6, which is after Q1's to period 3, so the save is refused.
			frame.genFromPeriodComboBox.SelectedIndex = 5;
			mHost.RunAction("SaveAction");
			Assert.Equal("The selected 'to period' must not be less than 'from period'!", mMessages.Last());
			// Neither refused save reached the store, and the edits still count as unsaved.
			Assert.Equal(new[] { "Audit 2026", "Q1 customers" }, Stored("DE01").Select(p => p.ReportName));
			Assert.True(Controller().IsSaveable());
		}

		[Fact]
		public void ExportRefusesFolderThatIsAFile()
		{
			OpenDetail("Audit 2026");
			string file = Path.Combine(mHost.GetDataFolder(), "out.txt");
			File.WriteAllText(file, "x");
			Frame().genPathEditPanel.Text = file;
			// DoExecute reports the action ran even though the export is refused, and the action
			// stays enabled afterwards.
			Assert.True(mForm.ExportAction.DoExecute());
			Assert.Equal("Path is not a valid folder.", mMessages.Last());
			Assert.True(mForm.ExportAction.Enabled);
		}

		[Fact]
		public void DeletesPreset()
		{
			OpenDetail("Q1 customers");
			mHost.RunAction("DeleteAction");
			Assert.Same(List(), Controller().GetCurrentState());
			Assert.Equal(new[] { "Audit 2026" }, Listed());
			Assert.Equal(new[] { "Audit 2026" }, Stored("DE01").Select(p => p.ReportName));
		}

		[Fact]
		public void ReloadShowsStoredPreset()
		{
			TVDataExportNLDetailFrame frame = OpenDetail("Audit 2026");
			frame.NameEdit.Text = "Changed";
			// Answering No to the reload prompt discards the edit, so the stored name returns and
			// nothing is left to save.
			mAnswer = DialogResult.No;
			mHost.RunAction("ReloadAction");
			Assert.Equal("Audit 2026", frame.NameEdit.Text);
			Assert.False(Controller().IsSaveable());
		}

		[Fact]
		public void SwitchingCompanyListsItsPresets()
		{
			SelectCompany("GB01");
			Assert.Equal(new[] { "Audit 2026" }, Listed());
			SelectCompany("DE02");
			Assert.Empty(Listed());
		}

		/// <summary>Runs Export File on the shown preset into the test's folder, answers the audit file's company element.</summary>
		private XElement Export()
		{
			string folder = Path.Combine(mHost.GetDataFolder(), "xaf");
			Frame().genPathEditPanel.Text = folder;
			// Counts the message boxes the timer closes; exactly one must appear during the
			// export.
			int boxes = 0;
			using (Timer closer = new Timer())
			{
				closer.Interval = 50;
				// Boxes are recognised by their type name and closed from the timer tick while the
				// export runs.
				closer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
					{
						boxes++;
						form.Close();
					}
				};
				closer.Start();
				Assert.True(mForm.ExportAction.DoExecute());
				// Pumps at most 100 times while the export is still in progress, so a stuck export
				// ends the wait instead of hanging the test.
				for (int i = 0; i < 100 && Detail().IsExportActionInProgress(); i++)
					TestHost.Pump();
			}
			Assert.Equal(1, boxes);
			Assert.True(mForm.ExportAction.Enabled);
			// Single fails unless exactly one .xaf file was written.
			string file = Directory.GetFiles(folder, "*.xaf").Single();
			return XDocument.Load(file).Root.Element(Xaf + "company");
		}

		private static string[] Texts(XElement parent, string element, string field)
		{
			// Returns the field text of every matching descendant in document order; a missing
			// field gives null.
			return parent.Descendants(Xaf + element).Select(e => (string)e.Element(Xaf + field)).ToArray();
		}

		[Fact]
		public void ExportsAuditFileOfAllSections()
		{
			SelectCompany("GB01");
			OpenDetail("Audit 2026");
			XElement company = Export();
			Assert.Equal("Northwind Trading Ltd", (string)company.Element(Xaf + "companyName"));
			Assert.Equal(new[] { "C", "S" }, Texts(company, "customerSupplier", "custSupTp"));
			Assert.Equal(10, company.Descendants(Xaf + "ledgerAccount").Count());
			Assert.Equal(new[] { "RC-IN", "S-IN", "S-OUT", "ZR-EX" }, Texts(company, "vatCode", "vatID"));
			Assert.Equal(12, company.Descendants(Xaf + "period").Count());
			// Opening lines read as account:amount followed by D or C; the 700 debit equals the
			// 200 + 500 credit.
			Assert.Equal(new[] { "1200:700.00D", "2200:200.00C", "3000:500.00C" }, company.Descendants(Xaf + "obLine").Select(l => l.Element(Xaf + "accID").Value + ":" + l.Element(Xaf + "amnt").Value + l.Element(Xaf + "amntTp").Value));
			XElement transactions = company.Element(Xaf + "transactions");
			Assert.Equal(new[] { "2601", "2602", "2603" }, Texts(transactions, "transaction", "nr"));
			// The line count and both totals sit directly under transactions; the equal 3860.00
			// totals balance the file.
			Assert.Equal(new[] { "8", "3860.00", "3860.00" }, new[] { "linesCount", "totalDebit", "totalCredit" }.Select(f => (string)transactions.Element(Xaf + f)));
			// Lines with no customer or supplier give null and are dropped.
			Assert.Equal(new[] { "S200", "C100" }, Texts(transactions, "trLine", "custSupID").Where(c => c != null).Distinct());
		}

		[Fact]
		public void ExportOfPeriodRangeCountsYearsProfitAndLossBeforeIt()
		{
			SelectCompany("GB01");
			TVDataExportNLDetailFrame frame = OpenDetail("Audit 2026");
			frame.genFromPeriodComboBox.SelectedIndex = 1;
			frame.genToPeriodComboBox.SelectedIndex = 2;
			XElement company = Export();
			// With from index 1, the opening balance is dated at the start of period 2. Account
			// 7100 joins it, so profit and loss of period 1 counts into the opening balance.
			Assert.Equal(new[] { "2026-02-01" }, Texts(company, "openingBalance", "opBalDate"));
			Assert.Equal(new[] { "1200", "2200", "3000", "7100" }, Texts(company, "obLine", "accID"));
			Assert.Equal(new[] { "2602" }, Texts(company, "transaction", "nr"));
			// Only periods 2 and 3 and the transaction in them are exported.
			Assert.Equal(new[] { "2", "3" }, Texts(company, "period", "periodNumber"));
		}
	}
}
