/*
 * Tests the cost-unit allocation view by driving its main window through actions and reading the
 * results from the grids and the object store. xUnit builds a new instance for each test, so each
 * test gets its own TestHost and view, and Dispose releases them. The helpers reach the list
 * state, the detail state and the list frame. ListAll and OpenSums repeat the steps most tests
 * begin with: set the filter, reload, select a run, then open its detail. After an action unit's
 * DoExecute, tests call TestHost.Pump before reading results so that queued UI work has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using Tests.Framework;
using VarCom10;
using VCostUnitAllocationSession;
using Xunit;

namespace Tests.P009
{
	/// <summary>The jobs of the cost-unit allocation view (009), run from the main window on the seed records.</summary>
	public class CostUnitAllocationSessionTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVCostUnitAllocationSessionForm mForm;

		public CostUnitAllocationSessionTests()
		{
			// Every helper reads its states and frames from this form, so all helpers in a test
			// share the same view.
			mForm = mHost.OpenView<TVCostUnitAllocationSessionForm>();
		}

		public void Dispose()
		{
			mHost.Dispose();
		}

		private CostUnitAllocationSessionListState List()
		{
			return mForm.mCostUnitAllocationSessionListState;
		}

		private CostUnitAllocationSessionDetailState Detail()
		{
			return mForm.mCostUnitAllocationSessionDetailState;
		}

		private TVCostUnitAllocationSessionListFrame ListFrame()
		{
			return mForm.VCostUnitAllocationSessionListFrame1;
		}

		/// <summary>The listed runs as "code/list".</summary>
		private List<string> Listed()
		{
			VStateGrid grid = ListFrame().Grid;
			List<string> result = new List<string>();
			// The loop runs over the list state's BoList count rather than the grid's rows,
			// reading column 0 for the code and column 1 for the list.
			for (int row = 0; row < List().GetBoList().Count; row++)
				result.Add(grid.GetCellValueAsString(0, row) + "/" + grid.GetCellValueAsString(1, row));
			return result;
		}

		/// <summary>Lists every run of 2026 (state filter "All") and selects the run of that code and list.</summary>
		private void ListAll(string select = null)
		{
			// Index 0 is the "All" entry. It has to be set before the reload, because the list is
			// read again only by ReloadAction.
			ListFrame().StateVComboBox.SelectedIndex = 0;
			mHost.RunAction("ReloadAction");
			if (select != null)
				List().SetSelected(Listed().IndexOf(select));
		}

		private static CostUnitAllocationSession Stored(string oid)
		{
			return ObjectStore.Get<CostUnitAllocationSession>(oid);
		}

		[Fact]
		public void DrawsTheItemsOfTheOwnerDrawnVariantCombo()
		{
			TVComboBox combo = ListFrame().VariantFromVComboBox;
			Assert.Equal(DrawMode.OwnerDrawFixed, combo.DrawMode);
			using (var bitmap = new System.Drawing.Bitmap(150, 20))
			using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				graphics.Clear(System.Drawing.Color.White);
				var e = new DrawItemEventArgs(graphics, combo.Font, new System.Drawing.Rectangle(0, 0, 150, 20), 0, DrawItemState.None, System.Drawing.Color.Black, System.Drawing.Color.White);
				// OnDrawItem is protected, so it is called through reflection on the ComboBox
				// type; the combo's own drawing then paints into the bitmap.
				typeof(ComboBox).GetMethod("OnDrawItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(combo, new object[] { e });
				// The bitmap was cleared to white, so any pixel with red below 128 means something
				// dark was drawn. The index i covers 3000 pixels, with x = i % 150 and y = i /
				// 150.
				Assert.Contains(Enumerable.Range(0, 150 * 20), i => bitmap.GetPixel(i % 150, i / 150).R < 128);
			}
		}

		[Fact]
		public void ListsRunsByFilter()
		{
			Assert.Same(List(), mForm.GetDocumentController().GetCurrentState());
			// The state filter starts at "Open", which already lists both seed runs; variant index
			// 2 then narrows the list to VAR2.
			Assert.Equal("Open", ListFrame().StateVComboBox.Text);
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "KTR-2026-03/STD", "KTR-2026-03/VAR2" }, Listed());
			ListFrame().VariantFromVComboBox.SelectedIndex = 2;
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "KTR-2026-03/VAR2" }, Listed());
		}

		/// <summary>Opens the detail of the listed run and loads its sums with the filter of the sums page.</summary>
		private TVCostUnitAllocationSessionDetailFrame OpenSums(string select, string fromCC = "", string toCU = "")
		{
			ListAll(select);
			mHost.RunAction("DetailAction");
			Assert.Same(Detail(), mForm.GetDocumentController().GetCurrentState());
			TVCostUnitAllocationSessionDetailFrame frame = mForm.VCostUnitAllocationSessionDetailFrame1;
			frame.PageControl1.SelectedTab = frame.CostCentreSumsTabSheet;
			// Pumping after the tab switch lets the page finish its own setup before the filter
			// fields are typed into.
			TestHost.Pump();
			frame.FromCCEditPanel.Text = fromCC;
			frame.ToCUEditPanel.Text = toCU;
			frame.FilterButton.PerformClick();
			TestHost.Pump();
			return frame;
		}

		[Fact]
		public void BooksSelectedRunsStepByStep()
		{
			ListAll("KTR-2026-03/STD");
			Assert.True(mForm.BookingActionUnit.DoExecute());
			TestHost.Pump();
			CostUnitAllocationSession run = Stored("KU-1");
			Assert.True(run.Allocated);
			Assert.Equal(CostUnitAllocationStateEnum.Committed, run.State);
			// step 1: administration 10000 fix + 2000 var to production (60) and sales (40); step 2: production's
			// 20000/30000 plus the 6000/1200 received to the orders K100 (30) and K200 (10)
			Assert.Equal(12000m + 57200m, run.TotalCosts);
			// Ordered by Step, the sums are 12000 for step 1 and 57200 for step 2.
			Assert.Equal(new[] { 12000m, 57200m }, ObjectStore.GetAll<CostUnitAllocationSum>(s => s.OidSession == "KU-1").OrderBy(s => s.Step).Select(s => s.AmountTotal));
			Assert.False(Stored("KU-2").Allocated);
			// Grid column 6 shows the run's total: 12000 + 57200 = 69200.
			Assert.Equal(69200m, (decimal)ListFrame().Grid.GetCellValue(6, Listed().IndexOf("KTR-2026-03/STD")));
		}

		[Fact]
		public void ShowsSumsFilteredAndEntriesOfSelectedSum()
		{
			ListAll("KTR-2026-03/STD");
			mForm.BookingActionUnit.DoExecute();
			TVCostUnitAllocationSessionDetailFrame frame = OpenSums("KTR-2026-03/STD");
			VStateGrid sums = frame.VCostUnitAllocationSessionSumListFrame1.Grid;
			Assert.Equal("2000-Production", sums.GetCellValueAsString(2, 1));
			Assert.Equal(7200m, (decimal)sums.GetCellValue(7, 1));
			sums.SelectRow(1);
			frame.PageControl1.SelectedTab = frame.EntryTabSheet;
			TestHost.Pump();
			VStateGrid entries = frame.VCostUnitAllocationSessionEntryListFrame1.Grid;
			// Selecting sum row 1 (step 2) fills the entries page with three rows.
			Assert.Equal(3, entries.RowCount);
			Assert.Equal("K100 Order Alpha", entries.GetCellValueAsString(1, 1));
			// K100's share is 30 of 40, so it gets 57200 × 30 / 40 = 42900.
			Assert.Equal(42900m, (decimal)entries.GetCellValue(2, 1));
			frame.PageControl1.SelectedTab = frame.CostCentreSumsTabSheet;
			frame.FromCCEditPanel.Text = "2000";
			frame.FilterButton.PerformClick();
			TestHost.Pump();
			// With "2000" as the cost-centre filter, only one sum is left, and its first column
			// reads step 2.
			Assert.Equal(1, sums.RowCount);
			Assert.Equal("2", sums.GetCellValueAsString(0, 0));
		}

		[Fact]
		public void CreatesRunWithItsSteps()
		{
			mHost.RunAction("NewAction");
			Assert.Same(Detail(), mForm.GetDocumentController().GetCurrentState());
			TVCostUnitAllocationSessionDetailFrame frame = mForm.VCostUnitAllocationSessionDetailFrame1;
			frame.CodeVEdit.Text = "KTR-NEW";
			frame.ComboBoxUmlageliste.SelectedIndex = 0;
			frame.PeriodFromVComboBox.SelectedIndex = 3;
			// PeriodChanged is called directly because setting SelectedIndex from code is not a
			// keyboard event. Index 3 gives 1 April, and the transaction date becomes the period's
			// end, 30 April.
			Detail().PeriodChanged();
			frame.DescriptionVEdit.Text = "April";
			frame.isWithBookingVCheckBox.Checked = true;
			mHost.RunAction("SaveAction");
			CostUnitAllocationSession run = ObjectStore.GetAll<CostUnitAllocationSession>(r => r.CostUnitAllocationSessionDataObject.Code == "KTR-NEW").Single();
			CostUnitAllocationSessionData data = run.CostUnitAllocationSessionDataObject;
			Assert.Equal("STD", data.ListCode);
			Assert.Equal(new DateTime(2026, 4, 1), data.PeriodFrom);
			Assert.Equal(new DateTime(2026, 4, 30), data.TransactionDate);
			// One sum per step of the STD list.
			Assert.Equal(2, ObjectStore.GetAll<CostUnitAllocationSum>(x => x.OidSession == run.ObjectID).Count);
			// booked at once: April's 11000 of administration, then the 6600 production received from it
			Assert.Equal(CostUnitAllocationStateEnum.Committed, run.State);
			// Production's 6600 is 60 of 100 of the 11000: 11000 × 60 / 100 = 6600.
			Assert.Equal(11000m + 6600m, run.TotalCosts);
		}

		[Fact]
		public void APeriodChosenWithTheKeyboardSetsTheToPeriodAndDate()
		{
			mHost.RunAction("NewAction");
			TVCostUnitAllocationSessionDetailFrame frame = mForm.VCostUnitAllocationSessionDetailFrame1;
			frame.PeriodFromVComboBox.SelectedIndex = 2;
			// OnKeyDown is protected and is invoked through reflection on Control. Down moves the
			// period from index 2 to 3, and the test expects the to-period and the document date
			// to follow it.
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
				.Invoke(frame.PeriodFromVComboBox, new object[] { new KeyEventArgs(Keys.Down) });
			Assert.Equal(3, frame.PeriodFromVComboBox.SelectedIndex);
			Assert.Equal(3, frame.ComboBoxToPeriod.SelectedIndex);
			Assert.Equal(new VDate(new DateTime(2026, 4, 30)), frame.BelegVDateField.GetVDate());
		}

		[Fact]
		public void EditsRunAndBooksItFromDetail()
		{
			ListAll("KTR-2026-03/VAR2");
			mHost.RunAction("DetailAction");
			TVCostUnitAllocationSessionDetailFrame frame = mForm.VCostUnitAllocationSessionDetailFrame1;
			Assert.Equal("KTR-2026-03", frame.CodeVEdit.Text);
			// The year can't be changed on an existing run.
			Assert.False(frame.YearsVComboBox.Enabled);
			frame.ReferenceNoVEdit.Text = "K-0399";
			mHost.RunAction("SaveAction");
			Assert.Equal("K-0399", Stored("KU-2").CostUnitAllocationSessionDataObject.ReferenceNumber);
			// Saving keeps the stored creator of the seed run.
			Assert.Equal("mueller", Stored("KU-2").Creator);
			Assert.True(mForm.BookingActionUnit.DoExecute());
			TestHost.Pump();
			// only the proportional 2000 of sales moves, half to K100 and half to K300
			Assert.Equal(2000m, Stored("KU-2").TotalCosts);
			// Once the run is booked, the detail state no longer reports it as executable.
			Assert.False(Detail().IsExecutable());
		}

		[Fact]
		public void DeletesSelectedRunWithItsResults()
		{
			ListAll("KTR-2026-03/STD");
			mForm.BookingActionUnit.DoExecute();
			// The list is reloaded and the booked run selected again before the delete.
			ListAll("KTR-2026-03/STD");
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { "KTR-2026-03/VAR2" }, Listed());
			Assert.Null(Stored("KU-1"));
			// Deleting the run also removes its entries.
			Assert.Empty(ObjectStore.GetAll<CostUnitAllocationEntry>(e => e.OidSession == "KU-1"));
		}

		[Fact]
		public void RepeatsBookingOfRun()
		{
			ListAll("KTR-2026-03/STD");
			mForm.BookingActionUnit.DoExecute();
			ListAll("KTR-2026-03/STD");
			Assert.True(mForm.RepeatActionUnit.DoExecute());
			TestHost.Pump();
			// The repeated run is found by code and list rather than by its id. Single fails
			// unless exactly one such run exists.
			CostUnitAllocationSession run = ObjectStore.GetAll<CostUnitAllocationSession>(r => r.CostUnitAllocationSessionDataObject.ListCode == "STD" && r.CostUnitAllocationSessionDataObject.Code == "KTR-2026-03").Single();
			Assert.True(run.Allocated);
			Assert.Equal(69200m, run.TotalCosts);
			// Six entries, three for each of the run's two steps.
			Assert.Equal(3 + 3, ObjectStore.GetAll<CostUnitAllocationEntry>(e => e.OidSession == run.ObjectID).Count);
		}

		[Fact]
		public void ClosesCommittedRun()
		{
			ListAll("KTR-2026-03/STD");
			// A run that has not been booked can't be closed.
			Assert.False(List().IsCloseable());
			mForm.BookingActionUnit.DoExecute();
			ListAll("KTR-2026-03/STD");
			Assert.True(mForm.CloseActionUnit.DoExecute());
			TestHost.Pump();
			Assert.Equal(CostUnitAllocationStateEnum.Closed, Stored("KU-1").State);
		}

		[Fact]
		public void ClearsFilter()
		{
			ListFrame().NameFromVEdit.Text = "X";
			ListFrame().VariantFromVComboBox.SelectedIndex = 2;
			ListFrame().CostAreaVComboBox.SelectedIndex = 2;
			// The clear-filter action is found by its ID among the form's TTntAction entries;
			// Single fails on none or several.
			mForm.ActionList1.Actions.Cast<object>().OfType<Burkovsky.Controls.TTntAction>().Single(a => a.ID == "ClearFilterActionUnit").DoExecute();
			mHost.RunAction("ReloadAction");
			Assert.Equal("", ListFrame().NameFromVEdit.Text);
			Assert.Equal(new[] { "KTR-2026-03/STD", "KTR-2026-03/VAR2" }, Listed());
		}

		[Fact]
		public void CopiesRunToPeriodsAndAllocationLists()
		{
			ListAll("KTR-2026-03/STD");
			// NewFromTemplateAction shows the copy dialog modally and blocks. The timer ticks
			// inside that modal loop every 50 ms until the dialog is visible, then fills it and
			// presses OK.
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				TVCUASCopyDialog dialog = Application.OpenForms.OfType<TVCUASCopyDialog>().FirstOrDefault();
				if (dialog == null || !dialog.Visible)
					return;
				// Stopping first keeps later ticks from driving the dialog a second time.
				timer.Stop();
				Assert.Equal("03/2026", dialog.PeriodFromVComboBox.Text);
				dialog.VariantVGrid.SelectRow(0);
				dialog.AddTntBitBtn.PerformClick();
				dialog.PeriodToVComboBox.SelectedIndex = 4;
				dialog.OkButton.PerformClick();
			};
			timer.Start();
			ListFrame().NewFromTemplateAction.DoExecute();
			timer.Dispose();
			// Ids not starting with "KU-" exclude the two seed runs, leaving only the copies.
			List<CostUnitAllocationSession> copies = ObjectStore.GetAll<CostUnitAllocationSession>(r => r.CostUnitAllocationSessionDataObject.Code == "KTR-2026-03" && r.ObjectID.StartsWith("KU-") == false);
			// Period index 4 ends the range in May, so periods 03 to 05, times the two lists
			// selected, give six copies.
			Assert.Equal(new[] { "03 STD", "03 VAR2", "04 STD", "04 VAR2", "05 STD", "05 VAR2" },
				copies.Select(r => r.CostUnitAllocationSessionDataObject.PeriodFrom.ToString("MM") + " " + r.CostUnitAllocationSessionDataObject.ListCode).OrderBy(x => x));
			// Each STD copy has two sums and each VAR2 copy one, so 2 × 3 + 1 × 3 = 9.
			Assert.Equal(2 * 3 + 1 * 3, copies.Sum(r => ObjectStore.GetAll<CostUnitAllocationSum>(x => x.OidSession == r.ObjectID).Count));
		}

		[Fact]
		public void OpensRunAndStepForAnotherView()
		{
			ListAll("KTR-2026-03/STD");
			mForm.BookingActionUnit.DoExecute();
			mHost.RunAction("ReloadAction");
			// The test expects this command to open KU-1 of list STD in its detail on the sums
			// page, with the filter set to step 2.
			mForm.DoCommand(new object[] { "", "", "KTR-2026-03", "STD", "2", "1", "", "" });
			TestHost.Pump();
			TVCostUnitAllocationSessionDetailFrame frame = mForm.VCostUnitAllocationSessionDetailFrame1;
			Assert.Same(Detail(), mForm.GetDocumentController().GetCurrentState());
			Assert.Equal("KU-1", Detail().GetCASession().ObjectID);
			Assert.Same(frame.CostCentreSumsTabSheet, frame.PageControl1.SelectedTab);
			frame.FilterButton.PerformClick();
			TestHost.Pump();
			Assert.Equal(2, Detail().GetSum().Step);
		}

		[Fact]
		public void NavigatesRuns()
		{
			ListAll("KTR-2026-03/STD");
			mHost.RunAction("DetailAction");
			mHost.RunAction("NextAction");
			// The text before the first '|' is the list code.
			Assert.Equal("VAR2", mForm.VCostUnitAllocationSessionDetailFrame1.ComboBoxUmlageliste.Text.Split('|')[0]);
			mHost.RunAction("FirstAction");
			Assert.Equal("KU-1", Detail().GetCASession().ObjectID);
			mHost.RunAction("BackAction");
			Assert.Same(List(), mForm.GetDocumentController().GetCurrentState());
		}

		[Fact]
		public void NewFromTemplateOnEmptyListCreatesRun()
		{
			ListFrame().NameFromVEdit.Text = "ZZZ";
			// The name filter "ZZZ" matches no run, so the list is empty when the template action
			// runs.
			ListAll();
			Assert.Empty(Listed());
			ListFrame().NewFromTemplateAction.DoExecute();
			TestHost.Pump();
			Assert.Same(Detail(), mForm.GetDocumentController().GetCurrentState());
			Assert.True(Detail().GetCASession().IsNew());
			// Creating from a template on an empty list starts a new run and records this in
			// mCopiesFromNewBo.
			Assert.True(List().mCopiesFromNewBo);
		}

		[Fact]
		public void PrintsStepsOfSelectedRun()
		{
			ListAll("KTR-2026-03/STD");
			mForm.BookingActionUnit.DoExecute();
			ListAll("KTR-2026-03/STD");
			mHost.RunAction("PrintAction");
			// Single requires exactly one file in the reports folder.
			string report = System.IO.Directory.GetFiles(System.IO.Path.Combine(mHost.GetDataFolder(), "reports")).Single();
			// The report holds a tab-separated line for step 2 with 57200.
			Assert.Contains("2\t1\t57200", System.IO.File.ReadAllText(report));
		}

		[Fact]
		public void ChangingTheCompanyAfterTheDetailRebuildsTheFilters()
		{
			ListAll("KTR-2026-03/STD");
			mHost.RunAction("DetailAction");
			mHost.RunAction("BackAction");
			// Switching to DE02 after visiting the detail rebuilds the filters, and the test
			// expects that company to report that it has no costing year.
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == "DE02");
			TestHost.Pump();
			Assert.Contains(mHost.GetMessages(), m => m.Contains("no costing year"));
		}
	}
}
