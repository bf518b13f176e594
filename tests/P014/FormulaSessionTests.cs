/*
 * Drives the formula session view the way a user of the main window would, through its form, list
 * frame and detail frame, and then checks the stored FormulaSession records and their result
 * lists. xUnit makes a new instance for each test, so each test opens its own host and view in the
 * constructor and disposes the host afterwards. Most tests first call ListAndSelect, because the
 * book, rebook, template and detail actions work on the selected row and the list state's
 * position. Assertions read the store through Stored or ObjectStore rather than the grid. The
 * tests treat oid FS-1 as the FS-MAR session and FS-2 as FS-Q2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using BasicCostingWrapper;
using Tests.Framework;
using VarCom10;
using VFormulaSession;
using Xunit;

namespace Tests.P014
{
	/// <summary>The jobs of the formula session view (014), run from the main window on the seed records.</summary>
	public class FormulaSessionTests : IDisposable
	{
		/// <summary>
		/// Made once per test instance and released in Dispose.
		/// </summary>
		private readonly TestHost mHost = new TestHost();
		private readonly TVSessionForm mForm;

		public FormulaSessionTests()
		{
			// Because the view opens here, every test starts with the list state current, as
			// ListsSessionsByFilter asserts.
			mForm = mHost.OpenView<TVSessionForm>();
		}

		public void Dispose()
		{
			mHost.Dispose();
		}

		private TVSessionListFrame ListFrame()
		{
			return mForm.VSessionListFrame1;
		}

		/// <summary>The listed session codes.</summary>
		private List<string> Listed()
		{
			List<string> result = new List<string>();
			// The row count comes from the list state's loaded objects, not from the grid, so
			// there is one code per loaded session, read from grid column 0.
			for (int row = 0; row < mForm.mSessionListState.Get_mBos().Count; row++)
				result.Add(ListFrame().Grid.GetCellValueAsString(0, row));
			return result;
		}

		/// <summary>Lists the sessions and selects the one of that code.</summary>
		private void ListAndSelect(string code)
		{
			// Reloads first, so the grid and the list state match the store before the row is
			// looked up. If the code is not listed, IndexOf gives -1 and that value is passed on
			// unchecked.
			mHost.RunAction("ReloadAction");
			int row = Listed().IndexOf(code);
			// Clears the selection so that only this row is selected, which matters to actions
			// that act on the whole selection. The state position is then set as well, because
			// grid selection and state position are set separately.
			ListFrame().Grid.ClearSelection();
			ListFrame().Grid.SelectRow(row);
			mForm.mSessionListState.SetmPos(row);
		}

		private static FormulaSession Stored(string oid)
		{
			// DeletesTheSelectedSession expects null here for an oid whose session was deleted.
			return FormulaSession.GetFormulaSessionByOid(oid);
		}

		[Fact]
		public void ListsSessionsByFilter()
		{
			Assert.Same(mForm.mSessionListState, mForm.GetDocumentController().GetCurrentState());
			mHost.RunAction("ReloadAction");
			// With no filter, both seed sessions are listed, FS-MAR first.
			Assert.Equal(new[] { "FS-MAR", "FS-Q2" }, Listed());
			// The partial code "FS-Q" keeps FS-Q2 and drops FS-MAR, so the filter matches on part
			// of the code.
			ListFrame().CodeSessionVEdit.Text = "FS-Q";
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "FS-Q2" }, Listed());
			// Clearing the filter resets only the field; the list changes back only after the next
			// reload.
			Assert.True(mForm.ClearFilterActionF.DoExecute());
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "FS-MAR", "FS-Q2" }, Listed());
		}

		[Fact]
		public void BooksTheSelectedOpenSession()
		{
			ListAndSelect("FS-MAR");
			Assert.True(mForm.BookActionF.DoExecute());
			FormulaSession session = Stored("FS-1");
			Assert.Equal(CostUnitAllocationStateEnum.Committed, session.CostUnitStateEnum);
			Assert.True(session.IsAllocated);
			// ADM: half of 12000 salaries of 1000 plus a fee of 100; ACC: 4000 salaries of 1100 (direct costing in 2026)
			Assert.Equal(new[] { 10100m, 9100m, 1000m }, new[] { session.SessionSum, session.SessionSumFix, session.SessionSumVar });
			// Booking writes one result list per formula list, numbered from the session code with
			// a -1 and -2 suffix. They are sorted because the store order is not asserted. The
			// sums above agree: 9100 fix plus 1000 variable is 10100.
			Assert.Equal(new[] { "FS-MAR-1", "FS-MAR-2" }, ObjectStore.GetAll<FormulaSessionResultList>(r => r.OidFormulaSession == "FS-1").Select(r => r.DocumentNumber).OrderBy(d => d));
			// The session that was not selected keeps its code and stays unallocated.
			Assert.Equal("FS-Q2", Stored("FS-2").CodeSession);
			Assert.False(Stored("FS-2").IsAllocated);
		}

		[Fact]
		public void RebooksWithoutDoublingTheResults()
		{
			ListAndSelect("FS-MAR");
			mForm.BookActionF.DoExecute();
			// Lists and selects again after booking, so that the rebook acts on a freshly loaded
			// row.
			ListAndSelect("FS-MAR");
			Assert.True(mForm.ReBookActionF.DoExecute());
			// Rebooking replaces the results instead of adding to them: the sum stays 10100, not
			// 20200, and there are still two result lists.
			Assert.Equal(10100m, Stored("FS-1").SessionSum);
			Assert.Equal(2, ObjectStore.GetAll<FormulaSessionResultList>(r => r.OidFormulaSession == "FS-1").Count);
		}

		[Fact]
		public void BackFromTheDetailReturnsToTheList()
		{
			ListAndSelect("FS-Q2");
			mHost.RunAction("DetailAction");
			Assert.True(mHost.RunAction("BackAction"));
			// Back lands on the same list state object, and no message is raised on the way.
			Assert.Same(mForm.mSessionListState, mForm.GetDocumentController().GetCurrentState());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void BookInTheDetailBooksTheSessionShown()
		{
			ListAndSelect("FS-MAR");
			// NewAction from the list opens an empty detail, even though FS-MAR is selected.
			Assert.True(mHost.RunAction("NewAction"));
			TVSessionDetailFrame frame = mForm.VSessionDetailFrame1;
			frame.NameVEdit.Text = "FS-APR";
			frame.VPageControl1.ActivePage = frame.TntTabSheetOrder;
			frame.VariantVGrid.SelectRow(0);
			((SessionDetailState)mForm.GetDocumentController().GetCurrentState()).AddTntBitBtnClick();
			Assert.True(mHost.RunAction("SaveAction"));
			// Book in the detail acts on the session just saved, not on the one selected in the
			// list, which the FS-1 check below confirms.
			Assert.True(mForm.BookActionF.DoExecute());
			Assert.True(ObjectStore.GetAll<FormulaSession>(s => s.CodeSession == "FS-APR").Single().IsAllocated);
			Assert.False(Stored("FS-1").IsAllocated);
		}

		[Fact]
		public void ClosesBookedSessionsOnly()
		{
			ListAndSelect("FS-MAR");
			mForm.BookActionF.DoExecute();
			mHost.RunAction("ReloadAction");
			// Selects both sessions, so the close action meets the committed FS-1 and the still
			// open FS-2 together.
			ListFrame().Grid.SelectAll();
			Assert.True(mForm.CloseActionF.DoExecute());
			// Only the committed session is closed; the open one is left Open.
			Assert.Equal(CostUnitAllocationStateEnum.Closed, Stored("FS-1").CostUnitStateEnum);
			Assert.Equal(CostUnitAllocationStateEnum.Open, Stored("FS-2").CostUnitStateEnum);
		}

		[Fact]
		public void DeletesTheSelectedSession()
		{
			ListAndSelect("FS-Q2");
			Assert.True(mHost.RunAction("DeleteAction"));
			Assert.Null(Stored("FS-2"));
			// The deleted session is gone from the list without a reload.
			Assert.Equal(new[] { "FS-MAR" }, Listed());
		}

		[Fact]
		public void CreatesASessionWithOrderedFormulas()
		{
			mHost.RunAction("ReloadAction");
			Assert.True(mHost.RunAction("NewAction"));
			SessionDetailState detail = (SessionDetailState)mForm.GetDocumentController().GetCurrentState();
			TVSessionDetailFrame frame = mForm.VSessionDetailFrame1;
			frame.NameVEdit.Text = "FS-NEW";
			frame.VPageControl1.ActivePage = frame.TntTabSheetOrder;
			TestHost.Pump();
			frame.VariantVGrid.ClearSelection();
			// Row 1 is added before row 0. The expected order by PositionInOrderList, FL-ADM then
			// FL-ACC, shows that positions follow the order of adding, not the grid order.
			frame.VariantVGrid.SelectRow(1);
			detail.AddTntBitBtnClick();
			frame.VariantVGrid.ClearSelection();
			frame.VariantVGrid.SelectRow(0);
			detail.AddTntBitBtnClick();
			Assert.True(mHost.RunAction("SaveAction"));
			FormulaSession session = ObjectStore.GetAll<FormulaSession>(s => s.CodeSession == "FS-NEW").Single();
			Assert.Equal(CostUnitAllocationStateEnum.Open, session.CostUnitStateEnum);
			// The new session gets costing year KJ-2026 and Open state, although the test set
			// neither.
			Assert.Equal("KJ-2026", session.OidCostingYear);
			Assert.Equal(new[] { "FL-ADM", "FL-ACC" }, session.FormulaSessionResultOrder.OrderBy(o => o.PositionInOrderList).Select(o => o.OidFormulaList));
		}

		[Fact]
		public void CreatesASessionFromATemplate()
		{
			ListAndSelect("FS-MAR");
			// The template copies the selected FS-MAR; only the name is typed, and the periods and
			// formula order shown below come from it.
			Assert.True(mForm.TemplateActionF.DoExecute());
			mForm.VSessionDetailFrame1.NameVEdit.Text = "FS-APR";
			Assert.True(mHost.RunAction("SaveAction"));
			FormulaSession session = ObjectStore.GetAll<FormulaSession>(s => s.CodeSession == "FS-APR").Single();
			Assert.Equal(new[] { "KJ-2026/3", "KJ-2026/3" }, new[] { session.OidCostingPeriodFrom, session.OidCostingPeriodTo });
			Assert.Equal(new[] { "FL-ADM", "FL-ACC" }, session.FormulaSessionResultOrder.OrderBy(o => o.PositionInOrderList).Select(o => o.OidFormulaList));
		}

		[Fact]
		public void OpensTheSessionAskedForByAnotherView()
		{
			// Another view's request is an eight-element array with the session code at index 4.
			// It leaves the list filtered to that session and its detail open.
			mForm.DoCommand(new object[] { "2026", "3", "Actual", "", "FS-MAR", "", "", "" });
			TestHost.Pump();
			Assert.Equal(new[] { "FS-MAR" }, Listed());
			Assert.IsType<SessionDetailState>(mForm.GetDocumentController().GetCurrentState());
			Assert.Equal("FS-MAR", mForm.VSessionDetailFrame1.NameVEdit.Text);
		}

		[Fact]
		public void ShowsResultsAmountsAndTheirBreakdown()
		{
			ListAndSelect("FS-MAR");
			mForm.BookActionF.DoExecute();
			ListAndSelect("FS-MAR");
			mHost.RunAction("DetailAction");
			SessionDetailState detail = (SessionDetailState)mForm.GetDocumentController().GetCurrentState();
			TVSessionDetailFrame frame = mForm.VSessionDetailFrame1;
			frame.VPageControl1.ActivePage = frame.TntTabSheetResult;
			TestHost.Pump();
			Assert.Equal("ADM", frame.VResultListFrame1.GridResult.GetCellValueAsString(0, 0));
			// Clicking the result list state loads the amounts of the result shown on the first
			// row (ADM) for the amounts page.
			detail.mResultListState.Click();
			frame.VPageControl1.ActivePage = frame.TntTabSheetAmounts;
			frame.VSumListFrame1.FilterButton.PerformClick();
			Assert.Equal("1000-Administration", frame.VSumListFrame1.Grid.GetCellValueAsString(0, 0));
			// Columns 0 and 2 of the first amounts row hold the from and to cost centres of the
			// ADM result.
			Assert.Equal("2000-Production", frame.VSumListFrame1.Grid.GetCellValueAsString(2, 0));
			frame.VPageControl1.ActivePage = frame.TntTabSheetAmountsDetails;
			TestHost.Pump();
			// The breakdown rows are the salaries and the fee named in the booking test's sums.
			Assert.Equal(new[] { "SAL", "FEE" }, new[] { frame.VSumDetailListFrame1.Grid.GetCellValueAsString(0, 0), frame.VSumDetailListFrame1.Grid.GetCellValueAsString(0, 1) });
		}

		[Fact]
		public void SumRangeFiltersMustAllPass()
		{
			ListAndSelect("FS-MAR");
			mForm.BookActionF.DoExecute();
			ListAndSelect("FS-MAR");
			mHost.RunAction("DetailAction");
			SessionDetailState detail = (SessionDetailState)mForm.GetDocumentController().GetCurrentState();
			TVSessionDetailFrame frame = mForm.VSessionDetailFrame1;
			frame.VPageControl1.ActivePage = frame.TntTabSheetResult;
			detail.mResultListState.Click();
			frame.VPageControl1.ActivePage = frame.TntTabSheetAmounts;
			// the amount goes from 1000 to 2000: it passes the From filter but not the To filter
			frame.VSumListFrame1.ToCCEditPanel.Text = "2100";
			frame.VSumListFrame1.FromCCEditPanel.Text = "1000";
			frame.VSumListFrame1.FilterButton.PerformClick();
			Assert.False(detail.mSumListState.HasData());
		}
	}
}
