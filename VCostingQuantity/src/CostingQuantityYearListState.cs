/*
 * Shows quantity analysis rows for a range of costing years in two grids. The GridCC grid is
 * filled from the rows loaded with the flag false, and the GridCU grid from the rows loaded with
 * the flag true. Initialize runs SetYears, which fills the year, area and plan-variant combo
 * boxes. makeFilter later reads those selections when GetBos loads the rows, builds one DataTable
 * per grid and binds it. The row lists are kept after loading, so a double click on a data cell in
 * DblClick can find its row and column again. DblClick then passes that year, plan variant and
 * area to the controller before navigating.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicCostingWrapper;
using BaseWrapper;
using CostingStringLists;
using VarCom10;
using VWE.Framework.Base.Data;

namespace VCostingQuantity
{
	/// <summary>
	/// Summary description for CostingQuantityYearListState.
	/// </summary>
	public class CostingQuantityYearListState: DBListState<QuantityAnalysisRow, EmptyData>
	{
		/// <summary>
		/// Identifier returned by GetId.
		/// </summary>
		public static string STATE_ID = "CostingQuantityYearListState";

		private TVCostingQuantityYearListFrame mFrame;
		/// <summary>
		/// Receives the drill-down context (cost unit flag, year, plan variant, area) set in
		/// DblClick.
		/// </summary>
		private CostingQuantityController mController;
		private DataSource<CostingQuantity, EmptyData> mDataSource = null;

		// List Strings
		private AreaTypeStringList mAreaTypes;
		/// <summary>
		/// Backs the plan-variant combo from its second entry on: combo index 0 is the standard
		/// plan variant text, so list index = combo index - 1.
		/// </summary>
		private PlanVariantStringList mPlanVariants;
		/// <summary>
		/// Separate lists back the from-year and to-year combos; a combo's SelectedIndex is passed
		/// to GetObject on its list.
		/// </summary>
		private CostingYearStringList mFromYears;
		private CostingYearStringList mToYears;
		private DataTable mTableCC;
		private DataTable mTableCU;
		/// <summary>
		/// Column names Col0..ColN in the same order as the table columns, handed to the grid's
		/// SetDataSource.
		/// </summary>
		private List<string> ColumnNamesCC;
		private List<string> ColumnNamesCU;

		// Local Strings
		private TTntStringList mPlanItems;
		private TTntStringList mMessage;
		private TTntStringList mAverageCBItems;

		/// <summary>
		/// Kept after GetBos so DblClick can map a grid row index back to the row it came from.
		/// </summary>
		List<QuantityAnalysisRow> rowsCC;
		List<QuantityAnalysisRow> rowsCU;

		/// <summary>The multi-year view of the data source's quantity.</summary>
		public CostingQuantityYearListState(TVCostingQuantityYearListFrame frame, CostingQuantityController controller,
			DataSource<CostingQuantity, EmptyData> dataSource)
			: base(controller)
		{
			mFrame = frame;
			mController = controller;
			mDataSource = dataSource;
			mAreaTypes = new AreaTypeStringList();
			mPlanItems = new TTntStringList();
			mPlanItems.Add("Standard plan variant");
			mMessage = new TTntStringList();
			mMessage.Add("Cost centre / cost unit");
			GetTranslator().Register(mAreaTypes, "YearViewAreaTypes");
			GetTranslator().Register(mPlanItems, "YearViewPlanItems");
			GetTranslator().Register(mMessage, "YearViewMessages");
			// The leading plan variant entry is there before the area box is first set (SetYears adds the rest).
			mFrame.PlanVariantVComboBox.Items.Add(mPlanItems.Strings[0]);
		}

		/// <summary>Offers the company's costing years and loads the analysis of the quantity.</summary>
		public override void Initialize()
		{
			// SetYears fills the combo boxes and their selections, which makeFilter reads when the
			// rows are loaded.
			SetYears();
			SetLoaded(false);
			base.Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					// The finally block makes sure the base class is disposed even if releasing
					// the local resources throws.
					this.DisposeResources();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

		private void DisposeResources()
		{
			// Detaches this state from the frame.
			mFrame.SetState(null);
			if (mAreaTypes != null) {
				(mAreaTypes as IDisposable).Dispose();
			}
		}

		public override VarCom10.TVTranslator GetTranslator()
		{
			return mFrame.ListTranslator;
		}

		public override void FillData()
		{
		}

		public override void RetrieveData()
		{
			// Only validates; the view is read-only and FillData has nothing to write back.
			this.IsValid();
		}

		public override string GetId()
		{
			return STATE_ID;
		}

		public override VWE.Framework.Base.Data.SortableBindingList<QuantityAnalysisRow> GetBos()
		{
			int j;
			rowsCC = null;
			// A failed load goes to GeneralExceptionHandler and leaves the list null, so the other
			// grid can still be built.
			try {
				rowsCC = CostingQuantity.GetQuantityAnalysisRows(
					mDataSource.GetSelected().ObjectID, makeFilter(), false);
			}
			catch (VException ex) {
				this.GeneralExceptionHandler(ex);
			}
			rowsCU = null;
			try {
				rowsCU = CostingQuantity.GetQuantityAnalysisRows(
					mDataSource.GetSelected().ObjectID, makeFilter(), true);
			}
			catch (VException ex) {
				this.GeneralExceptionHandler(ex);
			}
			// New tables on every call, so columns from an earlier year range do not carry over.
			mTableCC = new DataTable();
			mTableCU = new DataTable();

			// A DataGridView refuses a ColumnCount change while a DataSource is set, so both grids
			// are unbound first.
			mFrame.GridCC.DataSource = null;
			mFrame.GridCU.DataSource = null;

			// Both grids get one column per analysis column plus a leading text column for the row
			// header. The column layout is taken from the first row of each list, so every row is
			// expected to carry the same columns in the same order.
			// A list that is empty or null after a failed load gives a grid of the header column only.
			QuantityAnalysisRow firstCC = rowsCC != null && rowsCC.Count > 0 ? rowsCC[0] : new QuantityAnalysisRow();
			QuantityAnalysisRow firstCU = rowsCU != null && rowsCU.Count > 0 ? rowsCU[0] : new QuantityAnalysisRow();
			rowsCC = rowsCC ?? new List<QuantityAnalysisRow>();
			rowsCU = rowsCU ?? new List<QuantityAnalysisRow>();
			// One extra column for the row header, e.g. 3 analysis columns give 4 grid columns,
			// Col0 to Col3.
			mFrame.GridCC.ColumnCount = firstCC.Columns.Count + 1;
			mFrame.GridCU.ColumnCount = firstCU.Columns.Count + 1;

			ColumnNamesCC = new System.Collections.Generic.List<string>();

			this.mTableCC.Columns.Add(new DataColumn("Col0", typeof(string)));
			mFrame.GridCC.Columns[0].HeaderText = mMessage.Strings[0];
			ColumnNamesCC.Add("Col0");

			j = 1;
			foreach (QuantityAnalysisColumn i in firstCC.Columns) {
				// Quantities are decimal columns; Col1 holds Columns[0], Col2 holds Columns[1],
				// and so on.
				this.mTableCC.Columns.Add(new DataColumn("Col" + j, typeof(decimal)));
				mFrame.GridCC.Columns[j].HeaderText = i.ColumnHeader;
				ColumnNamesCC.Add("Col" + j);
				j++;
			}

			ColumnNamesCU = new System.Collections.Generic.List<string>();

			this.mTableCU.Columns.Add(new DataColumn("Col0", typeof(string)));
			mFrame.GridCU.Columns[0].HeaderText = mMessage.Strings[0];
			ColumnNamesCU.Add("Col0");

			j = 1;
			foreach (QuantityAnalysisColumn i in firstCU.Columns) {
				this.mTableCU.Columns.Add(new DataColumn("Col" + j, typeof(decimal)));
				mFrame.GridCU.Columns[j].HeaderText = i.ColumnHeader;
				ColumnNamesCU.Add("Col" + j);
				j++;
			}

			// Passing -1 appends each row, so table order matches list order, which DblClick
			// relies on.
			foreach (QuantityAnalysisRow i in rowsCC) {
				FillTableDataCC(i, -1);
			}
			foreach (QuantityAnalysisRow i in rowsCU) {
				FillTableDataCU(i, -1);
			}

			FillGridCC();
			FillGridCU();

			// The binding list is returned empty; the data is shown through the two DataTables
			// instead.
			if (mBos == null) {
				mBos = new SortableBindingList<QuantityAnalysisRow>();
			}
			mBos.Clear();
			return mBos;
		}

		public override void UpdateActions()
		{
			mFrame.NewAction.Enabled = this.IsCreateable();
			mFrame.DeleteAction.Enabled = this.IsDeleteable();
			mFrame.DetailAction.Enabled = this.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE);
		}

		/// <summary>
		/// The view works on the current company only and allows no create or delete.
		/// </summary>
		public override bool IsCompanySelectable()
		{
			return false;
		}

		public override bool IsCreateable()
		{
			return false;
		}

		public override bool IsDeleteable()
		{
			return false;
		}

		public override void TranslationStarted()
		{
			// Refills the area combo with the translated area type texts and goes back to the
			// first entry.
			mFrame.CostAreaVComboBox.Items.Clear();
			mFrame.CostAreaVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			mFrame.CostAreaVComboBox.SelectedIndex = 0;
		}

		public void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Column 0 is the row header text; the other columns are quantities shown
			// right-aligned with two decimals.
			if (e.ColumnIndex > 0) {
				e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				e.CellStyle.Format = "N2";
			}
		}

		public void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			mDocumentController.SetState(this.GetState(VarCom10.StateNavigation.NEXT_STATE));
		}

		public void DblClick(bool isCC, DataGridViewCellEventArgs e)
		{
			// Clicks on the row header (index -1) or the header text column (index 0) do nothing.
			if (e.ColumnIndex < 1) {
			} else {
				QuantityAnalysisRow row = null;
				QuantityAnalysisColumn column = null;
				// Grid column j+1 shows row.Columns[j], e.g. grid column 2 maps to Columns[1].
				int j = e.ColumnIndex - 1;
				if (isCC) {
					row = rowsCC[e.RowIndex];
					column = row.Columns[j];
					mController.isCostUnit = false;
				} else {
					row = rowsCU[e.RowIndex];
					column = row.Columns[j];
					mController.isCostUnit = true;
				}

				// The drill-down context must be on the controller before navigation so the target
				// state can read it.
				mController.IsDrillDown = true;
				mController.oidYear = column.OidCostingYear;
				mController.oidPlan = column.OidPlanVariant;
				mController.area = row.CostingAreaType;
				this.NextState(VarCom10.StateNavigation.PREVIOUS_STATE);
			}
		}

		public QuantityAnalysisRowFilter makeFilter()
		{
			QuantityAnalysisRowFilter ret = null;
			ret = new QuantityAnalysisRowFilter();
			ret.OidCostingCompany = this.mController.GetCurrentCompany().ObjectID;
			int j;
			int i;
			int n;
			int fromIndex = this.mFrame.YearFromVComboBox.SelectedIndex;
			// GetObject takes the combo index by reference and returns the costing year whose
			// ObjectID bounds the range.
			ret.OidCostingYearFrom = this.mFromYears.GetObject(ref fromIndex).ObjectID;
			n = this.mFrame.YearToVComboBox.SelectedIndex;
			ret.OidCostingYearTo = this.mToYears.GetObject(ref n).ObjectID;

			ret.CostingAreaType = this.mAreaTypes.GetEnum(this.mFrame.CostAreaVComboBox.SelectedIndex);

			// Combo index 0 is the standard plan variant entry and leaves OidPlanVariant unset;
			// any other index is shifted down by one into mPlanVariants.
			if (this.mFrame.PlanVariantVComboBox.SelectedIndex == 0) {
			} else if (this.mAreaTypes.GetEnum(this.mFrame.CostAreaVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan) {
				j = this.mFrame.PlanVariantVComboBox.SelectedIndex - 1;
				ret.OidPlanVariant = this.mPlanVariants.GetObject(ref j).ObjectID;
			} else {
				i = this.mFrame.PlanVariantVComboBox.SelectedIndex - 1;
				ret.OidPlanVariant = this.mPlanVariants.GetObject(ref i).ObjectID;
			}
			return ret;
		}

		public void FillGridCC()
		{

			// Binds the table with its column names to the grid.
			mFrame.GridCC.SetDataSource(ref mTableCC, ColumnNamesCC.ToArray());
		}

		public void FillGridCU()
		{

			mFrame.GridCU.SetDataSource(ref mTableCU, ColumnNamesCU.ToArray());
		}

		public void FillTableDataCC(QuantityAnalysisRow bo, int pos)
		{
			int j;
			DataRow row = null;
			row = mTableCC.NewRow();
			// Cell 0 gets the row header text and cell j+1 the quantity of Columns[j].
			row[0] = bo.RowHeader;
			for (j = 0; j < bo.Columns.Count; j++) {
				decimal value = bo.Columns[j].Quantity;
				row[j + 1] = value;
			}
			// A position below 1 appends the row; any other position inserts it there.
			if (pos < 1) {
				mTableCC.Rows.Add(row);
			} else {
				mTableCC.Rows.InsertAt(row, pos);
			}
		}
		public void FillTableDataCU(QuantityAnalysisRow bo, int pos)
		{
			int j;
			DataRow row = null;
			row = mTableCU.NewRow();
			row[0] = bo.RowHeader;
			for (j = 0; j < bo.Columns.Count; j++) {
				decimal value = bo.Columns[j].Quantity;
				row[j + 1] = value;
			}
			// A negative position appends the row; zero or more inserts it there.
			if (pos < 0) {
				mTableCU.Rows.Add(row);
			} else {
				mTableCU.Rows.InsertAt(row, pos);
			}
		}

		public void SetStdPlanVariant()
		{
			int enabled;
			PlanVariant stdPlanVariant = null;
			mFrame.PlanVariantVComboBox.Enabled = false;

			// With the first area selected, the plan-variant combo stays enabled and goes back to
			// the standard entry.
			if (this.mFrame.CostAreaVComboBox.SelectedIndex == 0) {
				this.mFrame.PlanVariantVComboBox.Enabled = true;
				mFrame.PlanVariantVComboBox.SelectedIndex = 0;
			} else {
				CostingAreaTypeEnum areaType = this.mAreaTypes.GetEnum(this.mFrame.CostAreaVComboBox.SelectedIndex);
				// For any other area, the combo is enabled only when the area type is Plan.
				if (areaType == CostingAreaTypeEnum.Plan) {
					enabled = 1;
				} else {
					enabled = 0;
				}
				this.mFrame.PlanVariantVComboBox.Enabled = (enabled != 0);
				// With no plan variants loaded, the method returns and the selection stays as it
				// is.
				if ((this.mPlanVariants == null) || (this.mPlanVariants.Count == 0)) {
					return;
				}
				stdPlanVariant = CostingSetup.GetPlanVariantStandard(this.mController.GetCurrentCompany().ObjectID);
				// The +1 skips the standard entry, e.g. a standard variant at list index 2 is
				// combo index 3.
				this.mFrame.PlanVariantVComboBox.SelectedIndex = this.mPlanVariants.GetIndex(stdPlanVariant) + 1;
			}
		}
		public void SetYears()
		{
			int yearFromIndex;
			CostingYear CostYear = null;
			mFromYears = new CostingYearStringList(mController.GetCurrentCompany());
			mToYears = new CostingYearStringList(mController.GetCurrentCompany());
			this.mFrame.YearFromVComboBox.VItems = mFromYears;
			this.mFrame.YearToVComboBox.VItems = mToYears;
			// Both combos start at index 0 before the current costing year is looked up.
			this.mFrame.YearFromVComboBox.SelectedIndex = 0;
			this.mFrame.YearToVComboBox.SelectedIndex = 0;

			CostYear = new CostingYear(CostingYear.GetCurrentCostingYear(mController.GetCurrentCompany().ObjectID));
			this.mFrame.YearToVComboBox.SelectedIndex = this.mToYears.GetIndex(CostYear);
			// The range starts two entries before the to-year, clamped at 0; e.g. to-year index 5
			// gives from-year index 3, and index 1 gives 0.
			yearFromIndex = this.mFrame.YearToVComboBox.SelectedIndex - 2;
			if (yearFromIndex < 0) {
				yearFromIndex = 0;
			}
			this.mFrame.YearFromVComboBox.SelectedIndex = yearFromIndex;

			CostingYear year = new CostingYear();
			mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), year);

			// The combo is rebuilt with the standard entry first, which keeps combo index = list
			// index + 1.
			mFrame.PlanVariantVComboBox.Items.Clear();
			mFrame.PlanVariantVComboBox.Items.Add(mPlanItems.Strings[0]);

			mFrame.PlanVariantVComboBox.Items.AddRange(mPlanVariants.Strings.ToArray());
			// Resets the area first so SetStdPlanVariant enables the plan combo and selects the
			// standard entry.
			mFrame.CostAreaVComboBox.SelectedIndex = 0;
			SetStdPlanVariant();
		}
	}
}
