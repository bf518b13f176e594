/*
 * A list screen with three stacked areas: a filter tab of from/to cost-centre and cost-unit range
 * panels on top, a read-only detail panel in the middle, and a read-only grid filling the rest.
 * The control itself holds no list logic. Grid clicks, the filter button, the F5 search menu item,
 * panel exits and the New/Detail/Delete actions are all forwarded to the SumListState given
 * through SetState. Until SetState is called, every handler does nothing, because each one first
 * checks mState for null.
 */
namespace VFormulaSession
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Burkovsky.Controls;
    using ForwardSoftware.Windows.Forms;
    using VarCom10;
    using BaseWrapper;
    using BasicCostingWrapper;
    using MAComponents;

    public class TVSumListFrame : ImageListUserControl
	{
        public TVPanel Panel_Aligner;
        public VStateGrid Grid;
        public VarCom10.VDataGridEditColumn COL_FROM_CC;
        public VarCom10.VDataGridEditColumn COL_FROM_CU;
        public VarCom10.VDataGridEditColumn COL_TO_CC;
        public VarCom10.VDataGridEditColumn COL_TO_CU;
        public VarCom10.VDataGridEditColumn COL_COST_TYPE;
        public VarCom10.VDataGridEditColumn COL_MEASURE;
        public VarCom10.VDataGridEditColumn COL_AMOUNT_TOTAL;
        public VarCom10.VDataGridEditColumn COL_AMOUNT_FIX;
        public VarCom10.VDataGridEditColumn COL_AMOUNT_VAR;
        public VarCom10.VDataGridEditColumn COL_QUANTITY;
        public VarCom10.VDataGridEditColumn COL_QUANTITY_ENTITY;
        public VarCom10.VDataGridEditColumn COL_STATE;
        protected internal VarCom10.VDataGridEditColumn COL_NOTE;
        protected internal ImageList BaseImageListSmall;
        public TVPanel VPanel1;
        public TVLabel VLabel12;
        public TVLabel VLabel13;
        public TVLabel VLabel14;
        public TVLabel VLabel15;
        public TVLabel VLabel16;
        public TVLabel VLabel17;
        public TVLabel VLabel20;
        public TVLabel VLabel21;
        public TVLabel VLabel22;
        public TVLabel VLabel23;
        public TVLabel VLabel24;
        public TVLabel VLabel25;
        public TVEdit FormulaVariantVEdit;
        public TVEdit FormulaStepVEdit;
        public TVEdit DescriptionVEdit;
        public TVEdit ResultCostTypeVEdit;
        public TVEdit ResultMeasureVEdit;
        public TVEdit CostCentreDiffVEdit;
        public TVEdit CostUnitDiffVEdit;
        public TVMemo FormulaVMemo;
        public TVNumberField AmountTotalVNumberField;
        public TVNumberField AmountFixVNumberField;
        public TVNumberField AmountVarVNumberField;
        public TVNumberField QuantityTotalVNumberField;
        public TTntActionList ActionList1;
        public TTntAction NewAction;
        public TTntAction DeleteAction;
        public TTntAction DetailAction;
        public ContextMenuStrip TablePopupMenu;
        public ToolStripMenuItem New1;
        public ToolStripMenuItem Detail1;
        public ToolStripMenuItem Delete1;
        public TVTranslator ListTranslator;
        private SharedImageList1 sharedImageList11;
        private ToolStripMenuItem toolStripMenuItemSearch;
        private ToolStripSeparator toolStripSeparator1;
        public TVPageControl FilterPageControl;
        private TabPage tabPage1;
        private TVLabel tvLabel12;
        private TVLabel tvLabel11;
        private TVLabel tvLabel10;
        private TVLabel tvLabel9;
        private TVLabel tvLabel1;
        private TVLabel tvLabel2;
        private TVLabel tvLabel3;
        private TVLabel tvLabel4;
        public MAEditPanelCUOn ToCU2EditPanel;
        public MAEditPanelCCOn ToCC2EditPanel;
        public MAEditPanelCUOn ToCUEditPanel;
        public MAEditPanelCCOn ToCCEditPanel;
        private TVLabel tvLabel8;
        private TVLabel tvLabel7;
        private TVLabel tvLabel6;
        private TVLabel tvLabel5;
        public MAEditPanelCUOn FromCU2EditPanel;
        public MAEditPanelCCOn FromCC2EditPanel;
        public MAEditPanelCUOn FromCUEditPanel;
        public MAEditPanelCCOn FromCCEditPanel;
        public Button FilterButton;
        /// <summary>
        /// Receives every forwarded UI event; it is null until SetState runs, and each handler
        /// tests it before use.
        /// </summary>
        protected SumListState mState;
        private IContainer components;

		 public TVSumListFrame()
		{
			try
			{
				// If building the controls throws, the partly built control is disposed before the
				// exception is rethrown, so the components created so far are released.
				InitializeComponent();
			}
			catch
			{
				base.Dispose( true );
				throw;
			}
		}

        /// <summary>
        /// Replaces the target for all later events; passing null turns the handlers back into
        /// no-ops.
        /// </summary>
        public void SetState(SumListState state)
		{
			mState = state;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TVSumListFrame));
            this.Panel_Aligner = new TVPanel();
            this.Grid = new VStateGrid();
            this.COL_FROM_CC = new VarCom10.VDataGridEditColumn();
            this.COL_FROM_CU = new VarCom10.VDataGridEditColumn();
            this.COL_TO_CC = new VarCom10.VDataGridEditColumn();
            this.COL_TO_CU = new VarCom10.VDataGridEditColumn();
            this.COL_COST_TYPE = new VarCom10.VDataGridEditColumn();
            this.COL_MEASURE = new VarCom10.VDataGridEditColumn();
            this.COL_AMOUNT_TOTAL = new VarCom10.VDataGridEditColumn();
            this.COL_AMOUNT_FIX = new VarCom10.VDataGridEditColumn();
            this.COL_AMOUNT_VAR = new VarCom10.VDataGridEditColumn();
            this.COL_QUANTITY = new VarCom10.VDataGridEditColumn();
            this.COL_QUANTITY_ENTITY = new VarCom10.VDataGridEditColumn();
            this.COL_STATE = new VarCom10.VDataGridEditColumn();
            this.COL_NOTE = new VarCom10.VDataGridEditColumn();
            this.TablePopupMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuItemSearch = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.New1 = new ToolStripMenuItem();
            this.Detail1 = new ToolStripMenuItem();
            this.Delete1 = new ToolStripMenuItem();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
            this.VPanel1 = new TVPanel();
            this.VLabel12 = new TVLabel();
            this.VLabel13 = new TVLabel();
            this.VLabel14 = new TVLabel();
            this.VLabel15 = new TVLabel();
            this.VLabel16 = new TVLabel();
            this.VLabel17 = new TVLabel();
            this.VLabel20 = new TVLabel();
            this.VLabel21 = new TVLabel();
            this.VLabel22 = new TVLabel();
            this.VLabel23 = new TVLabel();
            this.VLabel24 = new TVLabel();
            this.VLabel25 = new TVLabel();
            this.FormulaVariantVEdit = new TVEdit();
            this.FormulaStepVEdit = new TVEdit();
            this.DescriptionVEdit = new TVEdit();
            this.ResultCostTypeVEdit = new TVEdit();
            this.ResultMeasureVEdit = new TVEdit();
            this.CostCentreDiffVEdit = new TVEdit();
            this.CostUnitDiffVEdit = new TVEdit();
            this.FormulaVMemo = new TVMemo();
            this.AmountTotalVNumberField = new TVNumberField();
            this.AmountFixVNumberField = new TVNumberField();
            this.AmountVarVNumberField = new TVNumberField();
            this.QuantityTotalVNumberField = new TVNumberField();
            this.FilterPageControl = new TVPageControl();
            this.tabPage1 = new TabPage();
            this.tvLabel12 = new TVLabel();
            this.tvLabel11 = new TVLabel();
            this.tvLabel10 = new TVLabel();
            this.tvLabel9 = new TVLabel();
            this.tvLabel1 = new TVLabel();
            this.tvLabel2 = new TVLabel();
            this.tvLabel3 = new TVLabel();
            this.tvLabel4 = new TVLabel();
            this.ToCU2EditPanel = new MAEditPanelCUOn();
            this.ToCC2EditPanel = new MAEditPanelCCOn();
            this.ToCUEditPanel = new MAEditPanelCUOn();
            this.ToCCEditPanel = new MAEditPanelCCOn();
            this.tvLabel8 = new TVLabel();
            this.tvLabel7 = new TVLabel();
            this.tvLabel6 = new TVLabel();
            this.tvLabel5 = new TVLabel();
            this.FromCU2EditPanel = new MAEditPanelCUOn();
            this.FromCC2EditPanel = new MAEditPanelCCOn();
            this.FromCUEditPanel = new MAEditPanelCUOn();
            this.FromCCEditPanel = new MAEditPanelCCOn();
            this.FilterButton = new Button();
            this.ActionList1 = new TTntActionList(this.components);
            this.NewAction = new TTntAction();
            this.DetailAction = new TTntAction();
            this.DeleteAction = new TTntAction();
            this.ListTranslator = new TVTranslator();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.VPanel1.SuspendLayout();
            this.FilterPageControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Caption = null;
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.VPanel1);
            this.Panel_Aligner.Controls.Add(this.FilterPageControl);
            this.Panel_Aligner.Dock = DockStyle.Fill;
            this.Panel_Aligner.Location = new Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new Size(1226, 484);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Grid.BackgroundColor = SystemColors.Control;
            this.Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            this.Grid.Columns.AddRange(new DataGridViewColumn[] {
            this.COL_FROM_CC,
            this.COL_FROM_CU,
            this.COL_TO_CC,
            this.COL_TO_CU,
            this.COL_COST_TYPE,
            this.COL_MEASURE,
            this.COL_AMOUNT_TOTAL,
            this.COL_AMOUNT_FIX,
            this.COL_AMOUNT_VAR,
            this.COL_QUANTITY,
            this.COL_QUANTITY_ENTITY,
            this.COL_STATE,
            this.COL_NOTE});
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = DockStyle.Fill;
            this.Grid.EditMode = DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = this.BaseImageListSmall;
            this.Grid.Location = new Point(0, 285);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = true;
            this.Grid.Size = new Size(1226, 199);
            this.Grid.Sortable = false;
            this.Grid.TabIndex = 0;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            this.Grid.OnCanEditCell += new OnCanEditCellEvent(this.GridCanEditCell);
            this.Grid.CellClick += new DataGridViewCellEventHandler(this.GridClickCell);
            // 
            // COL_FROM_CC
            // 
            this.COL_FROM_CC.HeaderText = "FROM_CC";
            this.COL_FROM_CC.Name = "COL_FROM_CC";
            this.COL_FROM_CC.ReadOnly = true;
            this.COL_FROM_CC.Width = 64;
            // 
            // COL_FROM_CU
            // 
            this.COL_FROM_CU.HeaderText = "FROM_CU";
            this.COL_FROM_CU.Name = "COL_FROM_CU";
            this.COL_FROM_CU.ReadOnly = true;
            this.COL_FROM_CU.Width = 64;
            // 
            // COL_TO_CC
            // 
            this.COL_TO_CC.HeaderText = "TO_CC";
            this.COL_TO_CC.Name = "COL_TO_CC";
            this.COL_TO_CC.ReadOnly = true;
            this.COL_TO_CC.Width = 79;
            // 
            // COL_TO_CU
            // 
            this.COL_TO_CU.HeaderText = "TO_CU";
            this.COL_TO_CU.Name = "COL_TO_CU";
            this.COL_TO_CU.ReadOnly = true;
            this.COL_TO_CU.Width = 98;
            // 
            // COL_COST_TYPE
            // 
            this.COL_COST_TYPE.HeaderText = "COST_TYPE";
            this.COL_COST_TYPE.Name = "COL_COST_TYPE";
            this.COL_COST_TYPE.ReadOnly = true;
            this.COL_COST_TYPE.Width = 117;
            // 
            // COL_MEASURE
            // 
            this.COL_MEASURE.HeaderText = "MEASURE";
            this.COL_MEASURE.Name = "COL_MEASURE";
            this.COL_MEASURE.ReadOnly = true;
            this.COL_MEASURE.Width = 64;
            // 
            // COL_AMOUNT_TOTAL
            // 
            this.COL_AMOUNT_TOTAL.HeaderText = "AMOUNT_TOTAL";
            this.COL_AMOUNT_TOTAL.Name = "COL_AMOUNT_TOTAL";
            this.COL_AMOUNT_TOTAL.ReadOnly = true;
            this.COL_AMOUNT_TOTAL.Width = 64;
            // 
            // COL_AMOUNT_FIX
            // 
            this.COL_AMOUNT_FIX.HeaderText = "AMOUNT_FIX";
            this.COL_AMOUNT_FIX.Name = "COL_AMOUNT_FIX";
            this.COL_AMOUNT_FIX.ReadOnly = true;
            this.COL_AMOUNT_FIX.Width = 64;
            // 
            // COL_AMOUNT_VAR
            // 
            this.COL_AMOUNT_VAR.HeaderText = "AMOUNT_VAR";
            this.COL_AMOUNT_VAR.Name = "COL_AMOUNT_VAR";
            this.COL_AMOUNT_VAR.ReadOnly = true;
            this.COL_AMOUNT_VAR.Width = 64;
            // 
            // COL_QUANTITY
            // 
            this.COL_QUANTITY.HeaderText = "QUANTITY";
            this.COL_QUANTITY.Name = "COL_QUANTITY";
            this.COL_QUANTITY.ReadOnly = true;
            this.COL_QUANTITY.Width = 64;
            // 
            // COL_QUANTITY_ENTITY
            // 
            this.COL_QUANTITY_ENTITY.HeaderText = "QUANTITY_ENTITY";
            this.COL_QUANTITY_ENTITY.Name = "COL_QUANTITY_ENTITY";
            this.COL_QUANTITY_ENTITY.ReadOnly = true;
            this.COL_QUANTITY_ENTITY.Width = 64;
            // 
            // COL_STATE
            // 
            this.COL_STATE.HeaderText = "STATE";
            this.COL_STATE.Name = "COL_STATE";
            this.COL_STATE.ReadOnly = true;
            this.COL_STATE.Width = 58;
            // 
            // COL_NOTE
            // 
            this.COL_NOTE.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.COL_NOTE.HeaderText = "NOTE";
            this.COL_NOTE.MinimumWidth = 100;
            this.COL_NOTE.Name = "COL_NOTE";
            this.COL_NOTE.ReadOnly = true;
            // 
            // TablePopupMenu
            // 
            this.TablePopupMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemSearch,
            this.toolStripSeparator1,
            this.New1,
            this.Detail1,
            this.Delete1});
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.ShowImageMargin = false;
            this.TablePopupMenu.Size = new Size(107, 98);
            // 
            // toolStripMenuItemSearch
            // 
            this.ActionList1.SetAction(this.toolStripMenuItemSearch, null);
            this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
            this.toolStripMenuItemSearch.ShortcutKeys = Keys.F5;
            this.toolStripMenuItemSearch.Size = new Size(106, 22);
            this.toolStripMenuItemSearch.Text = "suchen";
            this.toolStripMenuItemSearch.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.ActionList1.SetAction(this.toolStripSeparator1, null);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(103, 6);
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new Size(106, 22);
            this.New1.Text = "New";
            // 
            // Detail1
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new Size(106, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new Size(106, 22);
            this.Delete1.Text = "Delete";
            // 
            // VPanel1
            // 
            this.ActionList1.SetAction(this.VPanel1, null);
            this.VPanel1.Caption = null;
            this.VPanel1.Controls.Add(this.VLabel12);
            this.VPanel1.Controls.Add(this.VLabel13);
            this.VPanel1.Controls.Add(this.VLabel14);
            this.VPanel1.Controls.Add(this.VLabel15);
            this.VPanel1.Controls.Add(this.VLabel16);
            this.VPanel1.Controls.Add(this.VLabel17);
            this.VPanel1.Controls.Add(this.VLabel20);
            this.VPanel1.Controls.Add(this.VLabel21);
            this.VPanel1.Controls.Add(this.VLabel22);
            this.VPanel1.Controls.Add(this.VLabel23);
            this.VPanel1.Controls.Add(this.VLabel24);
            this.VPanel1.Controls.Add(this.VLabel25);
            this.VPanel1.Controls.Add(this.FormulaVariantVEdit);
            this.VPanel1.Controls.Add(this.FormulaStepVEdit);
            this.VPanel1.Controls.Add(this.DescriptionVEdit);
            this.VPanel1.Controls.Add(this.ResultCostTypeVEdit);
            this.VPanel1.Controls.Add(this.ResultMeasureVEdit);
            this.VPanel1.Controls.Add(this.CostCentreDiffVEdit);
            this.VPanel1.Controls.Add(this.CostUnitDiffVEdit);
            this.VPanel1.Controls.Add(this.FormulaVMemo);
            this.VPanel1.Controls.Add(this.AmountTotalVNumberField);
            this.VPanel1.Controls.Add(this.AmountFixVNumberField);
            this.VPanel1.Controls.Add(this.AmountVarVNumberField);
            this.VPanel1.Controls.Add(this.QuantityTotalVNumberField);
            this.VPanel1.Dock = DockStyle.Top;
            this.VPanel1.Location = new Point(0, 100);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new Size(1226, 185);
            this.VPanel1.TabIndex = 1;
            this.VPanel1.Text = null;
            // 
            // VLabel12
            // 
            this.VLabel12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel12.AutoTruncate = true;
            this.VLabel12.BackColor = Color.Transparent;
            this.VLabel12.CheckBox = null;
            this.VLabel12.FocusControl = null;
            this.VLabel12.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel12.Location = new Point(93, 16);
            this.VLabel12.Margin = new Padding(0);
            this.VLabel12.Name = "VLabel12";
            this.VLabel12.Size = new Size(79, 13);
            this.VLabel12.TabIndex = 1;
            this.VLabel12.Text = "FormulaVariant";
            this.VLabel12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel13
            // 
            this.VLabel13.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel13.AutoTruncate = true;
            this.VLabel13.BackColor = Color.Transparent;
            this.VLabel13.CheckBox = null;
            this.VLabel13.FocusControl = null;
            this.VLabel13.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel13.Location = new Point(366, 14);
            this.VLabel13.Margin = new Padding(0);
            this.VLabel13.Name = "VLabel13";
            this.VLabel13.Size = new Size(45, 13);
            this.VLabel13.TabIndex = 2;
            this.VLabel13.Text = "Formula";
            // 
            // VLabel14
            // 
            this.VLabel14.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel14.AutoTruncate = true;
            this.VLabel14.BackColor = Color.Transparent;
            this.VLabel14.CheckBox = null;
            this.VLabel14.FocusControl = null;
            this.VLabel14.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel14.Location = new Point(398, 128);
            this.VLabel14.Margin = new Padding(0);
            this.VLabel14.Name = "VLabel14";
            this.VLabel14.Size = new Size(31, 13);
            this.VLabel14.TabIndex = 3;
            this.VLabel14.Text = "Total";
            this.VLabel14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel15
            // 
            this.VLabel15.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel15.AutoTruncate = true;
            this.VLabel15.BackColor = Color.Transparent;
            this.VLabel15.CheckBox = null;
            this.VLabel15.FocusControl = null;
            this.VLabel15.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel15.Location = new Point(568, 128);
            this.VLabel15.Margin = new Padding(0);
            this.VLabel15.Name = "VLabel15";
            this.VLabel15.Size = new Size(21, 13);
            this.VLabel15.TabIndex = 4;
            this.VLabel15.Text = "Fix";
            this.VLabel15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel16
            // 
            this.VLabel16.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel16.AutoTruncate = true;
            this.VLabel16.BackColor = Color.Transparent;
            this.VLabel16.CheckBox = null;
            this.VLabel16.FocusControl = null;
            this.VLabel16.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel16.Location = new Point(709, 128);
            this.VLabel16.Margin = new Padding(0);
            this.VLabel16.Name = "VLabel16";
            this.VLabel16.Size = new Size(45, 13);
            this.VLabel16.TabIndex = 5;
            this.VLabel16.Text = "variabel";
            this.VLabel16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel17
            // 
            this.VLabel17.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel17.AutoTruncate = true;
            this.VLabel17.BackColor = Color.Transparent;
            this.VLabel17.CheckBox = null;
            this.VLabel17.FocusControl = null;
            this.VLabel17.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel17.Location = new Point(353, 150);
            this.VLabel17.Margin = new Padding(0);
            this.VLabel17.Name = "VLabel17";
            this.VLabel17.Size = new Size(76, 13);
            this.VLabel17.TabIndex = 6;
            this.VLabel17.Text = "Total Quantity";
            this.VLabel17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel20
            // 
            this.VLabel20.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel20.AutoTruncate = true;
            this.VLabel20.BackColor = Color.Transparent;
            this.VLabel20.CheckBox = null;
            this.VLabel20.FocusControl = null;
            this.VLabel20.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel20.Location = new Point(102, 37);
            this.VLabel20.Margin = new Padding(0);
            this.VLabel20.Name = "VLabel20";
            this.VLabel20.Size = new Size(70, 13);
            this.VLabel20.TabIndex = 7;
            this.VLabel20.Text = "Formula Step";
            this.VLabel20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel21
            // 
            this.VLabel21.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel21.AutoTruncate = true;
            this.VLabel21.BackColor = Color.Transparent;
            this.VLabel21.CheckBox = null;
            this.VLabel21.FocusControl = null;
            this.VLabel21.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel21.Location = new Point(112, 59);
            this.VLabel21.Margin = new Padding(0);
            this.VLabel21.Name = "VLabel21";
            this.VLabel21.Size = new Size(60, 13);
            this.VLabel21.TabIndex = 8;
            this.VLabel21.Text = "Description";
            this.VLabel21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel22
            // 
            this.VLabel22.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel22.AutoTruncate = true;
            this.VLabel22.BackColor = Color.Transparent;
            this.VLabel22.CheckBox = null;
            this.VLabel22.FocusControl = null;
            this.VLabel22.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel22.Location = new Point(83, 82);
            this.VLabel22.Margin = new Padding(0);
            this.VLabel22.Name = "VLabel22";
            this.VLabel22.Size = new Size(89, 13);
            this.VLabel22.TabIndex = 9;
            this.VLabel22.Text = "Result Cost Type";
            this.VLabel22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel23
            // 
            this.VLabel23.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel23.AutoTruncate = true;
            this.VLabel23.BackColor = Color.Transparent;
            this.VLabel23.CheckBox = null;
            this.VLabel23.FocusControl = null;
            this.VLabel23.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel23.Location = new Point(91, 104);
            this.VLabel23.Margin = new Padding(0);
            this.VLabel23.Name = "VLabel23";
            this.VLabel23.Size = new Size(81, 13);
            this.VLabel23.TabIndex = 10;
            this.VLabel23.Text = "Result Measure";
            this.VLabel23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel24
            // 
            this.VLabel24.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel24.AutoTruncate = true;
            this.VLabel24.BackColor = Color.Transparent;
            this.VLabel24.CheckBox = null;
            this.VLabel24.FocusControl = null;
            this.VLabel24.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel24.Location = new Point(61, 126);
            this.VLabel24.Margin = new Padding(0);
            this.VLabel24.Name = "VLabel24";
            this.VLabel24.Size = new Size(111, 13);
            this.VLabel24.TabIndex = 11;
            this.VLabel24.Text = "Different Cost Centre";
            this.VLabel24.TextAlign = ContentAlignment.MiddleRight;
            // 
            // VLabel25
            // 
            this.VLabel25.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.VLabel25.AutoTruncate = true;
            this.VLabel25.BackColor = Color.Transparent;
            this.VLabel25.CheckBox = null;
            this.VLabel25.FocusControl = null;
            this.VLabel25.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.VLabel25.Location = new Point(75, 148);
            this.VLabel25.Margin = new Padding(0);
            this.VLabel25.Name = "VLabel25";
            this.VLabel25.Size = new Size(97, 13);
            this.VLabel25.TabIndex = 12;
            this.VLabel25.Text = "Different Cost Unit";
            this.VLabel25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FormulaVariantVEdit
            // 
            this.FormulaVariantVEdit.Location = new Point(180, 10);
            this.FormulaVariantVEdit.Name = "FormulaVariantVEdit";
            this.FormulaVariantVEdit.ReadOnly = true;
            this.FormulaVariantVEdit.Required = false;
            this.FormulaVariantVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.FormulaVariantVEdit.Size = new Size(160, 21);
            this.FormulaVariantVEdit.TabIndex = 0;
            // 
            // FormulaStepVEdit
            // 
            this.FormulaStepVEdit.Location = new Point(180, 33);
            this.FormulaStepVEdit.Name = "FormulaStepVEdit";
            this.FormulaStepVEdit.ReadOnly = true;
            this.FormulaStepVEdit.Required = false;
            this.FormulaStepVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.FormulaStepVEdit.Size = new Size(160, 21);
            this.FormulaStepVEdit.TabIndex = 1;
            // 
            // DescriptionVEdit
            // 
            this.DescriptionVEdit.Location = new Point(180, 56);
            this.DescriptionVEdit.Name = "DescriptionVEdit";
            this.DescriptionVEdit.ReadOnly = true;
            this.DescriptionVEdit.Required = false;
            this.DescriptionVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.DescriptionVEdit.Size = new Size(160, 21);
            this.DescriptionVEdit.TabIndex = 2;
            // 
            // ResultCostTypeVEdit
            // 
            this.ResultCostTypeVEdit.Location = new Point(180, 78);
            this.ResultCostTypeVEdit.Name = "ResultCostTypeVEdit";
            this.ResultCostTypeVEdit.ReadOnly = true;
            this.ResultCostTypeVEdit.Required = false;
            this.ResultCostTypeVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.ResultCostTypeVEdit.Size = new Size(160, 21);
            this.ResultCostTypeVEdit.TabIndex = 3;
            // 
            // ResultMeasureVEdit
            // 
            this.ResultMeasureVEdit.Location = new Point(180, 100);
            this.ResultMeasureVEdit.Name = "ResultMeasureVEdit";
            this.ResultMeasureVEdit.ReadOnly = true;
            this.ResultMeasureVEdit.Required = false;
            this.ResultMeasureVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.ResultMeasureVEdit.Size = new Size(160, 21);
            this.ResultMeasureVEdit.TabIndex = 4;
            // 
            // CostCentreDiffVEdit
            // 
            this.CostCentreDiffVEdit.Location = new Point(180, 123);
            this.CostCentreDiffVEdit.Name = "CostCentreDiffVEdit";
            this.CostCentreDiffVEdit.ReadOnly = true;
            this.CostCentreDiffVEdit.Required = false;
            this.CostCentreDiffVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.CostCentreDiffVEdit.Size = new Size(160, 21);
            this.CostCentreDiffVEdit.TabIndex = 5;
            // 
            // CostUnitDiffVEdit
            // 
            this.CostUnitDiffVEdit.Location = new Point(180, 146);
            this.CostUnitDiffVEdit.Name = "CostUnitDiffVEdit";
            this.CostUnitDiffVEdit.ReadOnly = true;
            this.CostUnitDiffVEdit.Required = false;
            this.CostUnitDiffVEdit.RequiredColor = SystemColors.ActiveCaption;
            this.CostUnitDiffVEdit.Size = new Size(160, 21);
            this.CostUnitDiffVEdit.TabIndex = 6;
            // 
            // FormulaVMemo
            // 
            this.FormulaVMemo.Location = new Point(366, 32);
            this.FormulaVMemo.MaxLines = -1;
            this.FormulaVMemo.Multiline = true;
            this.FormulaVMemo.Name = "FormulaVMemo";
            this.FormulaVMemo.ReadOnly = true;
            this.FormulaVMemo.Required = false;
            this.FormulaVMemo.RequiredColor = SystemColors.ActiveCaption;
            this.FormulaVMemo.Size = new Size(493, 87);
            this.FormulaVMemo.TabIndex = 7;
            this.FormulaVMemo.WordWrap = false;
            // 
            // AmountTotalVNumberField
            // 
            this.AmountTotalVNumberField.DecimalPlaces = 2;
            this.AmountTotalVNumberField.EmptyValueAllowed = false;
            this.AmountTotalVNumberField.IntegerOnly = false;
            this.AmountTotalVNumberField.Location = new Point(437, 126);
            this.AmountTotalVNumberField.MinDigits = 0;
            this.AmountTotalVNumberField.Name = "AmountTotalVNumberField";
            this.AmountTotalVNumberField.PositiveValuesOnly = true;
            this.AmountTotalVNumberField.ReadOnly = true;
            this.AmountTotalVNumberField.Required = false;
            this.AmountTotalVNumberField.RequiredColor = SystemColors.ActiveCaption;
            this.AmountTotalVNumberField.ShowThousandSeparator = true;
            this.AmountTotalVNumberField.ShowZero = false;
            this.AmountTotalVNumberField.Size = new Size(100, 21);
            this.AmountTotalVNumberField.TabIndex = 8;
            this.AmountTotalVNumberField.TextAlign = HorizontalAlignment.Right;
            // 
            // AmountFixVNumberField
            // 
            this.AmountFixVNumberField.DecimalPlaces = 2;
            this.AmountFixVNumberField.EmptyValueAllowed = false;
            this.AmountFixVNumberField.IntegerOnly = false;
            this.AmountFixVNumberField.Location = new Point(597, 126);
            this.AmountFixVNumberField.MinDigits = 0;
            this.AmountFixVNumberField.Name = "AmountFixVNumberField";
            this.AmountFixVNumberField.PositiveValuesOnly = true;
            this.AmountFixVNumberField.ReadOnly = true;
            this.AmountFixVNumberField.Required = false;
            this.AmountFixVNumberField.RequiredColor = SystemColors.ActiveCaption;
            this.AmountFixVNumberField.ShowThousandSeparator = true;
            this.AmountFixVNumberField.ShowZero = false;
            this.AmountFixVNumberField.Size = new Size(100, 21);
            this.AmountFixVNumberField.TabIndex = 9;
            this.AmountFixVNumberField.TextAlign = HorizontalAlignment.Right;
            // 
            // AmountVarVNumberField
            // 
            this.AmountVarVNumberField.DecimalPlaces = 2;
            this.AmountVarVNumberField.EmptyValueAllowed = false;
            this.AmountVarVNumberField.IntegerOnly = false;
            this.AmountVarVNumberField.Location = new Point(761, 126);
            this.AmountVarVNumberField.MinDigits = 0;
            this.AmountVarVNumberField.Name = "AmountVarVNumberField";
            this.AmountVarVNumberField.PositiveValuesOnly = true;
            this.AmountVarVNumberField.ReadOnly = true;
            this.AmountVarVNumberField.Required = false;
            this.AmountVarVNumberField.RequiredColor = SystemColors.ActiveCaption;
            this.AmountVarVNumberField.ShowThousandSeparator = true;
            this.AmountVarVNumberField.ShowZero = false;
            this.AmountVarVNumberField.Size = new Size(100, 21);
            this.AmountVarVNumberField.TabIndex = 10;
            this.AmountVarVNumberField.TextAlign = HorizontalAlignment.Right;
            // 
            // QuantityTotalVNumberField
            // 
            this.QuantityTotalVNumberField.DecimalPlaces = 2;
            this.QuantityTotalVNumberField.EmptyValueAllowed = false;
            this.QuantityTotalVNumberField.IntegerOnly = false;
            this.QuantityTotalVNumberField.Location = new Point(437, 148);
            this.QuantityTotalVNumberField.MinDigits = 0;
            this.QuantityTotalVNumberField.Name = "QuantityTotalVNumberField";
            this.QuantityTotalVNumberField.PositiveValuesOnly = true;
            this.QuantityTotalVNumberField.ReadOnly = true;
            this.QuantityTotalVNumberField.Required = false;
            this.QuantityTotalVNumberField.RequiredColor = SystemColors.ActiveCaption;
            this.QuantityTotalVNumberField.ShowThousandSeparator = true;
            this.QuantityTotalVNumberField.ShowZero = false;
            this.QuantityTotalVNumberField.Size = new Size(100, 21);
            this.QuantityTotalVNumberField.TabIndex = 11;
            this.QuantityTotalVNumberField.TextAlign = HorizontalAlignment.Right;
            // 
            // FilterPageControl
            // 
            this.FilterPageControl.ActivePage = this.tabPage1;
            this.FilterPageControl.ActivePageIndex = 0;
            this.FilterPageControl.Controls.Add(this.tabPage1);
            this.FilterPageControl.Dock = DockStyle.Top;
            this.FilterPageControl.ImageList = this.BaseImageListSmall;
            this.FilterPageControl.Location = new Point(0, 0);
            this.FilterPageControl.Name = "FilterPageControl";
            this.FilterPageControl.SelectedIndex = 0;
            this.FilterPageControl.Size = new Size(1226, 100);
            this.FilterPageControl.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.ActionList1.SetAction(this.tabPage1, null);
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.ContextMenuStrip = this.TablePopupMenu;
            this.tabPage1.Controls.Add(this.tvLabel12);
            this.tabPage1.Controls.Add(this.tvLabel11);
            this.tabPage1.Controls.Add(this.tvLabel10);
            this.tabPage1.Controls.Add(this.tvLabel9);
            this.tabPage1.Controls.Add(this.tvLabel1);
            this.tabPage1.Controls.Add(this.tvLabel2);
            this.tabPage1.Controls.Add(this.tvLabel3);
            this.tabPage1.Controls.Add(this.tvLabel4);
            this.tabPage1.Controls.Add(this.ToCU2EditPanel);
            this.tabPage1.Controls.Add(this.ToCC2EditPanel);
            this.tabPage1.Controls.Add(this.ToCUEditPanel);
            this.tabPage1.Controls.Add(this.ToCCEditPanel);
            this.tabPage1.Controls.Add(this.tvLabel8);
            this.tabPage1.Controls.Add(this.tvLabel7);
            this.tabPage1.Controls.Add(this.tvLabel6);
            this.tabPage1.Controls.Add(this.tvLabel5);
            this.tabPage1.Controls.Add(this.FromCU2EditPanel);
            this.tabPage1.Controls.Add(this.FromCC2EditPanel);
            this.tabPage1.Controls.Add(this.FromCUEditPanel);
            this.tabPage1.Controls.Add(this.FromCCEditPanel);
            this.tabPage1.Controls.Add(this.FilterButton);
            this.tabPage1.ImageIndex = 13;
            this.tabPage1.Location = new Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(1218, 73);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // tvLabel12
            // 
            this.tvLabel12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel12.AutoTruncate = false;
            this.tvLabel12.BackColor = Color.Transparent;
            this.tvLabel12.CheckBox = null;
            this.tvLabel12.FocusControl = null;
            this.tvLabel12.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel12.Location = new Point(714, 4);
            this.tvLabel12.Margin = new Padding(0);
            this.tvLabel12.Name = "tvLabel12";
            this.tvLabel12.Size = new Size(20, 13);
            this.tvLabel12.TabIndex = 20;
            this.tvLabel12.Text = "bis";
            this.tvLabel12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tvLabel11
            // 
            this.tvLabel11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel11.AutoTruncate = false;
            this.tvLabel11.BackColor = Color.Transparent;
            this.tvLabel11.CheckBox = null;
            this.tvLabel11.FocusControl = null;
            this.tvLabel11.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel11.Location = new Point(298, 4);
            this.tvLabel11.Margin = new Padding(0);
            this.tvLabel11.Name = "tvLabel11";
            this.tvLabel11.Size = new Size(20, 13);
            this.tvLabel11.TabIndex = 19;
            this.tvLabel11.Text = "bis";
            this.tvLabel11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tvLabel10
            // 
            this.tvLabel10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel10.AutoTruncate = false;
            this.tvLabel10.BackColor = Color.Transparent;
            this.tvLabel10.CheckBox = null;
            this.tvLabel10.FocusControl = null;
            this.tvLabel10.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel10.Location = new Point(495, 4);
            this.tvLabel10.Margin = new Padding(0);
            this.tvLabel10.Name = "tvLabel10";
            this.tvLabel10.Size = new Size(25, 13);
            this.tvLabel10.TabIndex = 18;
            this.tvLabel10.Text = "von";
            this.tvLabel10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tvLabel9
            // 
            this.tvLabel9.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel9.AutoTruncate = false;
            this.tvLabel9.BackColor = Color.Transparent;
            this.tvLabel9.CheckBox = null;
            this.tvLabel9.FocusControl = null;
            this.tvLabel9.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel9.Location = new Point(79, 4);
            this.tvLabel9.Margin = new Padding(0);
            this.tvLabel9.Name = "tvLabel9";
            this.tvLabel9.Size = new Size(25, 13);
            this.tvLabel9.TabIndex = 17;
            this.tvLabel9.Text = "von";
            this.tvLabel9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tvLabel1
            // 
            this.tvLabel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel1.AutoTruncate = false;
            this.tvLabel1.BackColor = Color.Transparent;
            this.tvLabel1.CheckBox = null;
            this.tvLabel1.FocusControl = null;
            this.tvLabel1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel1.Location = new Point(673, 45);
            this.tvLabel1.Margin = new Padding(0);
            this.tvLabel1.Name = "tvLabel1";
            this.tvLabel1.Size = new Size(42, 13);
            this.tvLabel1.TabIndex = 16;
            this.tvLabel1.Text = "An KTR";
            this.tvLabel1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tvLabel2
            // 
            this.tvLabel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel2.AutoTruncate = false;
            this.tvLabel2.BackColor = Color.Transparent;
            this.tvLabel2.CheckBox = null;
            this.tvLabel2.FocusControl = null;
            this.tvLabel2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel2.Location = new Point(673, 20);
            this.tvLabel2.Margin = new Padding(0);
            this.tvLabel2.Name = "tvLabel2";
            this.tvLabel2.Size = new Size(41, 13);
            this.tvLabel2.TabIndex = 15;
            this.tvLabel2.Text = "An KST";
            this.tvLabel2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tvLabel3
            // 
            this.tvLabel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel3.AutoTruncate = false;
            this.tvLabel3.BackColor = Color.Transparent;
            this.tvLabel3.CheckBox = null;
            this.tvLabel3.FocusControl = null;
            this.tvLabel3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel3.Location = new Point(454, 45);
            this.tvLabel3.Margin = new Padding(0);
            this.tvLabel3.Name = "tvLabel3";
            this.tvLabel3.Size = new Size(42, 13);
            this.tvLabel3.TabIndex = 14;
            this.tvLabel3.Text = "An KTR";
            this.tvLabel3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tvLabel4
            // 
            this.tvLabel4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel4.AutoTruncate = false;
            this.tvLabel4.BackColor = Color.Transparent;
            this.tvLabel4.CheckBox = null;
            this.tvLabel4.FocusControl = null;
            this.tvLabel4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel4.Location = new Point(454, 20);
            this.tvLabel4.Margin = new Padding(0);
            this.tvLabel4.Name = "tvLabel4";
            this.tvLabel4.Size = new Size(41, 13);
            this.tvLabel4.TabIndex = 13;
            this.tvLabel4.Text = "An KST";
            this.tvLabel4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ToCU2EditPanel
            // 
            this.ToCU2EditPanel.Bitmap = null;
            this.ToCU2EditPanel.Company = null;
            this.ToCU2EditPanel.CostUnit = null;
            this.ToCU2EditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToCU2EditPanel.Location = new Point(717, 46);
            this.ToCU2EditPanel.MaxLength = 32767;
            this.ToCU2EditPanel.Name = "ToCU2EditPanel";
            this.ToCU2EditPanel.Required = false;
            this.ToCU2EditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.ToCU2EditPanel.Size = new Size(112, 20);
            this.ToCU2EditPanel.TabIndex = 12;
            this.ToCU2EditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // ToCC2EditPanel
            // 
            this.ToCC2EditPanel.Bitmap = null;
            this.ToCC2EditPanel.Company = null;
            this.ToCC2EditPanel.CostCentre = null;
            this.ToCC2EditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToCC2EditPanel.Location = new Point(717, 20);
            this.ToCC2EditPanel.MaxLength = 32767;
            this.ToCC2EditPanel.Name = "ToCC2EditPanel";
            this.ToCC2EditPanel.Required = false;
            this.ToCC2EditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.ToCC2EditPanel.Size = new Size(112, 20);
            this.ToCC2EditPanel.TabIndex = 11;
            this.ToCC2EditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // ToCUEditPanel
            // 
            this.ToCUEditPanel.Bitmap = null;
            this.ToCUEditPanel.Company = null;
            this.ToCUEditPanel.CostUnit = null;
            this.ToCUEditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToCUEditPanel.Location = new Point(498, 46);
            this.ToCUEditPanel.MaxLength = 32767;
            this.ToCUEditPanel.Name = "ToCUEditPanel";
            this.ToCUEditPanel.Required = false;
            this.ToCUEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.ToCUEditPanel.Size = new Size(112, 20);
            this.ToCUEditPanel.TabIndex = 10;
            this.ToCUEditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // ToCCEditPanel
            // 
            this.ToCCEditPanel.Bitmap = null;
            this.ToCCEditPanel.Company = null;
            this.ToCCEditPanel.CostCentre = null;
            this.ToCCEditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToCCEditPanel.Location = new Point(498, 20);
            this.ToCCEditPanel.MaxLength = 32767;
            this.ToCCEditPanel.Name = "ToCCEditPanel";
            this.ToCCEditPanel.Required = false;
            this.ToCCEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.ToCCEditPanel.Size = new Size(112, 20);
            this.ToCCEditPanel.TabIndex = 9;
            this.ToCCEditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // tvLabel8
            // 
            this.tvLabel8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel8.AutoTruncate = false;
            this.tvLabel8.BackColor = Color.Transparent;
            this.tvLabel8.CheckBox = null;
            this.tvLabel8.FocusControl = null;
            this.tvLabel8.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel8.Location = new Point(251, 45);
            this.tvLabel8.Margin = new Padding(0);
            this.tvLabel8.Name = "tvLabel8";
            this.tvLabel8.Size = new Size(47, 13);
            this.tvLabel8.TabIndex = 8;
            this.tvLabel8.Text = "Von KTR";
            this.tvLabel8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tvLabel7
            // 
            this.tvLabel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel7.AutoTruncate = false;
            this.tvLabel7.BackColor = Color.Transparent;
            this.tvLabel7.CheckBox = null;
            this.tvLabel7.FocusControl = null;
            this.tvLabel7.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel7.Location = new Point(252, 20);
            this.tvLabel7.Margin = new Padding(0);
            this.tvLabel7.Name = "tvLabel7";
            this.tvLabel7.Size = new Size(46, 13);
            this.tvLabel7.TabIndex = 7;
            this.tvLabel7.Text = "Von KST";
            this.tvLabel7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tvLabel6
            // 
            this.tvLabel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel6.AutoTruncate = false;
            this.tvLabel6.BackColor = Color.Transparent;
            this.tvLabel6.CheckBox = null;
            this.tvLabel6.FocusControl = null;
            this.tvLabel6.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel6.Location = new Point(32, 45);
            this.tvLabel6.Margin = new Padding(0);
            this.tvLabel6.Name = "tvLabel6";
            this.tvLabel6.Size = new Size(47, 13);
            this.tvLabel6.TabIndex = 6;
            this.tvLabel6.Text = "Von KTR";
            this.tvLabel6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tvLabel5
            // 
            this.tvLabel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel5.AutoTruncate = false;
            this.tvLabel5.BackColor = Color.Transparent;
            this.tvLabel5.CheckBox = null;
            this.tvLabel5.FocusControl = null;
            this.tvLabel5.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel5.Location = new Point(33, 20);
            this.tvLabel5.Margin = new Padding(0);
            this.tvLabel5.Name = "tvLabel5";
            this.tvLabel5.Size = new Size(46, 13);
            this.tvLabel5.TabIndex = 5;
            this.tvLabel5.Text = "Von KST";
            this.tvLabel5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // FromCU2EditPanel
            // 
            this.FromCU2EditPanel.Bitmap = null;
            this.FromCU2EditPanel.Company = null;
            this.FromCU2EditPanel.CostUnit = null;
            this.FromCU2EditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FromCU2EditPanel.Location = new Point(301, 46);
            this.FromCU2EditPanel.MaxLength = 32767;
            this.FromCU2EditPanel.Name = "FromCU2EditPanel";
            this.FromCU2EditPanel.Required = false;
            this.FromCU2EditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.FromCU2EditPanel.Size = new Size(112, 20);
            this.FromCU2EditPanel.TabIndex = 4;
            this.FromCU2EditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // FromCC2EditPanel
            // 
            this.FromCC2EditPanel.Bitmap = null;
            this.FromCC2EditPanel.Company = null;
            this.FromCC2EditPanel.CostCentre = null;
            this.FromCC2EditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FromCC2EditPanel.Location = new Point(301, 20);
            this.FromCC2EditPanel.MaxLength = 32767;
            this.FromCC2EditPanel.Name = "FromCC2EditPanel";
            this.FromCC2EditPanel.Required = false;
            this.FromCC2EditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.FromCC2EditPanel.Size = new Size(112, 20);
            this.FromCC2EditPanel.TabIndex = 3;
            this.FromCC2EditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // FromCUEditPanel
            // 
            this.FromCUEditPanel.Bitmap = null;
            this.FromCUEditPanel.Company = null;
            this.FromCUEditPanel.CostUnit = null;
            this.FromCUEditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FromCUEditPanel.Location = new Point(82, 46);
            this.FromCUEditPanel.MaxLength = 32767;
            this.FromCUEditPanel.Name = "FromCUEditPanel";
            this.FromCUEditPanel.Required = false;
            this.FromCUEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.FromCUEditPanel.Size = new Size(112, 20);
            this.FromCUEditPanel.TabIndex = 2;
            this.FromCUEditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // FromCCEditPanel
            // 
            this.FromCCEditPanel.Bitmap = null;
            this.FromCCEditPanel.Company = null;
            this.FromCCEditPanel.CostCentre = null;
            this.FromCCEditPanel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FromCCEditPanel.Location = new Point(82, 20);
            this.FromCCEditPanel.MaxLength = 32767;
            this.FromCCEditPanel.Name = "FromCCEditPanel";
            this.FromCCEditPanel.Required = false;
            this.FromCCEditPanel.RequiredColor = SystemColors.ActiveCaption;
            this.FromCCEditPanel.Size = new Size(112, 20);
            this.FromCCEditPanel.TabIndex = 1;
            this.FromCCEditPanel.OnPanelExit += SearchEditPanel_OnPanelExit;
            // 
            // FilterButton
            // 
            this.ActionList1.SetAction(this.FilterButton, null);
            this.FilterButton.Location = new Point(850, 45);
            this.FilterButton.Name = "FilterButton";
            this.FilterButton.Size = new Size(67, 23);
            this.FilterButton.TabIndex = 0;
            this.FilterButton.Text = "ausführen";
            this.FilterButton.UseVisualStyleBackColor = true;
            this.FilterButton.Click += new System.EventHandler(this.FilterButton_Click);
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = ImageLayout.Center;
            this.ActionList1.Location = new Point(102, 34);
            this.ActionList1.MaximumSize = new Size(26, 26);
            this.ActionList1.MinimumSize = new Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new Size(26, 26);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
            // 
            // NewAction
            // 
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ImageIndex = 7;
            this.NewAction.ShortcutKeys = Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += new EventHandler(this.NewActionExecute);
            // 
            // DetailAction
            // 
            this.DetailAction.Category = "";
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.ImageIndex = 32;
            this.DetailAction.ShortcutKeys = Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = "";
            this.DetailAction.Execute += new EventHandler(this.DetailActionExecute);
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ImageIndex = 10;
            this.DeleteAction.ShortcutKeys = Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new EventHandler(this.DeleteActionExecute);
            // 
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ((Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = ImageLayout.Center;
            this.ListTranslator.BorderStyle = BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new Point(34, 28);
            this.ListTranslator.MaximumSize = new Size(26, 26);
            this.ListTranslator.MinimumSize = new Size(26, 26);
            this.ListTranslator.Module = "Sum";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            // 
            // TVSumListFrame
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ListTranslator);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVSumListFrame";
            this.Size = new Size(1226, 484);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.VPanel1.ResumeLayout(false);
            this.VPanel1.PerformLayout();
            this.FilterPageControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Detail, Delete and New do not call the state directly. Each casts mState to VState and
        /// calls its controller: Detail moves to the next page, Delete deletes, and New creates.
        /// </summary>
        private void DetailActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            { ((VState)mState).GetController().NextPage(); }
        }

        private void DeleteActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            { ((VState)mState).GetController().Delete(); }
        }

        private void NewActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            { ((VState)mState).GetController().Create(); }
        }


        /// <summary>
        /// Fires on any cell click, header cells included, and passes no row or column; the state
        /// has to read the current selection itself.
        /// </summary>
        private void GridClickCell(object sender, DataGridViewCellEventArgs e)
        {
            if (mState != null)
            { mState.Click(); }
        }

        /// <summary>
        /// Rejects every cell, so the grid stays read-only even though it is set to edit on enter.
        /// </summary>
        private void GridCanEditCell(object sender, int ACol, int ARow, ref bool CanEdit)
        {
            CanEdit = false;
        }


        /// <summary>
        /// Shared by the filter button and the F5 search item in the popup menu, so both start the
        /// same filter run.
        /// </summary>
        private void FilterButton_Click(object sender, System.EventArgs e)
        {
            if (mState != null)
            { mState.FilterClick(); }
        }


        /// <summary>
        /// Handles the exit event of all eight from/to range panels. A panel that reports a changed
        /// value asks the state to mark the filter button, so the user can see the filter needs to
        /// be run again; leaving a panel unchanged does nothing.
        /// </summary>
        private void SearchEditPanel_OnPanelExit(object param0)
        {
            TVEditPanel localVObject = null;
            if (mState != null)
            {
                localVObject = param0 as TVEditPanel;
                if (localVObject.IsChanged())
                {
                    mState.FilterButtonGreen();
                }
            }
        }


        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // On a true (disposing) call, the components container is disposed first. The finally
            // block makes sure the base class is still disposed if that throws. On false, only the
            // base class runs.
            bool tempA_1 = A_0;
            if (tempA_1)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(tempA_1);
                }
            }
            else
            {
                base.Dispose(tempA_1);
            }
        }


        private void DisposeComponents()
        {
            // components is created only by InitializeComponent, so it can still be null here; the
            // check avoids a null dereference in that case.
            if (components != null)
            {
                components.Dispose();
            }
        }

	}
}
