/*
 * A Windows Forms list screen for quantity measures: a docked tab strip with search criteria and
 * an analysis filter sits above a multi-select grid that has a tick column, a context menu and a
 * set of actions. InitializeComponent builds and wires everything during construction. The only
 * shared state is mState, which stays null until SetState is called. Each handler except the edit
 * check reads mState and forwards the user's action to it, to its controller or to its grid
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burkovsky.Controls;
using System.Reflection;
using VarCom10;
using VFrameworkComponents;
using ForwardSoftware.Windows.Forms;

namespace VCostingQuantity {
    /// <summary>
    /// This is the list frame for quantity measures. It holds only layout and event wiring, and
    /// passes each user action on to the attached CostingQuantityListState.
    /// </summary>
    public class TVCostingQuantityListFrame : ImageListUserControl {
        public TVPanel Panel_Aligner;
        public VStateGrid Grid;
        /// <summary>
        /// PageControl1 is 137 pixels tall, which is why the grid starts at y = 137; the grid is
        /// added to Panel_Aligner before it, so the top-docked tabs take their space first and the
        /// grid fills what is left.
        /// </summary>
        public TVPageControl PageControl1;
        public TabPage TabSheet1;
        public TVPanel VPanel1;
        public TVLabel VLabel1;
        public TVLabel VLabel2;
        public TVLabel VLabel3;
        public TVLabel VLabel4;
        public TVLabel MengeInAuswertungenVLabel;
        public TVEdit VEdit1;
        public TVComboBox VComboBox1;
        public TVComboBox QUComboBox;
        public TVCheckBox VCheckBoxStatus;
        public TVCheckBox ValuesCheckBox;
        public TabPage AnalysisCodesTntTabSheet;
        public TAnalysisFilterPanel AnalysisFilterPanel1;
        /// <summary>
        /// NewAction, DetailAction and DeleteAction are in ActionList1's Actions and bound to New1,
        /// Detail1 and Delete1. CalcAll1 and Copy1 are also bound through ActionList1, although
        /// ActionCalcAll and ActionCopy are not added to that list.
        /// </summary>
        public TTntActionList ActionList1;
        public TTntAction NewAction;
        public TTntAction DeleteAction;
        public TTntAction DetailAction;
        public ContextMenuStrip TablePopupMenu;
        public ToolStripMenuItem New1;
        public ToolStripMenuItem Detail1;
        public ToolStripMenuItem Delete1;
        public ToolStripMenuItem SelectAll1;
        public ToolStripMenuItem DeselectAll1;
        public ToolStripMenuItem Reverse1;
        public TVTranslator ListTranslator;
        public TTntActionList ActionList2;
        public TTntAction ActionCalcAll;
        public TTntAction ActionCopy;
        /// <summary>
        /// Column indices come from the order of the AddRange array, so this column is index 0;
        /// moving it changes which column Grid_OnCanEditCell lets the user edit.
        /// </summary>
        private VDataGridEditColumn Grid_choice_col;
        private VDataGridEditColumn Grid_code_col;
        private VDataGridEditColumn Grid_desc_col;
        private VDataGridEditColumn Grid_type_col;
        private VDataGridEditColumn Grid_quantityunit_col;
        private VDataGridEditColumn Grid_decimalplaces_col;
        private VDataGridEditColumn Grid_validfrom_col;
        /// <summary>
        /// Valid To is created hidden.
        /// </summary>
        private VDataGridEditColumn COL_VALIDTO;
        private VDataGridEditColumn ColumnACT;
        private VDataGridEditColumn ColumnPlan;
        /// <summary>
        /// The value columns come in fours, one each for actual, plan, target and default, repeated
        /// for the current year, the prior year and two years back.
        /// </summary>
        private VDataGridEditColumn Column_TARGET;
        private VDataGridEditColumn Column_Default;
        private VDataGridEditColumn ColumnActPre;
        private VDataGridEditColumn ColumnPlanPre;
        private VDataGridEditColumn Column_target_prev;
        private VDataGridEditColumn Column_default_prev;
        private VDataGridEditColumn ColumnActPrePre;
        private VDataGridEditColumn ColumnPlanPrePre;
        private VDataGridEditColumn Column_target_pre_pre;
        private VDataGridEditColumn Column_default_pre_pre;
        private VDataGridEditColumn Grid_status_col;
        private VDataGridEditColumn StatusCU;
        private VDataGridEditColumn Column_mess;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// This is the last entry of the context menu, shown as "Correction", and its click calls
        /// DoCorrection.
        /// </summary>
        public ToolStripMenuItem toolStripMenuItem1;
        public ToolStripMenuItem CalcAll1;
        public ToolStripMenuItem Copy1;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// It is null from construction until SetState runs, and SetState can set it back to null.
        /// </summary>
        public CostingQuantityListState mState;
        public SharedImageList1 sharedImageList1;
        /// <summary>
        /// This image list is shared by the grid, the tab icons (image 13) and ActionList2, whose
        /// images the calc and copy actions index at 37 and 140.
        /// </summary>
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        IContainer components;

        public TVCostingQuantityListFrame() {
            // If InitializeComponent throws, the partly built control is disposed at once, so the
            // components and handles made so far are not left waiting for the finalizer.
            bool ok = false;
            try {
                this.InitializeComponent();
                ok = true;
            } finally {
                if (!ok) base.Dispose(true);
            }
        }

        /// <summary>
        /// This attaches the state object that carries out every action of the frame; it may be
        /// replaced later, and the handlers always use the current one.
        /// </summary>
        public void SetState(CostingQuantityListState state) {
            // There is no null check, so passing null detaches the state and turns every
            // forwarding handler into a no-op.
            this.mState = state;
        }

        void DisposeComponents() {
            if (components != null) components.Dispose();
        }

        /// <summary>
        /// Each SuspendLayout and BeginInit at the top is paired with a ResumeLayout or EndInit at
        /// the end. This way the grid, the action lists and the translator apply their settings
        /// once, after all properties are set.
        /// </summary>
        void InitializeComponent() {
            DataGridViewColumn[] loc1 = null;
            ToolStripItem[] loc2 = null;
            ComponentResourceManager resources = null;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            resources = new ComponentResourceManager(typeof(TVCostingQuantityListFrame));
            this.components = new System.ComponentModel.Container();
            this.Panel_Aligner = new TVPanel();
            this.Grid = new VStateGrid();
            this.Grid_choice_col = new VDataGridEditColumn();
            this.Grid_code_col = new VDataGridEditColumn();
            this.Grid_desc_col = new VDataGridEditColumn();
            this.Grid_type_col = new VDataGridEditColumn();
            this.Grid_quantityunit_col = new VDataGridEditColumn();
            this.Grid_decimalplaces_col = new VDataGridEditColumn();
            this.Grid_validfrom_col = new VDataGridEditColumn();
            this.COL_VALIDTO = new VDataGridEditColumn();
            this.ColumnACT = new VDataGridEditColumn();
            this.ColumnPlan = new VDataGridEditColumn();
            this.Column_TARGET = new VDataGridEditColumn();
            this.Column_Default = new VDataGridEditColumn();
            this.ColumnActPre = new VDataGridEditColumn();
            this.ColumnPlanPre = new VDataGridEditColumn();
            this.Column_target_prev = new VDataGridEditColumn();
            this.Column_default_prev = new VDataGridEditColumn();
            this.ColumnActPrePre = new VDataGridEditColumn();
            this.ColumnPlanPrePre = new VDataGridEditColumn();
            this.Column_target_pre_pre = new VDataGridEditColumn();
            this.Column_default_pre_pre = new VDataGridEditColumn();
            this.Grid_status_col = new VDataGridEditColumn();
            this.StatusCU = new VDataGridEditColumn();
            this.Column_mess = new VDataGridEditColumn();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DeselectAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Reverse1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.CalcAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Copy1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sharedImageList1 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList1)).NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList1.GetSharedImageLists())).BaseImageListSmall);
            this.PageControl1 = new TVPageControl();
            this.TabSheet1 = new System.Windows.Forms.TabPage();
            this.VPanel1 = new TVPanel();
            this.VLabel2 = new TVLabel();
            this.VLabel1 = new TVLabel();
            this.VLabel3 = new TVLabel();
            this.VLabel4 = new TVLabel();
            this.VCheckBoxStatus = new TVCheckBox();
            this.VEdit1 = new TVEdit();
            this.MengeInAuswertungenVLabel = new TVLabel();
            this.ValuesCheckBox = new TVCheckBox();
            this.VComboBox1 = new TVComboBox();
            this.QUComboBox = new TVComboBox();
            this.AnalysisCodesTntTabSheet = new System.Windows.Forms.TabPage();
            this.AnalysisFilterPanel1 = new VFrameworkComponents.TAnalysisFilterPanel();
            this.ActionList1 = new TTntActionList(this.components);
            this.NewAction = new TTntAction();
            this.DetailAction = new TTntAction();
            this.DeleteAction = new TTntAction();
            this.ListTranslator = new TVTranslator();
            this.ActionList2 = new VarCom10.TTntActionList(this.components);
            this.ActionCalcAll = new TTntAction();
            this.ActionCopy = new TTntAction();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.PageControl1.SuspendLayout();
            this.TabSheet1.SuspendLayout();
            this.VPanel1.SuspendLayout();
            this.AnalysisCodesTntTabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList2)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 

            this.ActionList2.SetAction(this.Panel_Aligner, null);

            this.ActionList1.SetAction(this.Panel_Aligner, null);

            this.Panel_Aligner.Controls.Add(this.Grid);

            this.Panel_Aligner.Controls.Add(this.PageControl1);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(1065, 590);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // Grid
            // 

            this.ActionList2.SetAction(this.Grid, null);

            this.ActionList1.SetAction(this.Grid, null);
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHidden = (StringCollection)resources.GetObject("Grid.ColumnHidden");
            this.Grid.ColumnHide = (StringCollection)resources.GetObject("Grid.ColumnHide");
            loc1 = new DataGridViewColumn[] {
            this.Grid_choice_col,
            this.Grid_code_col,
            this.Grid_desc_col,
            this.Grid_type_col,
            this.Grid_quantityunit_col,
            this.Grid_decimalplaces_col,
            this.Grid_validfrom_col,
            this.COL_VALIDTO,
            this.ColumnACT,
            this.ColumnPlan,
            this.Column_TARGET,
            this.Column_Default,
            this.ColumnActPre,
            this.ColumnPlanPre,
            this.Column_target_prev,
            this.Column_default_prev,
            this.ColumnActPrePre,
            this.ColumnPlanPrePre,
            this.Column_target_pre_pre,
            this.Column_default_pre_pre,
            this.Grid_status_col,
            this.StatusCU,
            this.Column_mess};
            this.Grid.Columns.AddRange(loc1);
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = this.BaseImageListSmall;
            this.Grid.Location = new System.Drawing.Point(0, 137);
            this.Grid.MultiSelect = true;
            this.Grid.Name = "Grid";
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = false;
            this.Grid.Size = new System.Drawing.Size(1065, 453);
            this.Grid.TabIndex = 1;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;
            this.Grid.OnCanEditCell += new VarCom10.OnCanEditCellEvent(this.Grid_OnCanEditCell);
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            // 
            // Grid_choice_col
            // 
            this.Grid_choice_col.HeaderText = "Choice";
            this.Grid_choice_col.Name = "Grid_choice_col";
            this.Grid_choice_col.Width = 60;
            // 
            // Grid_code_col
            // 
            this.Grid_code_col.HeaderText = "Code";
            this.Grid_code_col.Name = "Grid_code_col";
            this.Grid_code_col.Width = 125;
            // 
            // Grid_desc_col
            // 
            this.Grid_desc_col.HeaderText = "Description";
            this.Grid_desc_col.Name = "Grid_desc_col";
            this.Grid_desc_col.Width = 135;
            // 
            // Grid_type_col
            // 
            this.Grid_type_col.HeaderText = "Type";
            this.Grid_type_col.Name = "Grid_type_col";
            // 
            // Grid_quantityunit_col
            // 
            this.Grid_quantityunit_col.HeaderText = "Quantity unit";
            this.Grid_quantityunit_col.Name = "Grid_quantityunit_col";
            this.Grid_quantityunit_col.Width = 75;
            // 
            // Grid_decimalplaces_col
            // 
            this.Grid_decimalplaces_col.HeaderText = "Decimal places";
            this.Grid_decimalplaces_col.Name = "Grid_decimalplaces_col";
            this.Grid_decimalplaces_col.Width = 80;
            // 
            // Grid_validfrom_col
            // 
            this.Grid_validfrom_col.HeaderText = "Valid from";
            this.Grid_validfrom_col.Name = "Grid_validfrom_col";
            this.Grid_validfrom_col.Width = 110;
            // 
            // COL_VALIDTO
            // 
            this.COL_VALIDTO.HeaderText = "Valid To";
            this.COL_VALIDTO.Name = "COL_VALIDTO";
            this.COL_VALIDTO.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.COL_VALIDTO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.COL_VALIDTO.Visible = false;
            this.COL_VALIDTO.Width = 110;
            // 
            // ColumnACT
            // 
            this.ColumnACT.HeaderText = "IST akt. Jahr";
            this.ColumnACT.MinimumWidth = 20;
            this.ColumnACT.Name = "ColumnACT";
            this.ColumnACT.Width = 80;
            // 
            // ColumnPlan
            // 
            this.ColumnPlan.HeaderText = "Plan akt. Jahr";
            this.ColumnPlan.MinimumWidth = 20;
            this.ColumnPlan.Name = "ColumnPlan";
            this.ColumnPlan.Width = 80;
            // 
            // Column_TARGET
            // 
            this.Column_TARGET.HeaderText = "Soll akt. Jahr";
            this.Column_TARGET.Name = "Column_TARGET";
            this.Column_TARGET.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_TARGET.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column_Default
            // 
            this.Column_Default.HeaderText = "Vorgabe akt. Jahr";
            this.Column_Default.Name = "Column_Default";
            // 
            // ColumnActPre
            // 
            this.ColumnActPre.HeaderText = "Ist Vorjahr";
            this.ColumnActPre.MinimumWidth = 20;
            this.ColumnActPre.Name = "ColumnActPre";
            this.ColumnActPre.Width = 80;
            // 
            // ColumnPlanPre
            // 
            this.ColumnPlanPre.HeaderText = "Plan Vorjahr";
            this.ColumnPlanPre.MinimumWidth = 20;
            this.ColumnPlanPre.Name = "ColumnPlanPre";
            this.ColumnPlanPre.Width = 80;
            // 
            // Column_target_prev
            // 
            this.Column_target_prev.HeaderText = "Soll Vorjahr";
            this.Column_target_prev.Name = "Column_target_prev";
            this.Column_target_prev.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_target_prev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Column_default_prev
            // 
            this.Column_default_prev.HeaderText = "Vorgabe Vorjahr";
            this.Column_default_prev.Name = "Column_default_prev";
            // 
            // ColumnActPrePre
            // 
            this.ColumnActPrePre.HeaderText = "Ist vor 2 Jahren";
            this.ColumnActPrePre.MinimumWidth = 20;
            this.ColumnActPrePre.Name = "ColumnActPrePre";
            this.ColumnActPrePre.Width = 80;
            // 
            // ColumnPlanPrePre
            // 
            this.ColumnPlanPrePre.HeaderText = "Plan vor 2 Jahren";
            this.ColumnPlanPrePre.MinimumWidth = 20;
            this.ColumnPlanPrePre.Name = "ColumnPlanPrePre";
            this.ColumnPlanPrePre.Width = 80;
            // 
            // Column_target_pre_pre
            // 
            this.Column_target_pre_pre.HeaderText = "Soll vor 2 Jahren";
            this.Column_target_pre_pre.Name = "Column_target_pre_pre";
            // 
            // Column_default_pre_pre
            // 
            this.Column_default_pre_pre.HeaderText = "Vorgabe vor 2 Jahren";
            this.Column_default_pre_pre.Name = "Column_default_pre_pre";
            // 
            // Grid_status_col
            // 
            this.Grid_status_col.HeaderText = "Current status";
            this.Grid_status_col.MinimumWidth = 20;
            this.Grid_status_col.Name = "Grid_status_col";
            this.Grid_status_col.Width = 80;
            // 
            // StatusCU
            // 
            this.StatusCU.HeaderText = "StatusCU";
            this.StatusCU.MinimumWidth = 80;
            this.StatusCU.Name = "StatusCU";
            this.StatusCU.Width = 80;
            // 
            // Column_mess
            // 
            this.Column_mess.HeaderText = "Message";
            this.Column_mess.MinimumWidth = 100;
            this.Column_mess.Name = "Column_mess";
            // 
            // TablePopupMenu
            // 
            loc2 = new ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1,
            this.toolStripSeparator1,
            this.SelectAll1,
            this.DeselectAll1,
            this.Reverse1,
            this.toolStripSeparator2,
            this.CalcAll1,
            this.Copy1,
            this.toolStripMenuItem1};
            this.TablePopupMenu.Items.AddRange(loc2);
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size(136, 170);
            // 
            // New1
            // 

            this.ActionList1.SetAction(this.New1, this.NewAction);

            this.ActionList2.SetAction(this.New1, null);
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(135, 22);
            this.New1.Text = "New";
            // 
            // Detail1
            // 

            this.ActionList1.SetAction(this.Detail1, this.DetailAction);

            this.ActionList2.SetAction(this.Detail1, null);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(135, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 

            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);

            this.ActionList2.SetAction(this.Delete1, null);
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(135, 22);
            this.Delete1.Text = "Delete";
            // 
            // toolStripSeparator1
            // 

            this.ActionList1.SetAction(this.toolStripSeparator1, null);

            this.ActionList2.SetAction(this.toolStripSeparator1, null);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(132, 6);
            // 
            // SelectAll1
            // 

            this.ActionList1.SetAction(this.SelectAll1, null);

            this.ActionList2.SetAction(this.SelectAll1, null);
            this.SelectAll1.Name = "SelectAll1";
            this.SelectAll1.Size = new System.Drawing.Size(135, 22);
            this.SelectAll1.Text = "Select All";
            this.SelectAll1.Click += new System.EventHandler(this.SelectAll1Click);
            // 
            // DeselectAll1
            // 

            this.ActionList1.SetAction(this.DeselectAll1, null);

            this.ActionList2.SetAction(this.DeselectAll1, null);
            this.DeselectAll1.Name = "DeselectAll1";
            this.DeselectAll1.Size = new System.Drawing.Size(135, 22);
            this.DeselectAll1.Text = "Deselect All";
            this.DeselectAll1.Click += new System.EventHandler(this.DeselectAll1Click);
            // 
            // Reverse1
            // 

            this.ActionList1.SetAction(this.Reverse1, null);

            this.ActionList2.SetAction(this.Reverse1, null);
            this.Reverse1.Name = "Reverse1";
            this.Reverse1.Size = new System.Drawing.Size(135, 22);
            this.Reverse1.Text = "Reverse";
            this.Reverse1.Click += new System.EventHandler(this.Reverse1Click);
            // 
            // toolStripSeparator2
            // 

            this.ActionList1.SetAction(this.toolStripSeparator2, null);

            this.ActionList2.SetAction(this.toolStripSeparator2, null);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(132, 6);
            // 
            // toolStripMenuItem1
            // 

            this.ActionList1.SetAction(this.toolStripMenuItem1, null);

            this.ActionList2.SetAction(this.toolStripMenuItem1, null);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(135, 22);
            this.toolStripMenuItem1.Text = "Correction";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // the calculate and copy actions of the checked rows
            this.ActionList1.SetAction(this.CalcAll1, this.ActionCalcAll);
            this.ActionList1.SetAction(this.Copy1, this.ActionCopy);
            // 
            // PageControl1
            // 
            this.PageControl1.ActivePage = this.TabSheet1;
            this.PageControl1.ActivePageIndex = 0;
            this.PageControl1.Controls.Add(this.TabSheet1);
            this.PageControl1.Controls.Add(this.AnalysisCodesTntTabSheet);
            this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageControl1.ImageList = this.BaseImageListSmall;
            this.PageControl1.Location = new System.Drawing.Point(0, 0);
            this.PageControl1.Name = "PageControl1";
            this.PageControl1.SelectedIndex = 0;
            this.PageControl1.Size = new System.Drawing.Size(1065, 137);
            this.PageControl1.TabIndex = 0;
            // 
            // TabSheet1
            // 

            this.ActionList2.SetAction(this.TabSheet1, null);

            this.ActionList1.SetAction(this.TabSheet1, null);
            this.TabSheet1.Controls.Add(this.VPanel1);
            this.TabSheet1.ImageIndex = 13;
            this.TabSheet1.Location = new System.Drawing.Point(4, 22);
            this.TabSheet1.Name = "TabSheet1";
            this.TabSheet1.Size = new System.Drawing.Size(1057, 111);
            this.TabSheet1.TabIndex = 0;
            this.TabSheet1.Text = "Search criteria";
            // 
            // VPanel1
            // 

            this.ActionList2.SetAction(this.VPanel1, null);

            this.ActionList1.SetAction(this.VPanel1, null);
            this.VPanel1.Controls.Add(this.VLabel2);
            this.VPanel1.Controls.Add(this.VLabel1);
            this.VPanel1.Controls.Add(this.VLabel3);
            this.VPanel1.Controls.Add(this.VLabel4);
            this.VPanel1.Controls.Add(this.VEdit1);
            this.VPanel1.Controls.Add(this.MengeInAuswertungenVLabel);
            this.VPanel1.Controls.Add(this.VComboBox1);
            this.VPanel1.Controls.Add(this.QUComboBox);
            this.VPanel1.Controls.Add(this.VCheckBoxStatus);
            this.VPanel1.Controls.Add(this.ValuesCheckBox);
            this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VPanel1.Location = new System.Drawing.Point(0, 0);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new System.Drawing.Size(1057, 111);
            this.VPanel1.TabIndex = 0;
            this.VPanel1.Text = null;
            // 
            // VLabel2
            // 
            this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel2.AutoTruncate = true;
            this.VLabel2.BackColor = System.Drawing.Color.Transparent;
            this.VLabel2.CheckBox = null;
            this.VLabel2.FocusControl = null;
            this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel2.Location = new System.Drawing.Point(84, 37);
            this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel2.Name = "VLabel2";
            this.VLabel2.Size = new System.Drawing.Size(70, 13);
            this.VLabel2.TabIndex = 2;
            this.VLabel2.Text = "Quantity unit";
            this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel1
            // 
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.BackColor = System.Drawing.Color.Transparent;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel1.Location = new System.Drawing.Point(122, 13);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(32, 13);
            this.VLabel1.TabIndex = 1;
            this.VLabel1.Text = "Code";
            this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel3
            // 
            this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel3.AutoTruncate = true;
            this.VLabel3.BackColor = System.Drawing.Color.Transparent;
            this.VLabel3.CheckBox = null;
            this.VLabel3.FocusControl = null;
            this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel3.Location = new System.Drawing.Point(123, 62);
            this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel3.Name = "VLabel3";
            this.VLabel3.Size = new System.Drawing.Size(31, 13);
            this.VLabel3.TabIndex = 3;
            this.VLabel3.Text = "Type";
            this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VLabel4
            // 
            this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel4.AutoTruncate = true;
            this.VLabel4.BackColor = System.Drawing.Color.Transparent;
            this.VLabel4.CheckBox = this.VCheckBoxStatus;
            this.VLabel4.FocusControl = this.VCheckBoxStatus;
            this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel4.Location = new System.Drawing.Point(534, 63);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new System.Drawing.Size(92, 13);
            this.VLabel4.TabIndex = 4;
            this.VLabel4.Text = "Status berechnen";
            this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VCheckBoxStatus
            // 

            this.ActionList1.SetAction(this.VCheckBoxStatus, null);

            this.ActionList2.SetAction(this.VCheckBoxStatus, null);
            this.VCheckBoxStatus.Location = new System.Drawing.Point(632, 63);
            this.VCheckBoxStatus.Name = "VCheckBoxStatus";
            this.VCheckBoxStatus.Size = new System.Drawing.Size(21, 17);
            this.VCheckBoxStatus.TabIndex = 3;
            this.VCheckBoxStatus.VLabel = this.VLabel4;
            // 
            // VEdit1
            // 
            this.VEdit1.Location = new System.Drawing.Point(160, 10);
            this.VEdit1.Name = "VEdit1";
            this.VEdit1.Required = false;
            this.VEdit1.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VEdit1.Size = new System.Drawing.Size(145, 21);
            this.VEdit1.TabIndex = 0;
            // 
            // MengeInAuswertungenVLabel
            // 
            this.MengeInAuswertungenVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MengeInAuswertungenVLabel.AutoTruncate = true;
            this.MengeInAuswertungenVLabel.BackColor = System.Drawing.Color.Transparent;
            this.MengeInAuswertungenVLabel.CheckBox = this.ValuesCheckBox;
            this.MengeInAuswertungenVLabel.FocusControl = null;
            this.MengeInAuswertungenVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MengeInAuswertungenVLabel.Location = new System.Drawing.Point(359, 64);
            this.MengeInAuswertungenVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.MengeInAuswertungenVLabel.Name = "MengeInAuswertungenVLabel";
            this.MengeInAuswertungenVLabel.Size = new System.Drawing.Size(75, 13);
            this.MengeInAuswertungenVLabel.TabIndex = 5;
            this.MengeInAuswertungenVLabel.Text = "Wertübersicht";
            this.MengeInAuswertungenVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ValuesCheckBox
            // 

            this.ActionList1.SetAction(this.ValuesCheckBox, null);

            this.ActionList2.SetAction(this.ValuesCheckBox, null);
            this.ValuesCheckBox.Location = new System.Drawing.Point(440, 63);
            this.ValuesCheckBox.Name = "ValuesCheckBox";
            this.ValuesCheckBox.Size = new System.Drawing.Size(21, 17);
            this.ValuesCheckBox.TabIndex = 4;
            this.ValuesCheckBox.VLabel = this.MengeInAuswertungenVLabel;
            // 
            // VComboBox1
            // 
            this.VComboBox1.AdditionalColor = System.Drawing.SystemColors.Info;
            this.VComboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.VComboBox1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.VComboBox1.Delimiter = '|';
            this.VComboBox1.DropDownColumns = 1;
            this.VComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VComboBox1.ItemHeight = 13;
            this.VComboBox1.ItemIndex = -1;
            this.VComboBox1.LicenseCode = null;
            this.VComboBox1.Location = new System.Drawing.Point(160, 58);
            this.VComboBox1.Name = "VComboBox1";
            this.VComboBox1.Required = false;
            this.VComboBox1.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VComboBox1.Size = new System.Drawing.Size(145, 21);
            this.VComboBox1.TabIndex = 2;
            this.VComboBox1.VItems = null;
            // 
            // QUComboBox
            // 
            this.QUComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.QUComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.QUComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.QUComboBox.Delimiter = '|';
            this.QUComboBox.DropDownColumns = 1;
            this.QUComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.QUComboBox.ItemHeight = 13;
            this.QUComboBox.ItemIndex = -1;
            this.QUComboBox.LicenseCode = null;
            this.QUComboBox.Location = new System.Drawing.Point(160, 34);
            this.QUComboBox.Name = "QUComboBox";
            this.QUComboBox.Required = false;
            this.QUComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.QUComboBox.Size = new System.Drawing.Size(145, 21);
            this.QUComboBox.TabIndex = 1;
            this.QUComboBox.VItems = null;
            // 
            // AnalysisCodesTntTabSheet
            // 

            this.ActionList2.SetAction(this.AnalysisCodesTntTabSheet, null);

            this.ActionList1.SetAction(this.AnalysisCodesTntTabSheet, null);
            this.AnalysisCodesTntTabSheet.Controls.Add(this.AnalysisFilterPanel1);
            this.AnalysisCodesTntTabSheet.ImageIndex = 13;
            this.AnalysisCodesTntTabSheet.Location = new System.Drawing.Point(4, 22);
            this.AnalysisCodesTntTabSheet.Name = "AnalysisCodesTntTabSheet";
            this.AnalysisCodesTntTabSheet.Size = new System.Drawing.Size(1057, 111);
            this.AnalysisCodesTntTabSheet.TabIndex = 1;
            this.AnalysisCodesTntTabSheet.Text = "Analysis Codes";
            // 
            // AnalysisFilterPanel1
            // 
            this.AnalysisFilterPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AnalysisFilterPanel1.Location = new System.Drawing.Point(24, 3);
            this.AnalysisFilterPanel1.Name = "AnalysisFilterPanel1";
            this.AnalysisFilterPanel1.Size = new System.Drawing.Size(217, 105);
            this.AnalysisFilterPanel1.TabIndex = 0;
            // 
            // ActionList1
            // 

            ((ActionListProvider)(this.ActionList1)).ActionImages = null;

            ((ActionListProvider)(this.ActionList1)).Actions.Add(this.DeleteAction);

            ((ActionListProvider)(this.ActionList1)).Actions.Add(this.DetailAction);

            ((ActionListProvider)(this.ActionList1)).Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(447, 30);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
            // 
            // NewAction
            // 
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
            // 
            // DetailAction
            // 
            this.DetailAction.Category = "";
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = "";
            this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            // 
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point(64, 40);
            this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.Module = "CostingQuantity";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new System.Drawing.Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            // 
            // ActionList2
            // 

            ((ActionListProvider)(this.ActionList2)).ActionImages = this.BaseImageListSmall;
            this.ActionList2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList2.BackgroundImage")));
            this.ActionList2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList2.Location = new System.Drawing.Point(28, 73);
            this.ActionList2.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList2.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList2.Name = "ActionList2";
            this.ActionList2.Size = new System.Drawing.Size(26, 26);
            this.ActionList2.TabIndex = 3;
            this.ActionList2.Visible = false;
            // 
            // ActionCalcAll
            // 
            this.ActionCalcAll.Category = "";
            this.ActionCalcAll.Checked = false;
            this.ActionCalcAll.ID = "";
            this.ActionCalcAll.ImageIndex = 37;
            this.ActionCalcAll.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ActionCalcAll.Text = "Alle Messgrössen berechnen";
            this.ActionCalcAll.ToolTipText = "Alle Messgrössen berechnen";
            this.ActionCalcAll.Execute += new System.EventHandler(this.ActionCalcAllExecute);
            // 
            // ActionCopy
            // 
            this.ActionCopy.Category = "";
            this.ActionCopy.Checked = false;
            this.ActionCopy.ID = "";
            this.ActionCopy.ImageIndex = 140;
            this.ActionCopy.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ActionCopy.Text = "In neues Geschäftsjahr kopieren";
            this.ActionCopy.ToolTipText = "In neues Geschäftsjahr kopieren";
            this.ActionCopy.Execute += new System.EventHandler(this.ActionCopyExecute);
            // 
            // TVCostingQuantityListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ListTranslator);
            this.Controls.Add(this.ActionList2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVCostingQuantityListFrame";
            this.Size = new System.Drawing.Size(1065, 590);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.PageControl1.ResumeLayout(false);
            this.TabSheet1.ResumeLayout(false);
            this.VPanel1.ResumeLayout(false);
            this.VPanel1.PerformLayout();
            this.AnalysisCodesTntTabSheet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList2)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every menu and action handler checks mState first, because the designer wires these
        /// events before SetState is called, and a click or format event with no state attached
        /// must do nothing.
        /// </summary>
        void ActionCopyExecute(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.CopyToNewYear();
            }
        }

        void ActionCalcAllExecute(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.CalcSelectedQuantities();
            }
        }

        /// <summary>
        /// Reverse, Deselect All and Select All act through the state's grid helper instead of
        /// touching Grid directly.
        /// </summary>
        void Reverse1Click(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.mGridHelper.ReverseAll();
            }
        }

        void DeselectAll1Click(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.mGridHelper.UnselectAll();
            }
        }

        void SelectAll1Click(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.mGridHelper.SelectAll();
            }
        }

        /// <summary>
        /// Opening a detail page, creating and deleting are done by the state's controller, while
        /// selecting, correcting, calculating and copying are done by the state itself.
        /// </summary>
        void DetailActionExecute(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.GetController().NextPage();
            }
        }

        void DeleteActionExecute(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.GetController().Delete();
            }
        }

        void NewActionExecute(object Sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.GetController().Create();
            }
        }

        /// <summary>
        /// Only column 0, the choice column, is editable; every other cell stays read-only, so the
        /// grid can be used to tick rows without changing measure values.
        /// </summary>
        void Grid_OnCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit) {
            // ARow is ignored. For example, ACol 0 gives CanEdit true on any row, and ACol 3 gives
            // false.
            CanEdit = (ACol == 0 ? 1 : 0) != 0;
        }

        /// <summary>
        /// Formatting is passed on to the state, which decides how each cell is shown; until a
        /// state is attached, cells keep the grid's default formatting.
        /// </summary>
        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {

            if (this.mState != null) {

                // The state receives the grid's own event args, so any value it sets on them is
                // what the grid paints.
                this.mState.Grid_CellFormatting(sender, e);
            }
        }

        void toolStripMenuItem1_Click(object sender, EventArgs e) {

            if (this.mState != null) {

                this.mState.DoCorrection();
            }
        }

        /// <summary>
        /// The components container is disposed inside try so that the base control is still
        /// disposed even if one of its components throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // On the finalizer path, where disposing is false, the components container is not
            // touched and only the base control is released.
            if (disposing) {
                try {
                    this.DisposeComponents();
                } finally {
                    base.Dispose(disposing: true);
                }
            } else base.Dispose(disposing: false);
        }
    }
}
