/*
 * Builds a session list screen: a read-only grid of sessions below a two-tab filter area, with a
 * context menu for the row actions. InitializeComponent creates the controls, binds each menu item
 * to a TTntAction with SetAction, and hooks the actions' Execute events and three combos'
 * SelectionChangeCommitted events to handlers. Each handler checks mState, which is set through
 * SetState, and then calls one state method or a method on the controller returned by
 * GetController. Nothing in this class fills the combos or the grid.
 */
#pragma warning disable 108,114
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Burkovsky.Controls;
using ForwardSoftware.Windows.Forms;
using VarCom10;

namespace VFormulaSession {
    /// <summary>
    /// Session list view with no logic of its own. It forwards every action and filter change to
    /// the SessionListState passed to SetState.
    /// </summary>
    public class TVSessionListFrame : ImageListUserControl {
        /// <summary>
        /// Fills the whole control. The page control is docked to the top at 155 pixels high, so
        /// the grid starts at y 155 and takes the remaining 337 of the 492 pixels.
        /// </summary>
        public TVPanel Panel_Aligner;
        /// <summary>
        /// Read-only with full-row selection. Its ContextMenuStrip is TablePopupMenu, so a
        /// right-click offers the same actions as ActionList1. Columns appear in the order of the
        /// cols array, from COL_CODE to COL_NUM_ALL.
        /// </summary>
        public VStateGrid Grid;
        private VDataGridEditColumn COL_CODE;
        private VDataGridEditColumn COL_COSTING_YEAR;
        private VDataGridEditColumn COL_COSTING_PRIOD_FROM;
        private VDataGridEditColumn COL_COSTING_PRIOD_TO;
        private VDataGridEditColumn Column_PeriodDate_From;
        private VDataGridEditColumn Column_PeriodTo_Date;
        private VDataGridEditColumn COL_COSTING_AREA_TYPE;
        private VDataGridEditColumn COL_PLAN_VARIANT;
        private VDataGridEditColumn COL_CREATOR;
        private VDataGridEditColumn COL_ALLOCATED;
        private VDataGridEditColumn COL_STATE;
        private VDataGridEditColumn COL_DESCRIPTION;
        private VDataGridEditColumn COL_SUM;
        private VDataGridEditColumn COL_SUM_FIX;
        private VDataGridEditColumn COL_SUM_VAR;
        private VDataGridEditColumn COL_SUM_QUANTITY;
        /// <summary>
        /// Shows the same header text, STATE, as COL_STATE, so the two columns differ only by Name.
        /// </summary>
        private VDataGridEditColumn COL_STATE_1;
        /// <summary>
        /// The only column with Fill auto-size, so it takes the width the fixed-width columns
        /// leave, down to a minimum of 100.
        /// </summary>
        private VDataGridEditColumn COL_NOTE;
        private VDataGridEditColumn COL_NUM_RES_LIST;
        public TVPageControl VPageControl1;
        public TabPage TntTabSheet1;
        public TVLabel VLabel1;
        public TVLabel VLabel2;
        public TVLabel VLabel3;
        public TVLabel VLabel4;
        public TVLabel VLabel5;
        public TVLabel PlanVariantsVLabel;
        public TVLabel VLabel7;
        public TVComboBox YearFromVComboBox;
        public TVComboBox YearToVComboBox;
        public TVComboBox PeriodFromVComboBox;
        public TVComboBox AreasComboBox;
        public TVComboBox PeriodToVComboBox;
        /// <summary>
        /// PlanVariantsVComboBox and StateVComboBox have no SelectionChangeCommitted handler, so
        /// changing them calls nothing in this class.
        /// </summary>
        public TVComboBox PlanVariantsVComboBox;
        public TVComboBox StateVComboBox;
        public TabPage TntTabSheet2;
        public TVLabel VLabel6;
        public TVLabel VLabel8;
        public TVEditPanel FormulaVariantVEditPanel;
        public TVEdit CodeSessionVEdit;
        /// <summary>
        /// Holds the six actions, each bound to a menu item. The list is hidden and every shortcut
        /// is None, so the grid's context menu is how the user reaches them.
        /// </summary>
        public TTntActionList ActionList1;
        public TTntAction NewAction;
        public TTntAction DeleteAction;
        public TTntAction DetailAction;
        public TTntAction BookActionF;
        public TTntAction ReBookActionF;
        public TTntAction CloseActionF;
        public ContextMenuStrip TablePopupMenu;
        public ToolStripMenuItem New1;
        public ToolStripMenuItem Detail1;
        public ToolStripMenuItem Delete1;
        public ToolStripSeparator N1;
        public ToolStripMenuItem Booking1;
        public ToolStripMenuItem ReBooking1;
        public ToolStripMenuItem Close1;
        public TVTranslator ListTranslator;
        public ImageList VImageList1;
        protected internal ImageList BaseImageListSmall;
        /// <summary>
        /// Supplies BaseImageListSmall, built by NewImageList from the shared lists. The page
        /// control draws its tab icons from it at ImageIndex 13.
        /// </summary>
        SharedImageList1 sharedImageList11;
        private VDataGridEditColumn COL_NUM_ALL;
                
        /// <summary>
        /// Null until SetState is called. Every handler checks it, so actions and combo changes
        /// before that point do nothing.
        /// </summary>
        protected SessionListState mState;
        /// <summary>
        /// Created first in InitializeComponent, so the context menu, image lists and action list
        /// can register with it as they are built.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public TVSessionListFrame() : base() {
            // Set only after InitializeComponent returns. If it throws, the finally block disposes
            // the partly built controls through the base class, and the exception still
            // propagates.
            bool complete = false;
            try {
                InitializeComponent();
                complete = true;
            }
            finally {
                if (!complete) {
                    base.Dispose(true);
                }
            }
        }
            
        /// <summary>
        /// Handlers use whichever state was set last, and passing null turns them all off.
        /// </summary>
        public void SetState(SessionListState state) {
            mState = state;
        }
            
        /// <summary>
        /// The container owns the context menu, image lists and action list created with it.
        /// </summary>
        private void _dispose() {
            if (this.components != null) {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Creates every control before setting any property. Layout stays suspended, and BeginInit
        /// is held on the grid, action list and translator, until the end, so properties apply
        /// without intermediate layouts. The hidden-column lists, menu images and image stream come
        /// from the class's resources through ComponentResourceManager.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewColumn[] cols = null;
            System.ComponentModel.ComponentResourceManager resources = null;
            ToolStripItem[] items = null;
            DataGridViewCellStyle vcellstyle1 = null;
            this.components = new System.ComponentModel.Container();
            vcellstyle1 = new DataGridViewCellStyle();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSessionListFrame));
            Panel_Aligner = new TVPanel();
            Grid = new VStateGrid();
            COL_CODE = new VDataGridEditColumn();
            COL_COSTING_YEAR = new VDataGridEditColumn();
            COL_COSTING_PRIOD_FROM = new VDataGridEditColumn();
            COL_COSTING_PRIOD_TO = new VDataGridEditColumn();
            Column_PeriodDate_From = new VDataGridEditColumn();
            Column_PeriodTo_Date = new VDataGridEditColumn();
            COL_COSTING_AREA_TYPE = new VDataGridEditColumn();
            COL_PLAN_VARIANT = new VDataGridEditColumn();
            COL_CREATOR = new VDataGridEditColumn();
            COL_ALLOCATED = new VDataGridEditColumn();
            COL_STATE = new VDataGridEditColumn();
            COL_DESCRIPTION = new VDataGridEditColumn();
            COL_SUM = new VDataGridEditColumn();
            COL_SUM_FIX = new VDataGridEditColumn();
            COL_SUM_VAR = new VDataGridEditColumn();
            COL_SUM_QUANTITY = new VDataGridEditColumn();
            COL_STATE_1 = new VDataGridEditColumn();
            COL_NOTE = new VDataGridEditColumn();
            COL_NUM_RES_LIST = new VDataGridEditColumn();
            COL_NUM_ALL = new VDataGridEditColumn();
            TablePopupMenu = new ContextMenuStrip(this.components);
            New1 = new ToolStripMenuItem();
            Detail1 = new ToolStripMenuItem();
            Delete1 = new ToolStripMenuItem();
            N1 = new ToolStripSeparator();
            Booking1 = new ToolStripMenuItem();
            ReBooking1 = new ToolStripMenuItem();
            Close1 = new ToolStripMenuItem();
            VImageList1 = new ImageList(this.components);
            VPageControl1 = new TVPageControl();
            TntTabSheet1 = new TabPage();
            VLabel1 = new TVLabel();
            VLabel2 = new TVLabel();
            VLabel3 = new TVLabel();
            VLabel4 = new TVLabel();
            VLabel5 = new TVLabel();
            PlanVariantsVLabel = new TVLabel();
            VLabel7 = new TVLabel();
            YearFromVComboBox = new TVComboBox();
            YearToVComboBox = new TVComboBox();
            PeriodFromVComboBox = new TVComboBox();
            AreasComboBox = new TVComboBox();
            PeriodToVComboBox = new TVComboBox();
            PlanVariantsVComboBox = new TVComboBox();
            StateVComboBox = new TVComboBox();
            TntTabSheet2 = new TabPage();
            VLabel6 = new TVLabel();
            VLabel8 = new TVLabel();
            FormulaVariantVEditPanel = new TVEditPanel();
            CodeSessionVEdit = new TVEdit();
            ActionList1 = new TTntActionList(this.components);
            NewAction = new TTntAction();
            DetailAction = new TTntAction();
            DeleteAction = new TTntAction();
            BookActionF = new TTntAction();
            ReBookActionF = new TTntAction();
            CloseActionF = new TTntAction();
            ListTranslator = new TVTranslator();
            sharedImageList11 = new SharedImageList1(this.components);
            BaseImageListSmall = sharedImageList11.NewImageList(this.components, ((SharedImageList1)sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Grid)).BeginInit();
            TablePopupMenu.SuspendLayout();
            VPageControl1.SuspendLayout();
            TntTabSheet1.SuspendLayout();
            TntTabSheet2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ListTranslator)).BeginInit();
            SuspendLayout();
            //
            // Panel_Aligner
            //
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.VPageControl1);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(768, 492);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            //
            // Grid
            //
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            vcellstyle1.BackColor = System.Drawing.SystemColors.Info;
            vcellstyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = vcellstyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.ColumnHidden = (StringCollection)resources.GetObject("Grid.ColumnHidden");
            this.Grid.ColumnHide = (StringCollection)resources.GetObject("Grid.ColumnHide");
            cols = new DataGridViewColumn[20];
            cols[0] = this.COL_CODE;
            cols[1] = this.COL_COSTING_YEAR;
            cols[2] = this.COL_COSTING_PRIOD_FROM;
            cols[3] = this.COL_COSTING_PRIOD_TO;
            cols[4] = this.Column_PeriodDate_From;
            cols[5] = this.Column_PeriodTo_Date;
            cols[6] = this.COL_COSTING_AREA_TYPE;
            cols[7] = this.COL_PLAN_VARIANT;
            cols[8] = this.COL_CREATOR;
            cols[9] = this.COL_ALLOCATED;
            cols[10] = this.COL_STATE;
            cols[11] = this.COL_DESCRIPTION;
            cols[12] = this.COL_SUM;
            cols[13] = this.COL_SUM_FIX;
            cols[14] = this.COL_SUM_VAR;
            cols[15] = this.COL_SUM_QUANTITY;
            cols[16] = this.COL_STATE_1;
            cols[17] = this.COL_NOTE;
            cols[18] = this.COL_NUM_RES_LIST;
            cols[19] = this.COL_NUM_ALL;
            this.Grid.Columns.AddRange(cols);
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = this.VImageList1;
            this.Grid.Location = new System.Drawing.Point(0, 155);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = true;
            this.Grid.Size = new System.Drawing.Size(768, 337);
            this.Grid.TabIndex = 0;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = false;
            //
            // COL_CODE
            //
            this.COL_CODE.HeaderText = "CODE";
            this.COL_CODE.Name = "COL_CODE";
            this.COL_CODE.ReadOnly = true;
            this.COL_CODE.Width = 64;
            //
            // COL_COSTING_YEAR
            //
            this.COL_COSTING_YEAR.HeaderText = "COSTING_YEAR";
            this.COL_COSTING_YEAR.Name = "COL_COSTING_YEAR";
            this.COL_COSTING_YEAR.ReadOnly = true;
            this.COL_COSTING_YEAR.Width = 64;
            //
            // COL_COSTING_PRIOD_FROM
            //
            this.COL_COSTING_PRIOD_FROM.HeaderText = "COSTING_PRIOD_FROM";
            this.COL_COSTING_PRIOD_FROM.Name = "COL_COSTING_PRIOD_FROM";
            this.COL_COSTING_PRIOD_FROM.ReadOnly = true;
            this.COL_COSTING_PRIOD_FROM.Width = 79;
            //
            // COL_COSTING_PRIOD_TO
            //
            this.COL_COSTING_PRIOD_TO.HeaderText = "COSTING_PRIOD_TO";
            this.COL_COSTING_PRIOD_TO.Name = "COL_COSTING_PRIOD_TO";
            this.COL_COSTING_PRIOD_TO.ReadOnly = true;
            this.COL_COSTING_PRIOD_TO.Width = 98;
            //
            // Column_PeriodDate_From
            //
            this.Column_PeriodDate_From.HeaderText = "PeriodFrom Date";
            this.Column_PeriodDate_From.Name = "Column_PeriodDate_From";
            this.Column_PeriodDate_From.ReadOnly = true;
            //
            // Column_PeriodTo_Date
            //
            this.Column_PeriodTo_Date.HeaderText = "PeriodTo Date";
            this.Column_PeriodTo_Date.Name = "Column_PeriodTo_Date";
            this.Column_PeriodTo_Date.ReadOnly = true;
            //
            // COL_COSTING_AREA_TYPE
            //
            this.COL_COSTING_AREA_TYPE.HeaderText = "COSTING_AREA_TYPE";
            this.COL_COSTING_AREA_TYPE.Name = "COL_COSTING_AREA_TYPE";
            this.COL_COSTING_AREA_TYPE.ReadOnly = true;
            this.COL_COSTING_AREA_TYPE.Width = 133;
            //
            // COL_PLAN_VARIANT
            //
            this.COL_PLAN_VARIANT.HeaderText = "PLAN_VARIANT";
            this.COL_PLAN_VARIANT.Name = "COL_PLAN_VARIANT";
            this.COL_PLAN_VARIANT.ReadOnly = true;
            this.COL_PLAN_VARIANT.Width = 64;
            //
            // COL_CREATOR
            //
            this.COL_CREATOR.HeaderText = "CREATOR";
            this.COL_CREATOR.Name = "COL_CREATOR";
            this.COL_CREATOR.ReadOnly = true;
            this.COL_CREATOR.Width = 64;
            //
            // COL_ALLOCATED
            //
            this.COL_ALLOCATED.HeaderText = "ALLOCATED";
            this.COL_ALLOCATED.Name = "COL_ALLOCATED";
            this.COL_ALLOCATED.ReadOnly = true;
            this.COL_ALLOCATED.Width = 64;
            //
            // COL_STATE
            //
            this.COL_STATE.HeaderText = "STATE";
            this.COL_STATE.Name = "COL_STATE";
            this.COL_STATE.ReadOnly = true;
            this.COL_STATE.Width = 64;
            //
            // COL_DESCRIPTION
            //
            this.COL_DESCRIPTION.HeaderText = "DESCRIPTION";
            this.COL_DESCRIPTION.Name = "COL_DESCRIPTION";
            this.COL_DESCRIPTION.ReadOnly = true;
            this.COL_DESCRIPTION.Width = 64;
            //
            // COL_SUM
            //
            this.COL_SUM.HeaderText = "SUM";
            this.COL_SUM.Name = "COL_SUM";
            this.COL_SUM.ReadOnly = true;
            this.COL_SUM.Width = 64;
            //
            // COL_SUM_FIX
            //
            this.COL_SUM_FIX.HeaderText = "SUM_FIX";
            this.COL_SUM_FIX.Name = "COL_SUM_FIX";
            this.COL_SUM_FIX.ReadOnly = true;
            this.COL_SUM_FIX.Width = 64;
            //
            // COL_SUM_VAR
            //
            this.COL_SUM_VAR.HeaderText = "SUM_VAR";
            this.COL_SUM_VAR.Name = "COL_SUM_VAR";
            this.COL_SUM_VAR.ReadOnly = true;
            this.COL_SUM_VAR.Width = 64;
            //
            // COL_SUM_QUANTITY
            //
            this.COL_SUM_QUANTITY.HeaderText = "SUM_QUANTITY";
            this.COL_SUM_QUANTITY.Name = "COL_SUM_QUANTITY";
            this.COL_SUM_QUANTITY.ReadOnly = true;
            this.COL_SUM_QUANTITY.Width = 64;
            //
            // COL_STATE_1
            //
            this.COL_STATE_1.HeaderText = "STATE";
            this.COL_STATE_1.Name = "COL_STATE_1";
            this.COL_STATE_1.ReadOnly = true;
            this.COL_STATE_1.Width = 64;
            //
            // COL_NOTE
            //
            this.COL_NOTE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.COL_NOTE.HeaderText = "NOTE";
            this.COL_NOTE.MinimumWidth = 100;
            this.COL_NOTE.Name = "COL_NOTE";
            this.COL_NOTE.ReadOnly = true;
            //
            // COL_NUM_RES_LIST
            //
            this.COL_NUM_RES_LIST.HeaderText = "COL_NUM_RES_LIST";
            this.COL_NUM_RES_LIST.Name = "COL_NUM_RES_LIST";
            this.COL_NUM_RES_LIST.ReadOnly = true;
            //
            // COL_NUM_ALL
            //
            this.COL_NUM_ALL.HeaderText = "COL_NUM_ALL";
            this.COL_NUM_ALL.Name = "COL_NUM_ALL";
            this.COL_NUM_ALL.ReadOnly = true;
            //
            // TablePopupMenu
            //
            items = new ToolStripItem[7];
            items[0] = this.New1;
            items[1] = this.Detail1;
            items[2] = this.Delete1;
            items[3] = this.N1;
            items[4] = this.Booking1;
            items[5] = this.ReBooking1;
            items[6] = this.Close1;
            this.TablePopupMenu.Items.AddRange(items);
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.ShowImageMargin = false;
            this.TablePopupMenu.Size = new System.Drawing.Size(107, 142);
            //
            // New1
            //
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.Image = ((System.Drawing.Image)(resources.GetObject("New1.Image")));
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(106, 22);
            this.New1.Text = "New";
            //
            // Detail1
            //
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.Image = ((System.Drawing.Image)(resources.GetObject("Detail1.Image")));
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(106, 22);
            this.Detail1.Text = "Detail";
            //
            // Delete1
            //
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.Image = ((System.Drawing.Image)(resources.GetObject("Delete1.Image")));
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(106, 22);
            this.Delete1.Text = "Delete";
            //
            // N1
            //
            this.ActionList1.SetAction(this.N1, null);
            this.N1.Name = "N1";
            this.N1.Size = new System.Drawing.Size(103, 6);
            //
            // Booking1
            //
            this.ActionList1.SetAction(this.Booking1, this.BookActionF);
            this.Booking1.Image = ((System.Drawing.Image)(resources.GetObject("Booking1.Image")));
            this.Booking1.ImageTransparentColor = System.Drawing.Color.White;
            this.Booking1.Name = "Booking1";
            this.Booking1.Size = new System.Drawing.Size(106, 22);
            this.Booking1.Text = "Booking";
            //
            // ReBooking1
            //
            this.ActionList1.SetAction(this.ReBooking1, this.ReBookActionF);
            this.ReBooking1.Image = ((System.Drawing.Image)(resources.GetObject("ReBooking1.Image")));
            this.ReBooking1.ImageTransparentColor = System.Drawing.Color.White;
            this.ReBooking1.Name = "ReBooking1";
            this.ReBooking1.Size = new System.Drawing.Size(106, 22);
            this.ReBooking1.Text = "ReBooking";
            //
            // Close1
            //
            this.ActionList1.SetAction(this.Close1, this.CloseActionF);
            this.Close1.Image = ((System.Drawing.Image)(resources.GetObject("Close1.Image")));
            this.Close1.ImageTransparentColor = System.Drawing.Color.White;
            this.Close1.Name = "Close1";
            this.Close1.Size = new System.Drawing.Size(106, 22);
            this.Close1.Text = "Close";
            //
            // VImageList1
            //
            this.VImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("VImageList1.ImageStream")));
            this.VImageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The image strip of the shipped resources is not here; the key names apply only when it is.
            if (this.VImageList1.Images.Count > 0) {
            this.VImageList1.Images.SetKeyName(0, "0.bmp");
            this.VImageList1.Images.SetKeyName(1, "1.bmp");
            this.VImageList1.Images.SetKeyName(2, "2.bmp");
            this.VImageList1.Images.SetKeyName(3, "3.bmp");
            this.VImageList1.Images.SetKeyName(4, "4.bmp");
            this.VImageList1.Images.SetKeyName(5, "5.bmp");
            this.VImageList1.Images.SetKeyName(6, "6.bmp");
            this.VImageList1.Images.SetKeyName(7, "7.bmp");
            this.VImageList1.Images.SetKeyName(8, "8.bmp");
            this.VImageList1.Images.SetKeyName(9, "9.bmp");
            this.VImageList1.Images.SetKeyName(10, "10.bmp");
            this.VImageList1.Images.SetKeyName(11, "11.bmp");
            this.VImageList1.Images.SetKeyName(12, "12.bmp");
            this.VImageList1.Images.SetKeyName(13, "13.bmp");
            this.VImageList1.Images.SetKeyName(14, "14.bmp");
            this.VImageList1.Images.SetKeyName(15, "15.bmp");
            this.VImageList1.Images.SetKeyName(16, "16.bmp");
            this.VImageList1.Images.SetKeyName(17, "17.bmp");
            this.VImageList1.Images.SetKeyName(18, "18.bmp");
            this.VImageList1.Images.SetKeyName(19, "19.bmp");
            this.VImageList1.Images.SetKeyName(20, "20.bmp");
            this.VImageList1.Images.SetKeyName(21, "21.bmp");
            this.VImageList1.Images.SetKeyName(22, "22.bmp");
            this.VImageList1.Images.SetKeyName(23, "23.bmp");
            this.VImageList1.Images.SetKeyName(24, "24.bmp");
            this.VImageList1.Images.SetKeyName(25, "25.bmp");
            this.VImageList1.Images.SetKeyName(26, "26.bmp");
            this.VImageList1.Images.SetKeyName(27, "27.bmp");
            this.VImageList1.Images.SetKeyName(28, "28.bmp");
            this.VImageList1.Images.SetKeyName(29, "29.bmp");
            this.VImageList1.Images.SetKeyName(30, "30.bmp");
            this.VImageList1.Images.SetKeyName(31, "31.bmp");
            this.VImageList1.Images.SetKeyName(32, "32.bmp");
            this.VImageList1.Images.SetKeyName(33, "33.bmp");
            this.VImageList1.Images.SetKeyName(34, "34.bmp");
            this.VImageList1.Images.SetKeyName(35, "35.bmp");
            this.VImageList1.Images.SetKeyName(36, "36.bmp");
            this.VImageList1.Images.SetKeyName(37, "37.bmp");
            this.VImageList1.Images.SetKeyName(38, "38.bmp");
            this.VImageList1.Images.SetKeyName(39, "39.bmp");
            this.VImageList1.Images.SetKeyName(40, "40.bmp");
            this.VImageList1.Images.SetKeyName(41, "41.bmp");
            this.VImageList1.Images.SetKeyName(42, "42.bmp");
            this.VImageList1.Images.SetKeyName(43, "43.bmp");
            this.VImageList1.Images.SetKeyName(44, "44.bmp");
            this.VImageList1.Images.SetKeyName(45, "45.bmp");
            this.VImageList1.Images.SetKeyName(46, "46.bmp");
            this.VImageList1.Images.SetKeyName(47, "47.bmp");
            this.VImageList1.Images.SetKeyName(48, "48.bmp");
            this.VImageList1.Images.SetKeyName(49, "49.bmp");
            this.VImageList1.Images.SetKeyName(50, "50.bmp");
            this.VImageList1.Images.SetKeyName(51, "51.bmp");
            this.VImageList1.Images.SetKeyName(52, "52.bmp");
            this.VImageList1.Images.SetKeyName(53, "53.bmp");
            this.VImageList1.Images.SetKeyName(54, "54.bmp");
            this.VImageList1.Images.SetKeyName(55, "55.bmp");
            this.VImageList1.Images.SetKeyName(56, "56.bmp");
            this.VImageList1.Images.SetKeyName(57, "57.bmp");
            this.VImageList1.Images.SetKeyName(58, "58.bmp");
            this.VImageList1.Images.SetKeyName(59, "59.bmp");
            this.VImageList1.Images.SetKeyName(60, "60.bmp");
            this.VImageList1.Images.SetKeyName(61, "61.bmp");
            this.VImageList1.Images.SetKeyName(62, "62.bmp");
            this.VImageList1.Images.SetKeyName(63, "63.bmp");
            this.VImageList1.Images.SetKeyName(64, "64.bmp");
            this.VImageList1.Images.SetKeyName(65, "65.bmp");
            this.VImageList1.Images.SetKeyName(66, "66.bmp");
            this.VImageList1.Images.SetKeyName(67, "67.bmp");
            this.VImageList1.Images.SetKeyName(68, "68.bmp");
            this.VImageList1.Images.SetKeyName(69, "69.bmp");
            this.VImageList1.Images.SetKeyName(70, "70.bmp");
            this.VImageList1.Images.SetKeyName(71, "71.bmp");
            this.VImageList1.Images.SetKeyName(72, "72.bmp");
            this.VImageList1.Images.SetKeyName(73, "73.bmp");
            this.VImageList1.Images.SetKeyName(74, "74.bmp");
            this.VImageList1.Images.SetKeyName(75, "75.bmp");
            this.VImageList1.Images.SetKeyName(76, "76.bmp");
            this.VImageList1.Images.SetKeyName(77, "77.bmp");
            this.VImageList1.Images.SetKeyName(78, "78.bmp");
            this.VImageList1.Images.SetKeyName(79, "79.bmp");
            this.VImageList1.Images.SetKeyName(80, "80.bmp");
            this.VImageList1.Images.SetKeyName(81, "81.bmp");
            this.VImageList1.Images.SetKeyName(82, "82.bmp");
            this.VImageList1.Images.SetKeyName(83, "83.bmp");
            this.VImageList1.Images.SetKeyName(84, "84.bmp");
            this.VImageList1.Images.SetKeyName(85, "85.bmp");
            this.VImageList1.Images.SetKeyName(86, "86.bmp");
            this.VImageList1.Images.SetKeyName(87, "87.bmp");
            this.VImageList1.Images.SetKeyName(88, "88.bmp");
            this.VImageList1.Images.SetKeyName(89, "89.bmp");
            this.VImageList1.Images.SetKeyName(90, "90.bmp");
            this.VImageList1.Images.SetKeyName(91, "91.bmp");
            this.VImageList1.Images.SetKeyName(92, "92.bmp");
            this.VImageList1.Images.SetKeyName(93, "93.bmp");
            this.VImageList1.Images.SetKeyName(94, "94.bmp");
            this.VImageList1.Images.SetKeyName(95, "95.bmp");
            this.VImageList1.Images.SetKeyName(96, "96.bmp");
            this.VImageList1.Images.SetKeyName(97, "97.bmp");
            this.VImageList1.Images.SetKeyName(98, "98.bmp");
            this.VImageList1.Images.SetKeyName(99, "99.bmp");
            this.VImageList1.Images.SetKeyName(100, "100.bmp");
            this.VImageList1.Images.SetKeyName(101, "101.bmp");
            this.VImageList1.Images.SetKeyName(102, "102.bmp");
            this.VImageList1.Images.SetKeyName(103, "103.bmp");
            this.VImageList1.Images.SetKeyName(104, "104.bmp");
            this.VImageList1.Images.SetKeyName(105, "105.bmp");
            this.VImageList1.Images.SetKeyName(106, "106.bmp");
            this.VImageList1.Images.SetKeyName(107, "107.bmp");
            this.VImageList1.Images.SetKeyName(108, "108.bmp");
            this.VImageList1.Images.SetKeyName(109, "109.bmp");
            this.VImageList1.Images.SetKeyName(110, "110.bmp");
            this.VImageList1.Images.SetKeyName(111, "111.bmp");
            this.VImageList1.Images.SetKeyName(112, "112.bmp");
            this.VImageList1.Images.SetKeyName(113, "113.bmp");
            this.VImageList1.Images.SetKeyName(114, "114.bmp");
            this.VImageList1.Images.SetKeyName(115, "115.bmp");
            this.VImageList1.Images.SetKeyName(116, "116.bmp");
            this.VImageList1.Images.SetKeyName(117, "117.bmp");
            this.VImageList1.Images.SetKeyName(118, "118.bmp");
            this.VImageList1.Images.SetKeyName(119, "119.bmp");
            this.VImageList1.Images.SetKeyName(120, "120.bmp");
            this.VImageList1.Images.SetKeyName(121, "121.bmp");
            this.VImageList1.Images.SetKeyName(122, "122.bmp");
            this.VImageList1.Images.SetKeyName(123, "123.bmp");
            this.VImageList1.Images.SetKeyName(124, "124.bmp");
            this.VImageList1.Images.SetKeyName(125, "125.bmp");
            this.VImageList1.Images.SetKeyName(126, "126.bmp");
            this.VImageList1.Images.SetKeyName(127, "127.bmp");
            this.VImageList1.Images.SetKeyName(128, "128.bmp");
            this.VImageList1.Images.SetKeyName(129, "129.bmp");
            this.VImageList1.Images.SetKeyName(130, "130.bmp");
            this.VImageList1.Images.SetKeyName(131, "131.bmp");
            this.VImageList1.Images.SetKeyName(132, "132.bmp");
            this.VImageList1.Images.SetKeyName(133, "133.bmp");
            this.VImageList1.Images.SetKeyName(134, "134.bmp");
            this.VImageList1.Images.SetKeyName(135, "135.bmp");
            this.VImageList1.Images.SetKeyName(136, "136.bmp");
            this.VImageList1.Images.SetKeyName(137, "137.bmp");
            this.VImageList1.Images.SetKeyName(138, "138.bmp");
            this.VImageList1.Images.SetKeyName(139, "139.bmp");
            this.VImageList1.Images.SetKeyName(140, "140.bmp");
            this.VImageList1.Images.SetKeyName(141, "141.bmp");
            this.VImageList1.Images.SetKeyName(142, "142.bmp");
            this.VImageList1.Images.SetKeyName(143, "143.bmp");
            this.VImageList1.Images.SetKeyName(144, "144.bmp");
            this.VImageList1.Images.SetKeyName(145, "145.bmp");
            this.VImageList1.Images.SetKeyName(146, "146.bmp");
            this.VImageList1.Images.SetKeyName(147, "147.bmp");
            this.VImageList1.Images.SetKeyName(148, "148.bmp");
            this.VImageList1.Images.SetKeyName(149, "149.bmp");
            this.VImageList1.Images.SetKeyName(150, "150.bmp");
            this.VImageList1.Images.SetKeyName(151, "151.bmp");
            this.VImageList1.Images.SetKeyName(152, "152.bmp");
            this.VImageList1.Images.SetKeyName(153, "153.bmp");
            this.VImageList1.Images.SetKeyName(154, "154.bmp");
            this.VImageList1.Images.SetKeyName(155, "155.bmp");
            this.VImageList1.Images.SetKeyName(156, "156.bmp");
            this.VImageList1.Images.SetKeyName(157, "157.bmp");
            this.VImageList1.Images.SetKeyName(158, "158.bmp");
            this.VImageList1.Images.SetKeyName(159, "159.bmp");
            this.VImageList1.Images.SetKeyName(160, "160.bmp");
            this.VImageList1.Images.SetKeyName(161, "161.bmp");
            }
            //
            // VPageControl1
            //
            this.VPageControl1.ActivePage = this.TntTabSheet1;
            this.VPageControl1.ActivePageIndex = 0;
            this.VPageControl1.Controls.Add(this.TntTabSheet1);
            this.VPageControl1.Controls.Add(this.TntTabSheet2);
            this.VPageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPageControl1.ImageList = this.BaseImageListSmall;
            this.VPageControl1.Location = new System.Drawing.Point(0, 0);
            this.VPageControl1.Name = "VPageControl1";
            this.VPageControl1.SelectedIndex = 0;
            this.VPageControl1.Size = new System.Drawing.Size(768, 155);
            this.VPageControl1.TabIndex = 1;
            //
            // TntTabSheet1
            //
            this.ActionList1.SetAction(this.TntTabSheet1, null);
            this.TntTabSheet1.Controls.Add(this.VLabel1);
            this.TntTabSheet1.Controls.Add(this.VLabel2);
            this.TntTabSheet1.Controls.Add(this.VLabel3);
            this.TntTabSheet1.Controls.Add(this.VLabel4);
            this.TntTabSheet1.Controls.Add(this.VLabel5);
            this.TntTabSheet1.Controls.Add(this.PlanVariantsVLabel);
            this.TntTabSheet1.Controls.Add(this.VLabel7);
            this.TntTabSheet1.Controls.Add(this.YearFromVComboBox);
            this.TntTabSheet1.Controls.Add(this.YearToVComboBox);
            this.TntTabSheet1.Controls.Add(this.PeriodFromVComboBox);
            this.TntTabSheet1.Controls.Add(this.AreasComboBox);
            this.TntTabSheet1.Controls.Add(this.PeriodToVComboBox);
            this.TntTabSheet1.Controls.Add(this.PlanVariantsVComboBox);
            this.TntTabSheet1.Controls.Add(this.StateVComboBox);
            this.TntTabSheet1.ImageIndex = 13;
            this.TntTabSheet1.Location = new System.Drawing.Point(4, 22);
            this.TntTabSheet1.Name = "TntTabSheet1";
            this.TntTabSheet1.Size = new System.Drawing.Size(760, 129);
            this.TntTabSheet1.TabIndex = 0;
            this.TntTabSheet1.Text = "Default";
            //
            // VLabel1
            //
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.BackColor = System.Drawing.Color.Transparent;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel1.Location = new System.Drawing.Point(8, 18);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(95, 13);
            this.VLabel1.TabIndex = 0;
            this.VLabel1.Text = "Costing Year From";
            this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel2
            //
            this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel2.AutoTruncate = true;
            this.VLabel2.BackColor = System.Drawing.Color.Transparent;
            this.VLabel2.CheckBox = null;
            this.VLabel2.FocusControl = null;
            this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel2.Location = new System.Drawing.Point(299, 19);
            this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel2.Name = "VLabel2";
            this.VLabel2.Size = new System.Drawing.Size(83, 13);
            this.VLabel2.TabIndex = 1;
            this.VLabel2.Text = "Costing Year To";
            this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel3
            //
            this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel3.AutoTruncate = true;
            this.VLabel3.BackColor = System.Drawing.Color.Transparent;
            this.VLabel3.CheckBox = null;
            this.VLabel3.FocusControl = null;
            this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel3.Location = new System.Drawing.Point(41, 41);
            this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel3.Name = "VLabel3";
            this.VLabel3.Size = new System.Drawing.Size(62, 13);
            this.VLabel3.TabIndex = 2;
            this.VLabel3.Text = "Period from";
            this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel4
            //
            this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel4.AutoTruncate = true;
            this.VLabel4.BackColor = System.Drawing.Color.Transparent;
            this.VLabel4.CheckBox = null;
            this.VLabel4.FocusControl = null;
            this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel4.Location = new System.Drawing.Point(332, 44);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new System.Drawing.Size(50, 13);
            this.VLabel4.TabIndex = 3;
            this.VLabel4.Text = "Period to";
            this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel5
            //
            this.VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel5.AutoTruncate = true;
            this.VLabel5.BackColor = System.Drawing.Color.Transparent;
            this.VLabel5.CheckBox = null;
            this.VLabel5.FocusControl = null;
            this.VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel5.Location = new System.Drawing.Point(34, 68);
            this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel5.Name = "VLabel5";
            this.VLabel5.Size = new System.Drawing.Size(69, 13);
            this.VLabel5.TabIndex = 4;
            this.VLabel5.Text = "Costing Area";
            this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // PlanVariantsVLabel
            //
            this.PlanVariantsVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PlanVariantsVLabel.AutoTruncate = true;
            this.PlanVariantsVLabel.BackColor = System.Drawing.Color.Transparent;
            this.PlanVariantsVLabel.CheckBox = null;
            this.PlanVariantsVLabel.FocusControl = null;
            this.PlanVariantsVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PlanVariantsVLabel.Location = new System.Drawing.Point(318, 69);
            this.PlanVariantsVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PlanVariantsVLabel.Name = "PlanVariantsVLabel";
            this.PlanVariantsVLabel.Size = new System.Drawing.Size(64, 13);
            this.PlanVariantsVLabel.TabIndex = 5;
            this.PlanVariantsVLabel.Text = "Plan Variant";
            this.PlanVariantsVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel7
            //
            this.VLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel7.AutoTruncate = true;
            this.VLabel7.BackColor = System.Drawing.Color.Transparent;
            this.VLabel7.CheckBox = null;
            this.VLabel7.FocusControl = null;
            this.VLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel7.Location = new System.Drawing.Point(349, 93);
            this.VLabel7.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel7.Name = "VLabel7";
            this.VLabel7.Size = new System.Drawing.Size(33, 13);
            this.VLabel7.TabIndex = 6;
            this.VLabel7.Text = "State";
            this.VLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // YearFromVComboBox
            //
            this.YearFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.YearFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.YearFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.YearFromVComboBox.Delimiter = '|';
            this.YearFromVComboBox.DropDownColumns = 1;
            this.YearFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearFromVComboBox.ItemHeight = 13;
            this.YearFromVComboBox.ItemIndex = -1;
            this.YearFromVComboBox.LicenseCode = null;
            this.YearFromVComboBox.Location = new System.Drawing.Point(112, 15);
            this.YearFromVComboBox.Name = "YearFromVComboBox";
            this.YearFromVComboBox.Required = false;
            this.YearFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearFromVComboBox.Size = new System.Drawing.Size(150, 21);
            this.YearFromVComboBox.TabIndex = 0;
            this.YearFromVComboBox.VItems = null;
            this.YearFromVComboBox.SelectionChangeCommitted += new System.EventHandler(this.YearFromVComboBoxChange);
            //
            // YearToVComboBox
            //
            this.YearToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.YearToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.YearToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.YearToVComboBox.Delimiter = '|';
            this.YearToVComboBox.DropDownColumns = 1;
            this.YearToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.YearToVComboBox.ItemHeight = 13;
            this.YearToVComboBox.ItemIndex = -1;
            this.YearToVComboBox.LicenseCode = null;
            this.YearToVComboBox.Location = new System.Drawing.Point(390, 15);
            this.YearToVComboBox.Name = "YearToVComboBox";
            this.YearToVComboBox.Required = false;
            this.YearToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.YearToVComboBox.Size = new System.Drawing.Size(150, 21);
            this.YearToVComboBox.TabIndex = 1;
            this.YearToVComboBox.VItems = null;
            this.YearToVComboBox.SelectionChangeCommitted += new System.EventHandler(this.YearToVComboBoxChange);
            //
            // PeriodFromVComboBox
            //
            this.PeriodFromVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PeriodFromVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.PeriodFromVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.PeriodFromVComboBox.Delimiter = '|';
            this.PeriodFromVComboBox.DropDownColumns = 1;
            this.PeriodFromVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodFromVComboBox.ItemHeight = 13;
            this.PeriodFromVComboBox.ItemIndex = -1;
            this.PeriodFromVComboBox.LicenseCode = null;
            this.PeriodFromVComboBox.Location = new System.Drawing.Point(112, 39);
            this.PeriodFromVComboBox.Name = "PeriodFromVComboBox";
            this.PeriodFromVComboBox.Required = false;
            this.PeriodFromVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PeriodFromVComboBox.Size = new System.Drawing.Size(150, 21);
            this.PeriodFromVComboBox.TabIndex = 2;
            this.PeriodFromVComboBox.VItems = null;
            //
            // AreasComboBox
            //
            this.AreasComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.AreasComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.AreasComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.AreasComboBox.Delimiter = '|';
            this.AreasComboBox.DropDownColumns = 1;
            this.AreasComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AreasComboBox.ItemHeight = 13;
            this.AreasComboBox.ItemIndex = -1;
            this.AreasComboBox.LicenseCode = null;
            this.AreasComboBox.Location = new System.Drawing.Point(112, 63);
            this.AreasComboBox.Name = "AreasComboBox";
            this.AreasComboBox.Required = false;
            this.AreasComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.AreasComboBox.Size = new System.Drawing.Size(150, 21);
            this.AreasComboBox.TabIndex = 3;
            this.AreasComboBox.VItems = null;
            this.AreasComboBox.SelectionChangeCommitted += new System.EventHandler(this.AreasComboBoxChange);
            //
            // PeriodToVComboBox
            //
            this.PeriodToVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PeriodToVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.PeriodToVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.PeriodToVComboBox.Delimiter = '|';
            this.PeriodToVComboBox.DropDownColumns = 1;
            this.PeriodToVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PeriodToVComboBox.ItemHeight = 13;
            this.PeriodToVComboBox.ItemIndex = -1;
            this.PeriodToVComboBox.LicenseCode = null;
            this.PeriodToVComboBox.Location = new System.Drawing.Point(390, 40);
            this.PeriodToVComboBox.Name = "PeriodToVComboBox";
            this.PeriodToVComboBox.Required = false;
            this.PeriodToVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PeriodToVComboBox.Size = new System.Drawing.Size(150, 21);
            this.PeriodToVComboBox.TabIndex = 4;
            this.PeriodToVComboBox.VItems = null;
            //
            // PlanVariantsVComboBox
            //
            this.PlanVariantsVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.PlanVariantsVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.PlanVariantsVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.PlanVariantsVComboBox.Delimiter = '|';
            this.PlanVariantsVComboBox.DropDownColumns = 1;
            this.PlanVariantsVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PlanVariantsVComboBox.ItemHeight = 13;
            this.PlanVariantsVComboBox.ItemIndex = -1;
            this.PlanVariantsVComboBox.LicenseCode = null;
            this.PlanVariantsVComboBox.Location = new System.Drawing.Point(390, 64);
            this.PlanVariantsVComboBox.Name = "PlanVariantsVComboBox";
            this.PlanVariantsVComboBox.Required = false;
            this.PlanVariantsVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PlanVariantsVComboBox.Size = new System.Drawing.Size(150, 21);
            this.PlanVariantsVComboBox.TabIndex = 5;
            this.PlanVariantsVComboBox.VItems = null;
            //
            // StateVComboBox
            //
            this.StateVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.StateVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.StateVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.StateVComboBox.Delimiter = '|';
            this.StateVComboBox.DropDownColumns = 1;
            this.StateVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StateVComboBox.ItemHeight = 13;
            this.StateVComboBox.ItemIndex = -1;
            this.StateVComboBox.LicenseCode = null;
            this.StateVComboBox.Location = new System.Drawing.Point(390, 88);
            this.StateVComboBox.Name = "StateVComboBox";
            this.StateVComboBox.Required = false;
            this.StateVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.StateVComboBox.Size = new System.Drawing.Size(150, 21);
            this.StateVComboBox.TabIndex = 6;
            this.StateVComboBox.VItems = null;
            //
            // TntTabSheet2
            //
            this.ActionList1.SetAction(this.TntTabSheet2, null);
            this.TntTabSheet2.Controls.Add(this.VLabel6);
            this.TntTabSheet2.Controls.Add(this.VLabel8);
            this.TntTabSheet2.Controls.Add(this.FormulaVariantVEditPanel);
            this.TntTabSheet2.Controls.Add(this.CodeSessionVEdit);
            this.TntTabSheet2.ImageIndex = 13;
            this.TntTabSheet2.Location = new System.Drawing.Point(4, 22);
            this.TntTabSheet2.Name = "TntTabSheet2";
            this.TntTabSheet2.Size = new System.Drawing.Size(760, 129);
            this.TntTabSheet2.TabIndex = 1;
            this.TntTabSheet2.Text = "Details";
            //
            // VLabel6
            //
            this.VLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel6.AutoTruncate = true;
            this.VLabel6.BackColor = System.Drawing.Color.Transparent;
            this.VLabel6.CheckBox = null;
            this.VLabel6.FocusControl = null;
            this.VLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel6.Location = new System.Drawing.Point(83, 14);
            this.VLabel6.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel6.Name = "VLabel6";
            this.VLabel6.Size = new System.Drawing.Size(82, 13);
            this.VLabel6.TabIndex = 0;
            this.VLabel6.Text = "Formula Variant";
            this.VLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel8
            //
            this.VLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel8.AutoTruncate = true;
            this.VLabel8.BackColor = System.Drawing.Color.Transparent;
            this.VLabel8.CheckBox = null;
            this.VLabel8.FocusControl = null;
            this.VLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel8.Location = new System.Drawing.Point(92, 42);
            this.VLabel8.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel8.Name = "VLabel8";
            this.VLabel8.Size = new System.Drawing.Size(73, 13);
            this.VLabel8.TabIndex = 1;
            this.VLabel8.Text = "Session Name";
            this.VLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // FormulaVariantVEditPanel
            //
            this.FormulaVariantVEditPanel.Bitmap = null;
            this.FormulaVariantVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormulaVariantVEditPanel.Location = new System.Drawing.Point(175, 12);
            this.FormulaVariantVEditPanel.MaxLength = 32767;
            this.FormulaVariantVEditPanel.Name = "FormulaVariantVEditPanel";
            this.FormulaVariantVEditPanel.Required = false;
            this.FormulaVariantVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormulaVariantVEditPanel.Size = new System.Drawing.Size(121, 21);
            this.FormulaVariantVEditPanel.TabIndex = 0;
            this.FormulaVariantVEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.FormulaVariantVEditPanelButtonClick);
            //
            // CodeSessionVEdit
            //
            this.CodeSessionVEdit.Location = new System.Drawing.Point(175, 38);
            this.CodeSessionVEdit.Name = "CodeSessionVEdit";
            this.CodeSessionVEdit.Required = false;
            this.CodeSessionVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CodeSessionVEdit.Size = new System.Drawing.Size(251, 21);
            this.CodeSessionVEdit.TabIndex = 1;
            //
            // ActionList1
            //
            this.ActionList1.ActionImages = this.VImageList1;
            this.ActionList1.Actions.Add(this.CloseActionF);
            this.ActionList1.Actions.Add(this.ReBookActionF);
            this.ActionList1.Actions.Add(this.BookActionF);
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(263, 2);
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
            this.NewAction.ImageIndex = 7;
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
            this.DetailAction.ImageIndex = 32;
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
            this.DeleteAction.ImageIndex = 10;
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            //
            // BookActionF
            //
            this.BookActionF.Category = "";
            this.BookActionF.Checked = false;
            this.BookActionF.ID = "BookActionF";
            this.BookActionF.ImageIndex = 92;
            this.BookActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.BookActionF.Text = "Booking";
            this.BookActionF.ToolTipText = "";
            this.BookActionF.Execute += new System.EventHandler(this.BookActionExecute);
            //
            // ReBookActionF
            //
            this.ReBookActionF.Category = "";
            this.ReBookActionF.Checked = false;
            this.ReBookActionF.ID = "ReBookActionF";
            this.ReBookActionF.ImageIndex = 15;
            this.ReBookActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ReBookActionF.Text = "ReBooking";
            this.ReBookActionF.ToolTipText = "";
            this.ReBookActionF.Execute += new System.EventHandler(this.ReBookActionExecute);
            //
            // CloseActionF
            //
            this.CloseActionF.Category = "";
            this.CloseActionF.Checked = false;
            this.CloseActionF.ID = "CloseActionF";
            this.CloseActionF.ImageIndex = 75;
            this.CloseActionF.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.CloseActionF.Text = "Close";
            this.CloseActionF.ToolTipText = "";
            this.CloseActionF.Execute += new System.EventHandler(this.CloseActionExecute);
            //
            // ListTranslator
            //
            this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point(179, 2);
            this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.Module = "xtemplates";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new System.Drawing.Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            //
            // TVSessionListFrame
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ListTranslator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVSessionListFrame";
            this.Size = new System.Drawing.Size(768, 492);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.VPageControl1.ResumeLayout(false);
            this.TntTabSheet1.ResumeLayout(false);
            this.TntTabSheet1.PerformLayout();
            this.TntTabSheet2.ResumeLayout(false);
            this.TntTabSheet2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The three booking actions call methods on the state itself, while New, Detail and Delete
        /// go through the controller returned by GetController.
        /// </summary>
        private void CloseActionExecute(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.CloseActionState();
            }
        }
        private void ReBookActionExecute(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.ReBookActionState();
            }
        }
        private void BookActionExecute(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.Booking();
            }
        }
        /// <summary>
        /// Detail opens the session by moving the controller to its next page.
        /// </summary>
        private void DetailActionExecute(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.GetController().NextPage();
            }
        }
        private void DeleteActionExecute(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.GetController().Delete();
            }
        }
        private void NewActionExecute(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.GetController().Create();
            }
        }
        /// <summary>
        /// Raised through OnButtonClick, which passes only the sender; choosing the variant is left
        /// to SelectFormulaVariant.
        /// </summary>
        private void FormulaVariantVEditPanelButtonClick(System.Object Sender) {
            if (mState != null) {
                mState.SelectFormulaVariant();
            }
        }
        /// <summary>
        /// This is wired to SelectionChangeCommitted, which fires only on a user pick. Filling the
        /// combos from code therefore does not start this refill again.
        /// </summary>
        private void AreasComboBoxChange(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.FillPlanVariants();
            }
        }
        /// <summary>
        /// Mirrors the from-year handler: a newly picked to-year refills only the to-period list.
        /// </summary>
        private void YearToVComboBoxChange(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.FillToPeriodsComboBox();
            }
        }
        /// <summary>
        /// A new from-year refills only the from-period list. The period combos have no handlers of
        /// their own.
        /// </summary>
        private void YearFromVComboBoxChange(System.Object Sender, System.EventArgs e) {
            if (mState != null) {
                mState.FillFromPeriodsComboBox();
            }
        }
        
        /// <summary>
        /// When A_0 is false, the components container is left alone and only the base class
        /// disposes.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0) {
            // When A_0 is true, the components container is released first, and base.Dispose(true)
            // still runs if that throws.
            if (A_0) { try { _dispose(); } finally { base.Dispose(true); } }
            else base.Dispose(false);
        }
    }
}
