/*
 * Builds the whole quantity edit page in code: a main page control whose tabs hold the master data
 * rows, the distribution grids with fix/var sub-tabs, the amount determination grids, the analysis
 * codes and one chart. Small helpers create tab pages, label-and-field rows, grid pairs with sum
 * footers, and actions with buttons on a tool panel. The frame holds no data logic; every handler
 * checks mState for null before forwarding, so events fired before SetState are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using VarCom10;
using VBusinessGraphics;
using VFrameworkComponents;
using VWE.Framework.Base.Controls;

namespace VCostingQuantity
{
	/// <summary>
	/// Edit page of a quantity: master data, the distribution key's period grids per cost centre and cost unit
	/// (with their fix/var grids and sum footers), the amount determination, the analysis codes and the chart.
	/// Every edit is handed to the state set with SetState.
	/// </summary>
	public class TVCostingQuantityDetailFrame : ImageListUserControl
	{
		#region Klassen-Felder
		public TVTranslator DetailTranslator;
		public TVPageControl PageControl1, PageControl2, PageControl3, VPageControl1, VPageControl2;
		public TabPage DetailsTabSheet, TabSheetDistribution, TabSheetChart, TabSheetChartCU, TabSheetErmittlung, TabSheetAnalysis;
		public TabPage TabSheetCostCentres, TabSheetCostunits, TabSheetCC, TabSheetCU, TabSheetCT;
		public TabPage TntTabSheetCC, TntTabSheetCCFix, TntTabSheetCCVar, TntTabSheetCU, TntTabSheetCUFix, TntTabSheetCUVar;
		public TVEdit CodeEdit, DescriptionEdit;
		public TVMemo NotesMemo;
		public TVComboBox TypeComboBox, QUComboBox, AverageComboBox, CostingYearComboBox, AreaTypeComboBox, VComboBoxPlanVariantsDK, BPDComboBox;
		public TVNumberField DecPlacesNumberField, DistributeValueNumberField, CUDistributeValueNumberField, VNumberField_From, VNumberField_To;
		public TVDateField FromDateField, ToDateField;
		public TVCheckBox FormulaResultVCheckBox, VCheckBoxCarryOver, IsMultipleAllocCTVCheckBox, IsQuantityInCTRowVCheckBox;
		public TVCheckBox VCheckBoxAlleKST, VCheckBoxAlleKTR, VCheckBoxAlleKOA, VCheckBoxMitEK;
		public TVLabel FormulaResultVLabel, FilterVLabel, AnalysisCodesForAccountingVLabel;
		public TVPanel GridNavigator_VPanel;
		public PictureBox ImgRed, ImgGreen;
		public VGrid DistributionGrid, DistributionGridFix, DistributionGridVar, SumCCGrid, SumCCGridFix, SumCCGridVar;
		public DBGrid CUDistributionGrid, CUDistributionGridFix, CUDistributionGridVar;
		public VGrid SumCUGrid, SumCUGridFix, SumCUGridVar, VGridCC, VGridCU, VGridCT, AnalysisCodesForAccountingGrid;
		public TVEditPanel CCGroupVEditPanel, CUGroupVEditPanel, CTGroupVEditPanel;
		public TAnalysisFilterPanel AnalysisFilterPanel1;
		public TVChartControl chartControlCostCentres;
		public TTntAction AddCCDistribution, RemoveCCDistribution, FillRestOfRow;
		public TTntAction ActionAddCUDistribution, ActionRemoveCUDistribution, ActionFillRestOfCURow;
		public TTntAction ActionAmountAddCC, ActionAmountRemoveCC, ActionAmountAddCU, ActionAmountRemoveCU, ActionAddCTForAmount, ActionRemoveCTForAmount;
		private CostingQuantityDetailState mState;
		private FlowLayoutPanel mToolPanel;
		#endregion

		public TVCostingQuantityDetailFrame()
		{
			InitializeComponent();
		}

		/// <summary>Until this is called the handlers below do nothing.</summary>
		public void SetState(CostingQuantityDetailState state)
		{
			// Every handler reads mState at the moment it fires, so replacing the state redirects
			// all of them at once.
			mState = state;
		}

		private static TabPage Page(TVPageControl owner, string text)
		{
			TabPage page = new TabPage(text);
			owner.TabPages.Add(page);
			return page;
		}

		private Control Row(Control parent, string label, Control field)
		{
			// Each row docks to the top and is brought to the front, so it docks after earlier
			// rows and rows stack top-down in call order.
			FlowLayoutPanel row = new FlowLayoutPanel();
			row.Dock = DockStyle.Top;
			row.Height = 28;
			TVLabel text = new TVLabel();
			text.Text = label;
			text.Width = 140;
			row.Controls.Add(text);
			// Narrower fields are widened to 200 pixels and wider ones keep their width; for
			// example, a 120-pixel edit becomes 200.
			field.Width = Math.Max(field.Width, 200);
			row.Controls.Add(field);
			parent.Controls.Add(row);
			row.BringToFront();
			return row;
		}

		private TTntAction Action(string name, string caption, EventHandler execute)
		{
			// This overload puts the button on the distribution tool panel, so it can only be used
			// once InitializeComponent has created mToolPanel.
			return Action(name, caption, execute, mToolPanel);
		}

		/// <summary>An action with its button on that tool panel.</summary>
		private TTntAction Action(string name, string caption, EventHandler execute, Control tools)
		{
			TTntAction action = new TTntAction();
			action.ID = name;
			action.Text = caption;
			action.Execute += execute;
			Button button = new Button();
			button.Text = caption;
			button.AutoSize = true;
			// The button checks Enabled itself, so disabling the action also blocks its button.
			button.Click += delegate { if (action.Enabled) action.DoExecute(); };
			tools.Controls.Add(button);
			return action;
		}

		/// <summary>
		/// Creation order matters here: docking depends on z-order, mToolPanel must exist before
		/// the one-panel Action calls, and the single chart control is moved between the two chart
		/// tabs because a control can have only one parent.
		/// </summary>
		private void InitializeComponent()
		{
			DetailTranslator = new TVTranslator();
			PageControl1 = new TVPageControl();
			PageControl1.Dock = DockStyle.Fill;
			DetailsTabSheet = Page(PageControl1, "Details");
			TabSheetDistribution = Page(PageControl1, "Distribution");
			TabSheetChart = Page(PageControl1, "Cost centre chart");
			TabSheetChartCU = Page(PageControl1, "Cost unit chart");
			TabSheetErmittlung = Page(PageControl1, "Determination");
			TabSheetAnalysis = Page(PageControl1, "Analysis codes");

			// master data
			CodeEdit = new TVEdit();
			DescriptionEdit = new TVEdit();
			TypeComboBox = new TVComboBox();
			QUComboBox = new TVComboBox();
			DecPlacesNumberField = new TVNumberField();
			FromDateField = new TVDateField();
			ToDateField = new TVDateField();
			FormulaResultVLabel = new TVLabel();
			FormulaResultVCheckBox = new TVCheckBox();
			VCheckBoxCarryOver = new TVCheckBox();
			IsMultipleAllocCTVCheckBox = new TVCheckBox();
			IsQuantityInCTRowVCheckBox = new TVCheckBox();
			FilterVLabel = new TVLabel();
			NotesMemo = new TVMemo();
			NotesMemo.Multiline = true;
			NotesMemo.Height = 60;
			Row(DetailsTabSheet, "Code", CodeEdit);
			Row(DetailsTabSheet, "Description", DescriptionEdit);
			Row(DetailsTabSheet, "Type", TypeComboBox);
			Row(DetailsTabSheet, "Quantity unit", QUComboBox);
			Row(DetailsTabSheet, "Decimal places", DecPlacesNumberField);
			Row(DetailsTabSheet, "Valid from", FromDateField);
			Row(DetailsTabSheet, "Valid to", ToDateField);
			Row(DetailsTabSheet, "Formula result", FormulaResultVCheckBox);
			Row(DetailsTabSheet, "Carry over", VCheckBoxCarryOver);
			Row(DetailsTabSheet, "Multiple allocation CT", IsMultipleAllocCTVCheckBox);
			Row(DetailsTabSheet, "Quantity in CT row", IsQuantityInCTRowVCheckBox);
			Row(DetailsTabSheet, "Notes", NotesMemo);

			// distribution key
			mToolPanel = new FlowLayoutPanel();
			mToolPanel.Dock = DockStyle.Top;
			mToolPanel.Height = 60;
			CostingYearComboBox = new TVComboBox();
			AreaTypeComboBox = new TVComboBox();
			VComboBoxPlanVariantsDK = new TVComboBox();
			BPDComboBox = new TVComboBox();
			AverageComboBox = new TVComboBox();
			AverageComboBox.Items.AddRange(new object[] { "Year total", "Average" });
			DistributeValueNumberField = new TVNumberField();
			CUDistributeValueNumberField = new TVNumberField();
			foreach (Control c in new Control[] { CostingYearComboBox, AreaTypeComboBox, VComboBoxPlanVariantsDK, BPDComboBox, AverageComboBox, DistributeValueNumberField, CUDistributeValueNumberField })
				mToolPanel.Controls.Add(c);
			AddCCDistribution = Action("AddCCDistribution", "Add cost centre", delegate { if (mState != null) mState.AddCCDistribution(); });
			RemoveCCDistribution = Action("RemoveCCDistribution", "Remove cost centre", delegate { if (mState != null) mState.RemoveCCDistribution(); });
			FillRestOfRow = Action("FillRestOfRow", "Spread row", delegate { if (mState != null) mState.FillRestOfRow(); });
			ActionAddCUDistribution = Action("ActionAddCUDistribution", "Add cost unit", delegate { if (mState != null) mState.AddCUDistribution(); });
			ActionRemoveCUDistribution = Action("ActionRemoveCUDistribution", "Remove cost unit", delegate { if (mState != null) mState.RemoveCUDistribution(); });
			ActionFillRestOfCURow = Action("ActionFillRestOfCURow", "Spread cost unit row", delegate { if (mState != null) mState.FillRestOfCURow(); });
			GridNavigator_VPanel = new TVPanel();
			GridNavigator_VPanel.Dock = DockStyle.Bottom;
			GridNavigator_VPanel.Height = 28;
			VNumberField_From = new TVNumberField();
			VNumberField_To = new TVNumberField();
			GridNavigator_VPanel.Controls.Add(VNumberField_From);
			VNumberField_To.Left = 110;
			GridNavigator_VPanel.Controls.Add(VNumberField_To);
			ImgRed = new PictureBox();
			ImgGreen = new PictureBox();
			ImgRed.BackColor = Color.Red;
			ImgGreen.BackColor = Color.Lime;
			ImgRed.SetBounds(220, 4, 16, 16);
			ImgGreen.SetBounds(220, 4, 16, 16);
			GridNavigator_VPanel.Controls.Add(ImgRed);
			GridNavigator_VPanel.Controls.Add(ImgGreen);
			PageControl2 = new TVPageControl();
			PageControl2.Dock = DockStyle.Fill;
			TabSheetCostCentres = Page(PageControl2, "Cost centres");
			TabSheetCostunits = Page(PageControl2, "Cost units");
			VPageControl2 = new TVPageControl();
			VPageControl2.Dock = DockStyle.Fill;
			TntTabSheetCC = Page(VPageControl2, "Total");
			TntTabSheetCCFix = Page(VPageControl2, "Fix");
			TntTabSheetCCVar = Page(VPageControl2, "Var");
			TabSheetCostCentres.Controls.Add(VPageControl2);
			VPageControl1 = new TVPageControl();
			VPageControl1.Dock = DockStyle.Fill;
			TntTabSheetCU = Page(VPageControl1, "Total");
			TntTabSheetCUFix = Page(VPageControl1, "Fix");
			TntTabSheetCUVar = Page(VPageControl1, "Var");
			TabSheetCostunits.Controls.Add(VPageControl1);
			DistributionGrid = GridWithSum(TntTabSheetCC, out SumCCGrid);
			DistributionGridFix = GridWithSum(TntTabSheetCCFix, out SumCCGridFix);
			DistributionGridVar = GridWithSum(TntTabSheetCCVar, out SumCCGridVar);
			CUDistributionGrid = DBGridWithSum(TntTabSheetCU, out SumCUGrid);
			CUDistributionGridFix = DBGridWithSum(TntTabSheetCUFix, out SumCUGridFix);
			CUDistributionGridVar = DBGridWithSum(TntTabSheetCUVar, out SumCUGridVar);
			TabSheetDistribution.Controls.Add(PageControl2);
			TabSheetDistribution.Controls.Add(GridNavigator_VPanel);
			TabSheetDistribution.Controls.Add(mToolPanel);

			// amount determination
			PageControl3 = new TVPageControl();
			PageControl3.Dock = DockStyle.Fill;
			TabSheetCC = Page(PageControl3, "Cost centres");
			TabSheetCU = Page(PageControl3, "Cost units");
			TabSheetCT = Page(PageControl3, "Cost types");
			VCheckBoxAlleKST = new TVCheckBox();
			VCheckBoxAlleKTR = new TVCheckBox();
			VCheckBoxAlleKOA = new TVCheckBox();
			VCheckBoxMitEK = new TVCheckBox();
			CCGroupVEditPanel = new TVEditPanel();
			CUGroupVEditPanel = new TVEditPanel();
			CTGroupVEditPanel = new TVEditPanel();
			FlowLayoutPanel ccTools, cuTools, ctTools;
			VGridCC = AmountGrid(TabSheetCC, VCheckBoxAlleKST, "All cost centres", CCGroupVEditPanel, out ccTools, "Group", "Code", "Description");
			VGridCU = AmountGrid(TabSheetCU, VCheckBoxAlleKTR, "All cost units", CUGroupVEditPanel, out cuTools, "Group", "Code", "Description");
			VGridCT = AmountGrid(TabSheetCT, VCheckBoxAlleKOA, "All cost types", CTGroupVEditPanel, out ctTools, "Group", "Account", "Code", "Description");
			Row(TabSheetCT, "With direct costs", VCheckBoxMitEK);
			VGridCT.BringToFront();
			TabSheetErmittlung.Controls.Add(PageControl3);
			ActionAmountAddCC = Action("ActionAmountAddCC", "Add cost centres", delegate { if (mState != null) mState.AddCCForAmount(); }, ccTools);
			ActionAmountRemoveCC = Action("ActionAmountRemoveCC", "Remove cost centres", delegate { if (mState != null) mState.RemoveCCForAmount(); }, ccTools);
			ActionAmountAddCU = Action("ActionAmountAddCU", "Add cost units", delegate { if (mState != null) mState.AddCUForAmount(); }, cuTools);
			ActionAmountRemoveCU = Action("ActionAmountRemoveCU", "Remove cost units", delegate { if (mState != null) mState.RemoveCUForAmount(); }, cuTools);
			ActionAddCTForAmount = Action("ActionAddCTForAmount", "Add cost types", delegate { if (mState != null) mState.AddCTForAmount(); }, ctTools);
			ActionRemoveCTForAmount = Action("ActionRemoveCTForAmount", "Remove cost types", delegate { if (mState != null) mState.RemoveCTForAmount(); }, ctTools);
			// the group panels: the button picks a group, a typed text is looked up on leaving
			CCGroupVEditPanel.OnButtonClick += delegate { if (mState != null) mState.SelectCostCentreFrom(true); };
			CUGroupVEditPanel.OnButtonClick += delegate { if (mState != null) mState.SelectCostUnitFrom(true); };
			CTGroupVEditPanel.OnButtonClick += delegate { if (mState != null) mState.SelectCTFrom(true); };
			CCGroupVEditPanel.OnPanelExit += delegate { if (mState != null) mState.SelectCostCentreFrom(false); };
			CUGroupVEditPanel.OnPanelExit += delegate { if (mState != null) mState.SelectCostUnitFrom(false); };
			CTGroupVEditPanel.OnPanelExit += delegate { if (mState != null) mState.SelectCTFrom(false); };

			// analysis codes and chart
			AnalysisFilterPanel1 = new TAnalysisFilterPanel();
			AnalysisFilterPanel1.Dock = DockStyle.Top;
			AnalysisCodesForAccountingVLabel = new TVLabel();
			AnalysisCodesForAccountingVLabel.Text = "Analysis code presets for accounting";
			AnalysisCodesForAccountingVLabel.Dock = DockStyle.Top;
			AnalysisCodesForAccountingGrid = new VGrid();
			AnalysisCodesForAccountingGrid.Dock = DockStyle.Fill;
			TabSheetAnalysis.Controls.Add(AnalysisCodesForAccountingGrid);
			TabSheetAnalysis.Controls.Add(AnalysisCodesForAccountingVLabel);
			TabSheetAnalysis.Controls.Add(AnalysisFilterPanel1);
			chartControlCostCentres = new TVChartControl();
			chartControlCostCentres.Dock = DockStyle.Fill;
			TabSheetChart.Controls.Add(chartControlCostCentres);
			// a chart page shows the chart of the current cost centre or cost unit row
			PageControl1.SelectedIndexChanged += delegate
			{
				if (PageControl1.SelectedTab == TabSheetChart)
				{
					TabSheetChart.Controls.Add(chartControlCostCentres);
					if (mState != null) mState.MakeSumChartMirrorCC();
				}
				else if (PageControl1.SelectedTab == TabSheetChartCU)
				{
					TabSheetChartCU.Controls.Add(chartControlCostCentres);
					if (mState != null) mState.MakeSumChartMirrorCU();
				}
			};

			// edits go to the state
			foreach (Control c in new Control[] { CodeEdit, DescriptionEdit, NotesMemo, DecPlacesNumberField, FromDateField, ToDateField })
				c.TextChanged += delegate { if (mState != null) mState.DataChange(); };
			foreach (TVCheckBox c in new TVCheckBox[] { FormulaResultVCheckBox, VCheckBoxCarryOver, IsMultipleAllocCTVCheckBox, IsQuantityInCTRowVCheckBox, VCheckBoxMitEK })
				c.CheckedChanged += delegate { if (mState != null) mState.DataChange(); };
			VCheckBoxAlleKST.Click += delegate { if (mState != null) mState.VCheckBoxAlleKSTClick(); };
			VCheckBoxAlleKTR.Click += delegate { if (mState != null) mState.VCheckBoxAlleKTRClick(); };
			VCheckBoxAlleKOA.Click += delegate { if (mState != null) mState.VCheckBoxAlleKOAClick(); };
			TypeComboBox.SelectionChangeCommitted += delegate { if (mState != null) mState.TypeComboBoxChanged(); };
			QUComboBox.SelectionChangeCommitted += delegate { if (mState != null) mState.QUChange(); };
			CostingYearComboBox.SelectionChangeCommitted += delegate { if (mState != null) mState.SetCostingYear(); };
			foreach (TVComboBox c in new TVComboBox[] { CostingYearComboBox, AreaTypeComboBox, VComboBoxPlanVariantsDK, BPDComboBox })
				c.SelectionChangeCommitted += delegate { if (mState != null) mState.YearChange(); };
			AverageComboBox.SelectionChangeCommitted += delegate { if (mState != null) mState.AverageValueChecked(); };
			DistributeValueNumberField.Leave += delegate { if (mState != null) mState.DistributeValueChanged(); };
			CUDistributeValueNumberField.Leave += delegate { if (mState != null) mState.DistributeValueChanged(); };
			DistributionGrid.OnCanEditCell += delegate(object s, int col, int row, ref bool canEdit) { if (mState != null) mState.GridCanEditCell(row, col, ref canEdit); };
			DistributionGrid.CellEndEdit += delegate(object s, DataGridViewCellEventArgs e) { if (mState != null) mState.UpdateGridRow(e.ColumnIndex); };
			DistributionGrid.CellFormatting += delegate(object s, DataGridViewCellFormattingEventArgs e) { if (mState != null) mState.GridGetCellColor(s, e); };
			DistributionGrid.DoubleClick += delegate { if (mState != null) mState.DistributionGridDblClick(); };
			CUDistributionGrid.CellIsEditable += delegate(object s, DataGridViewCellCancelEventArgs e) { bool canEdit = true; if (mState != null) mState.CUGridCanEditCell(e.RowIndex, e.ColumnIndex, ref canEdit); e.Cancel = !canEdit; };
			CUDistributionGrid.CellEndEdit += delegate(object s, DataGridViewCellEventArgs e) { if (mState != null) mState.UpdateCUGridRow(e.ColumnIndex); };
			CUDistributionGrid.CellFormatting += delegate(object s, DataGridViewCellFormattingEventArgs e) { if (mState != null) mState.CUGridGetCellColor(s, e); };
			CUDistributionGrid.DoubleClick += delegate { if (mState != null) mState.CUDistributionGridDblClick(); };
			Controls.Add(PageControl1);
			Size = new Size(900, 600);
		}

		private VGrid GridWithSum(Control page, out VGrid sum)
		{
			VGrid grid = new VGrid();
			grid.Dock = DockStyle.Fill;
			sum = new VGrid();
			sum.Dock = DockStyle.Bottom;
			sum.Height = 48;
			// The sum grid is added second, which puts it behind the grid in z-order. It therefore
			// docks to the bottom first, and the fill grid takes the remaining space.
			page.Controls.Add(grid);
			page.Controls.Add(sum);
			return grid;
		}

		private DBGrid DBGridWithSum(Control page, out VGrid sum)
		{
			// This uses the same layout as GridWithSum, but the upper grid is a DBGrid above a
			// VGrid footer.
			DBGrid grid = new DBGrid();
			grid.Dock = DockStyle.Fill;
			sum = new VGrid();
			sum.Dock = DockStyle.Bottom;
			sum.Height = 48;
			page.Controls.Add(grid);
			page.Controls.Add(sum);
			return grid;
		}

		private VGrid AmountGrid(Control page, TVCheckBox all, string allText, TVEditPanel group, out FlowLayoutPanel tools, params string[] headers)
		{
			VGrid grid = new VGrid();
			grid.Dock = DockStyle.Fill;
			// The column count follows the headers, so the cost type grid gets four columns and
			// the other two grids get three.
			grid.ColumnCount = headers.Length;
			for (int i = 0; i < headers.Length; i++)
				grid.SetHeaderText(i, headers[i]);
			page.Controls.Add(grid);
			tools = new FlowLayoutPanel();
			tools.Dock = DockStyle.Top;
			tools.Height = 32;
			page.Controls.Add(tools);
			// The tool panel, the group row and the "all" row are brought to the front in that
			// order, so they stack top-down as toolbar, group, then "all".
			tools.BringToFront();
			Row(page, "Group", group);
			Row(page, allText, all);
			// the grid fills what the rows above leave (docked last)
			grid.BringToFront();
			return grid;
		}
	}
}
