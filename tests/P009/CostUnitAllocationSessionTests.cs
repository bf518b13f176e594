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
			for (int row = 0; row < List().GetBoList().Count; row++)
				result.Add(grid.GetCellValueAsString(0, row) + "/" + grid.GetCellValueAsString(1, row));
			return result;
		}

		/// <summary>Lists every run of 2026 (state filter "All") and selects the run of that code and list.</summary>
		private void ListAll(string select = null)
		{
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
		public void ListsRunsByFilter()
		{
			Assert.Same(List(), mForm.GetDocumentController().GetCurrentState());
			ListAll();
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
			Assert.Equal(new[] { 12000m, 57200m }, ObjectStore.GetAll<CostUnitAllocationSum>(s => s.OidSession == "KU-1").OrderBy(s => s.Step).Select(s => s.AmountTotal));
			Assert.False(Stored("KU-2").Allocated);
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
			Assert.Equal(3, entries.RowCount);
			Assert.Equal("K100 Order Alpha", entries.GetCellValueAsString(1, 1));
			Assert.Equal(42900m, (decimal)entries.GetCellValue(2, 1));
			frame.PageControl1.SelectedTab = frame.CostCentreSumsTabSheet;
			frame.FromCCEditPanel.Text = "2000";
			frame.FilterButton.PerformClick();
			TestHost.Pump();
			Assert.Equal(1, sums.RowCount);
			Assert.Equal("2", sums.GetCellValueAsString(0, 0));
		}
	}
}
