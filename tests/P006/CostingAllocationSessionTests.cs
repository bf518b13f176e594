/*
 * Drives the cost-centre allocation view end to end. Each test gets its own TestHost, opens the
 * form and reloads its list, then works the list and detail states held by the form's document
 * controller as a user would: through host actions, the view's private tool actions and the
 * frames' controls. Results are checked on screen and in the ObjectStore, where Stored and Sums
 * read a run and its per-centre sums back by code. Booking (Book: select the run, then run the
 * view's book action) comes first in every test that opens, filters, closes, repeats or deletes a
 * run, because those tests read the results it writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BaseWrapper;
using BasicCostingWrapper;
using Burkovsky.Controls;
using Tests.Framework;
using VarCom10;
using VCostingAllocationSession;
using Xunit;

namespace Tests.P006
{
	/// <summary>The jobs of the cost-centre allocation view (006), run from the main window on the seed records.</summary>
	public class CostingAllocationSessionTests : IDisposable
	{
		/// <summary>
		/// xUnit builds the class once per test, so each test gets a fresh host, and Dispose ends
		/// the view with it.
		/// </summary>
		private readonly TestHost mHost = new TestHost();
		private readonly TVCostingAllocationSessionForm mForm;

		public CostingAllocationSessionTests()
		{
			mForm = mHost.OpenView<TVCostingAllocationSessionForm>();
			// Fills the list so every test starts from the seed runs of the default filter.
			mHost.RunAction("ReloadAction");
		}

		public void Dispose()
		{
			mHost.Dispose();
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private CostingAllocationSessionListState List()
		{
			// Tests compare the returned state by reference with GetCurrentState to tell which
			// page is on screen.
			return (CostingAllocationSessionListState)Controller().GetState(CostingAllocationSessionListState.STATE_ID);
		}

		private CostingAllocationSessionDetailState Detail()
		{
			return (CostingAllocationSessionDetailState)Controller().GetState(CostingAllocationSessionDetailState.STATE_ID);
		}

		private List<string> ListedCodes()
		{
			// Codes come back in list order, so an index here is the row index used by Select and
			// by the grid reads.
			return List().GetBoList().Select(s => s.CostAllocationSessionData.Code).ToList();
		}

		private void Select(string code)
		{
			// Maps the code to its current row. The code must be listed, otherwise IndexOf yields
			// -1.
			List().SetSelected(ListedCodes().IndexOf(code));
			// Refreshes the actions' enabled state so the actions run next see the new selection.
			mForm.UpdateVActions();
		}

		/// <summary>Runs one of the view's own tool actions (Book, Close, Repeat) as its button does.</summary>
		private void RunViewAction(string field)
		{
			mForm.UpdateVActions();
			// Reads the private action field by name through reflection, so field must match the
			// form's field name exactly.
			var action = (TTntAction)typeof(TVCostingAllocationSessionForm).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mForm);
			// DoExecute must report success. Pump then lets messages posted by the action run
			// before the test checks results.
			Assert.True(action.DoExecute());
			TestHost.Pump();
		}

		private static CostAllocationSession Stored(string code)
		{
			// Single fails the test if the code is missing or stored twice.
			return ObjectStore.GetAll<CostAllocationSession>(s => s.CostAllocationSessionData.Code == code).Single();
		}

		private static Dictionary<string, CostAllocationCostCentreSum> Sums(CostAllocationSession session)
		{
			CostAllocationCostCentreSumCallback callback = session.GetCostAllocationCostCentreSums();
			var result = new Dictionary<string, CostAllocationCostCentreSum>();
			// Drains the callback queue and keys each sum by its cost centre's code, so a later
			// sum for the same centre overwrites an earlier one.
			while (callback.HasData())
			{
				CostAllocationCostCentreSum sum = callback.PopFront();
				result[CostCentreBase.GetCostCentreBase(sum.OidCostCentre).Code] = sum;
			}
			return result;
		}

		private void Book(string code)
		{
			Select(code);
			// Books the run the way the toolbar does, which needs the run selected first.
			RunViewAction("BookActionAlloc");
		}

		[Fact]
		public void ListsRunsByYearPeriodAreaAndState()
		{
			Assert.Same(List(), Controller().GetCurrentState());
			// The default filter lists the current year's runs. Column 2 of the first row shows
			// the period as month/year.
			Assert.Equal(new[] { "UL-2026-03", "UL-2026-03R" }, ListedCodes());
			Assert.Equal("03/2026", mForm.VCostingAllocationSessionListFrame1.Grid.GetCellValueAsString(2, 0));
			mForm.VCostingAllocationSessionListFrame1.YearFromVComboBox.SelectedIndex = 0;
			// Refills the period choices for the chosen year, as the combo's own handler would,
			// before the state filter narrows to runs in preparation. The December 2025 run then
			// joins the list.
			List().FillFromPeriodsComboBox();
			mForm.VCostingAllocationSessionListFrame1.StateVComboBox.SelectedIndex = mForm.VCostingAllocationSessionListFrame1.StateVComboBox.Items.IndexOf("In preparation");
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "UL-2025-12", "UL-2026-03", "UL-2026-03R" }, ListedCodes());
			// the plan area offers the plan variants of the year, the standard one preselected
			mForm.VCostingAllocationSessionListFrame1.CostAreaVComboBox.SelectedIndex = 2;
			// Preselects the standard plan variant for the plan area chosen at index 2.
			List().SetStdPlanVariant();
			Assert.Equal("PV1 Standard plan", mForm.VCostingAllocationSessionListFrame1.PlanVariantVComboBox.Text);
			mHost.RunAction("ReloadAction");
			// Only the plan run is listed, with its variant code in column 5. Picking the other
			// variant at index 1 leaves the list empty.
			Assert.Equal(new[] { "UL-2026-03P" }, ListedCodes());
			Assert.Equal("PV1", mForm.VCostingAllocationSessionListFrame1.Grid.GetCellValueAsString(5, 0));
			mForm.VCostingAllocationSessionListFrame1.PlanVariantVComboBox.SelectedIndex = 1;
			mHost.RunAction("ReloadAction");
			Assert.Empty(ListedCodes());
		}

		[Fact]
		public void CompanyChangeResetsFilterToCurrentYear()
		{
			TVCostingAllocationSessionListFrame frame = mForm.VCostingAllocationSessionListFrame1;
			// Moves year and state off their defaults so the company switch has something to
			// reset.
			frame.YearFromVComboBox.SelectedIndex = 0;
			frame.StateVComboBox.SelectedIndex = 2;
			// Finds the company by code rather than by a fixed index. GB01 has no costing year:
			// the view reports this in a message and the list stays empty.
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == "GB01");
			TestHost.Pump();
			Assert.Contains("no costing year", mHost.GetMessages().Last());
			mHost.RunAction("ReloadAction");
			Assert.Empty(ListedCodes());
			mForm.FirmaComboBox.SelectedIndex = mForm.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == "DE01");
			TestHost.Pump();
			// Back on DE01, the filter returns to the current year and all states, which restores
			// the two default runs.
			Assert.Equal("2026", frame.YearFromVComboBox.Text);
			Assert.Equal("All", frame.StateVComboBox.Text);
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "UL-2026-03", "UL-2026-03R" }, ListedCodes());
		}

		[Fact]
		public void CreatesRunAndRefusesDocumentDateOutsidePeriod()
		{
			mHost.RunAction("NewAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			TVCostingAllocationSessionDetailFrame frame = mForm.VCostingAllocationSessionDetailFrame1;
			frame.CodeVEdit.Text = "UL-2026-05";
			// Index 4 is May. PeriodChanged is called as the combo's handler would, so the period
			// bounds are set before the date is entered.
			frame.PeriodVComboBox.SelectedIndex = 4;
			Detail().PeriodChanged();
			frame.BelegVDateField.SetDate(new DateTime(2026, 6, 1));
			// A June date lies outside May, so the save is refused with a message and nothing is
			// stored.
			mHost.RunAction("SaveAction");
			Assert.Contains("document date must lie in the selected period", mHost.GetMessages().Last());
			Assert.Empty(ObjectStore.GetAll<CostAllocationSession>(s => s.CostAllocationSessionData.Code == "UL-2026-05"));
			frame.BelegVDateField.SetDate(new DateTime(2026, 5, 20));
			mHost.RunAction("SaveAction");
			CostAllocationSessionData data = Stored("UL-2026-05").CostAllocationSessionData;
			// The stored period runs from the first to the last day of May and belongs to costing
			// year KJ-2026. A plain save leaves the run in preparation and unallocated.
			Assert.Equal(new DateTime(2026, 5, 1), data.PeriodFrom);
			Assert.Equal(new DateTime(2026, 5, 31), data.PeriodTo);
			Assert.Equal("KJ-2026", data.OidCostingYear);
			Assert.Equal(CostUnitAllocationStateEnum.InPreparation, Stored("UL-2026-05").State);
			Assert.False(Stored("UL-2026-05").IsAllocated);
			// a new run with booking checked is executed as it is saved: April's 11000 of 1000 plus 1100's share
			mHost.RunAction("NewAction");
			// Index 3 is April. With booking checked, the save also executes the run, so the
			// stored run is allocated at once.
			frame.CodeVEdit.Text = "UL-2026-04";
			frame.PeriodVComboBox.SelectedIndex = 3;
			Detail().PeriodChanged();
			frame.isWithBookingVCheckBox.Checked = true;
			mHost.RunAction("SaveAction");
			Assert.True(Stored("UL-2026-04").IsAllocated);
			Assert.Equal(12100m, Stored("UL-2026-04").TotalCosts);
		}

		[Fact]
		public void BooksRunByStepLadder()
		{
			// Booking commits the run. Its total costs of 17200 are the amounts allocated by 1000
			// (12000) and 1100 (5200).
			Book("UL-2026-03");
			CostAllocationSession run = Stored("UL-2026-03");
			Assert.True(run.IsAllocated);
			Assert.Equal(CostUnitAllocationStateEnum.Committed, run.State);
			Assert.Equal(17200m, run.TotalCosts);
			Dictionary<string, CostAllocationCostCentreSum> sums = Sums(run);
			Assert.Equal(12000m, sums["1000"].AllocatedAmount);
			Assert.Equal(120m, sums["1000"].AllocationRate);
			// 1100 receives 1200 from 1000 and passes it on with its own 4000, giving 5200
			// allocated and no costs of its own left.
			Assert.Equal(1200m, sums["1100"].ReceivedAmount);
			Assert.Equal(5200m, sums["1100"].AllocatedAmount);
			Assert.Equal(0m, sums["1100"].CostCentreTotalCosts);
			Assert.Equal(9466.66m, sums["2000"].ReceivedAmount);
			// Sales is completely fixed: all it receives is fixed
			Assert.Equal(4133.34m, sums["3000"].ReceivedAmountFix);
			Assert.Equal(0m, sums["3000"].ReceivedAmountVar);
			// Allocation only moves costs: the centres' totals still add up to 96000, and the
			// run's entries balance debits against credits.
			Assert.Equal(96000m, sums.Values.Sum(s => s.CostCentreTotalCosts));
			List<CostAllocationEntry> entries = ObjectStore.GetAll<CostAllocationEntry>(e => e.OidSession == run.GetStoreOid());
			Assert.Equal(entries.Where(e => e.IsDebit).Sum(e => e.Amount), entries.Where(e => !e.IsDebit).Sum(e => e.Amount));
			// After booking, the run's list row shows true in its column 7.
			Assert.True(mForm.VCostingAllocationSessionListFrame1.Grid.GetCellValueAsBool(7, ListedCodes().IndexOf("UL-2026-03")));
		}

		[Fact]
		public void ReciprocalRunSharesBackUntilLimit()
		{
			Book("UL-2026-03R");
			Dictionary<string, CostAllocationCostCentreSum> sums = Sums(Stored("UL-2026-03R"));
			// 1000 = 12000 + 5/50 of 1100, 1100 = 4000 + 10/100 of 1000
			Assert.Equal(525.25m, sums["1000"].ReceivedAmount);
			Assert.Equal(12525.25m, sums["1000"].AllocatedAmount);
			Assert.Equal(5252.53m, sums["1100"].AllocatedAmount);
			Assert.Equal(96000m, sums.Values.Sum(s => s.CostCentreTotalCosts));
		}

		[Fact]
		public void OpensRunWithCostCentreSumsAndLockedFields()
		{
			Book("UL-2026-03");
			// Opens the booked run. Period and document date are locked, and the sums grid lists
			// five centres, with code and name in column 0.
			mHost.RunAction("DetailAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			TVCostingAllocationSessionDetailFrame frame = mForm.VCostingAllocationSessionDetailFrame1;
			Assert.Equal("UL-2026-03", frame.CodeVEdit.Text);
			Assert.Equal("03/2026", frame.PeriodVComboBox.Text);
			Assert.False(frame.PeriodVComboBox.Enabled);
			Assert.False(frame.BelegVDateField.Enabled);
			VStateGrid sums = frame.VCostingAllocationSessionCCSumListFrame1.Grid;
			Assert.Equal(5, sums.RowCount);
			Assert.Equal("1000 Administration", sums.GetCellValueAsString(0, 0));
			Assert.Equal("HRS", sums.GetCellValueAsString(2, 0));
			frame.NotesVMemo.Text = "checked";
			// A booked run still accepts a new note. The save keeps the stored creator, and
			// BackAction returns to the list.
			mHost.RunAction("SaveAction");
			Assert.Equal("checked", Stored("UL-2026-03").CostAllocationSessionData.Note);
			Assert.Equal("mueller", Stored("UL-2026-03").Creator);
			mHost.RunAction("BackAction");
			Assert.Same(List(), Controller().GetCurrentState());
		}

		[Fact]
		public void NavigatesRunsInDetail()
		{
			Select("UL-2026-03");
			mHost.RunAction("DetailAction");
			TVCostingAllocationSessionDetailFrame frame = mForm.VCostingAllocationSessionDetailFrame1;
			// Navigation follows the list order: Next, First and Last move between the two listed
			// runs.
			mHost.RunAction("NextAction");
			Assert.Equal("UL-2026-03R", frame.CodeVEdit.Text);
			mHost.RunAction("FirstAction");
			Assert.Equal("UL-2026-03", frame.CodeVEdit.Text);
			mHost.RunAction("LastAction");
			Assert.Equal("UL-2026-03R", frame.CodeVEdit.Text);
			Assert.True(Controller().IsLastItem());
		}

		[Fact]
		public void FiltersEntriesOfSelectedCostCentreSum()
		{
			Book("UL-2026-03");
			mHost.RunAction("DetailAction");
			TVCostingAllocationSessionDetailFrame frame = mForm.VCostingAllocationSessionDetailFrame1;
			// Picks row 2 of the sums grid directly on the sum state. FilterButtonClick then fills
			// the entry grid with that sum's two entries.
			Detail().mCCSumState.SetSelected(2);
			Detail().FilterButtonClick(null, EventArgs.Empty);
			VStateGrid entries = frame.VCostingAllocationSessionEntryListFrame1.Grid;
			Assert.Equal(2, entries.RowCount);
			Assert.Equal("9100", entries.GetCellValueAsString(0, 0));
			Assert.Equal("1000 Administration", entries.GetCellValueAsString(2, 0));
			// Adding 1100 as the from-centre narrows the same entries to one.
			frame.FromCCEditPanel.Text = "1100";
			Detail().FilterButtonClick(null, EventArgs.Empty);
			Assert.Equal(1, entries.RowCount);
			Assert.Equal("1100 Accounting", entries.GetCellValueAsString(2, 0));
		}

		[Fact]
		public void EntryAmountsKeepTheirCents()
		{
			Book("UL-2026-03");
			mHost.RunAction("DetailAction");
			VStateGrid entries = mForm.VCostingAllocationSessionDetailFrame1.VCostingAllocationSessionEntryListFrame1.Grid;
			Detail().mCCSumState.SetSelected(1);
			Detail().FilterButtonClick(null, EventArgs.Empty);
			// The first amount of one entry equals the next two (3333.33 + 133.33 = 3466.66), so
			// no cent is lost when the grid formats columns 4 to 6.
			Assert.Contains("3,466.66|3,333.33|133.33", Enumerable.Range(0, entries.RowCount).Select(r => entries.GetCellValueAsString(4, r) + "|" + entries.GetCellValueAsString(5, r) + "|" + entries.GetCellValueAsString(6, r)));
		}

		[Fact]
		public void ATypedCostCentreMarksTheFilterStale()
		{
			Book("UL-2026-03");
			mHost.RunAction("DetailAction");
			TVCostingAllocationSessionDetailFrame frame = mForm.VCostingAllocationSessionDetailFrame1;
			Detail().mCCSumState.SetSelected(2);
			Detail().FilterButtonClick(null, EventArgs.Empty);
			frame.FromCCEditPanel.GetEdit().Text = "11";
			// Calls the protected OnLeave through reflection, as losing focus would. The panel
			// completes 11 to 1100 and the filter button turns light green.
			typeof(System.Windows.Forms.Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frame.FromCCEditPanel, new object[] { EventArgs.Empty });
			Assert.Equal("1100", frame.FromCCEditPanel.Text);
			Assert.Equal(System.Drawing.Color.LightGreen, frame.FilterButton.BackColor);
			Assert.Equal(1, frame.VCostingAllocationSessionEntryListFrame1.Grid.RowCount);
		}

		[Fact]
		public void DeletesSelectedRunWithItsResults()
		{
			Book("UL-2026-03");
			// Keeps the old store id, because the sums are looked up by it after the run is gone.
			string oid = Stored("UL-2026-03").GetStoreOid();
			Select("UL-2026-03");
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { "UL-2026-03R" }, ListedCodes());
			Assert.Empty(ObjectStore.GetAll<CostAllocationSession>(s => s.CostAllocationSessionData.Code == "UL-2026-03"));
			// Deleting a run also removes its cost-centre sums.
			Assert.Empty(ObjectStore.GetAll<CostAllocationCostCentreSum>(s => s.OidSession == oid));
		}

		[Fact]
		public void ClosesOnlyCommittedRuns()
		{
			Book("UL-2026-03");
			Select("UL-2026-03");
			// Only the booked, committed run can be closed. The other run was never booked and is
			// not closeable.
			RunViewAction("CloseActionAlloc");
			Assert.Equal(CostUnitAllocationStateEnum.Closed, Stored("UL-2026-03").State);
			Select("UL-2026-03R");
			Assert.False(List().IsCloseable());
			// a closed run is not repeated from the list's menu either
			Select("UL-2026-03");
			// Runs the list frame's private repeat action directly. Its result is not asserted;
			// the test only checks that the closed state stays.
			var repeat = (TTntAction)typeof(TVCostingAllocationSessionListFrame).GetField("RepeatAction", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mForm.VCostingAllocationSessionListFrame1);
			repeat.DoExecute();
			Assert.Equal(CostUnitAllocationStateEnum.Closed, Stored("UL-2026-03").State);
		}

		[Fact]
		public void RepeatsRunWithFreshResults()
		{
			Book("UL-2026-03");
			string oldOid = Stored("UL-2026-03").GetStoreOid();
			Select("UL-2026-03");
			// Repeating books the run again under a new store id: the same total, five fresh sums
			// and none left under the old id.
			RunViewAction("RepeatActionAlloc");
			CostAllocationSession run = Stored("UL-2026-03");
			Assert.NotEqual(oldOid, run.GetStoreOid());
			Assert.True(run.IsAllocated);
			Assert.Equal(17200m, run.TotalCosts);
			Assert.Empty(ObjectStore.GetAll<CostAllocationCostCentreSum>(s => s.OidSession == oldOid));
			Assert.Equal(5, Sums(run).Count);
		}

		[Fact]
		public void RemoteOpenShowsCostCentreSum()
		{
			Book("UL-2026-03");
			// The command names cost centre, year, period and area. The view opens the booked
			// March run with the 2000 sum as the current sum.
			mForm.DoCommand(new object[] { "2000", "2026", "3", "Actual", "" });
			TestHost.Pump();
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal("UL-2026-03", mForm.VCostingAllocationSessionDetailFrame1.CodeVEdit.Text);
			Assert.Equal("2000", CostCentreBase.GetCostCentreBase(Detail().GetCCSum().OidCostCentre).Code);
		}
	}
}
