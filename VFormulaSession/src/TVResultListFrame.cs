/*
 * A Windows Forms user control that shows result rows in a grid and routes the grid's popup menu
 * and cell clicks to a ResultListState. InitializeComponent builds the grid, its sixteen read-only
 * columns, the three-item popup menu, an action list that ties each menu item to an action, and a
 * translator for the "Result" module. Each action's Execute handler asks the state for its
 * controller and calls Create, NextPage or Delete on it. SetState must be called before any of
 * this has an effect. Dispose releases the component container before the base control.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VarCom10;
using VCostingHelper;
using Burkovsky.Controls;

namespace VFormulaSession
{
	/// <summary>
	/// Read-only result list whose menu actions are forwarded to the controller of the current
	/// state.
	/// </summary>
	public class TVResultListFrame : VarCom10.ImageListUserControl
	{
        #region Designer generated code
        public VarCom10.TVPanel Panel_Aligner;
        /// <summary>
        /// Has the popup menu attached and full-row selection on; its CellClick and OnCanEditCell
        /// events are wired to GridResultClickCell and GridResultCanEditCell.
        /// </summary>
        public VarCom10.VStateGrid GridResult;
        /// <summary>
        /// Hidden at run time; it links New1, Detail1 and Delete1 to NewAction, DetailAction and
        /// DeleteAction through SetAction.
        /// </summary>
        public VarCom10.TTntActionList ActionList1;

        /// <summary>
        /// Execute on these is wired to NewActionExecute, DeleteActionExecute and
        /// DetailActionExecute respectively.
        /// </summary>
        public Burkovsky.Controls.TTntAction NewAction;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public Burkovsky.Controls.TTntAction DetailAction;

        public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
        public System.Windows.Forms.ToolStripMenuItem New1;
        public System.Windows.Forms.ToolStripMenuItem Detail1;
        public System.Windows.Forms.ToolStripMenuItem Delete1;

        public VarCom10.TVTranslator ListTranslator;

        public System.Windows.Forms.ImageList VImageList1;
        private VarCom10.VDataGridEditColumn COL_FORMULA_VARIANT;
        private VarCom10.VDataGridEditColumn COL_FORMULA_STEP;
        private VarCom10.VDataGridEditColumn COL_FORMULA_DESCRIPTION;
        private VarCom10.VDataGridEditColumn COL_YEAR;
        private VarCom10.VDataGridEditColumn COL_PERIOD;
        private VarCom10.VDataGridEditColumn COL_AREA;
        private VarCom10.VDataGridEditColumn COL_PLAN_VARIANT;
        private VarCom10.VDataGridEditColumn COL_DATA;
        private VarCom10.VDataGridEditColumn COL_DOC_NO;
        private VarCom10.VDataGridEditColumn COL_TOTAL;
        private VarCom10.VDataGridEditColumn COL_FIX;
        private VarCom10.VDataGridEditColumn COL_VAR;
        private VarCom10.VDataGridEditColumn COL_QUANTITY;
        private VarCom10.VDataGridEditColumn COL_STATE;
        private VarCom10.VDataGridEditColumn COL_NOTE;
        private VarCom10.VDataGridEditColumn COL_NUM_CC_UNIT;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Layout is suspended and BeginInit is called on the grid, action list and translator
        /// before any property is set, and both are undone at the end, so these controls take their
        /// settings as one batch. The key names on VImageList1 are set only when the resource
        /// stream supplied images.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVResultListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.GridResult = new VarCom10.VStateGrid();
            this.COL_FORMULA_VARIANT = new VarCom10.VDataGridEditColumn();
            this.COL_FORMULA_STEP = new VarCom10.VDataGridEditColumn();
            this.COL_FORMULA_DESCRIPTION = new VarCom10.VDataGridEditColumn();
            this.COL_YEAR = new VarCom10.VDataGridEditColumn();
            this.COL_PERIOD = new VarCom10.VDataGridEditColumn();
            this.COL_AREA = new VarCom10.VDataGridEditColumn();
            this.COL_PLAN_VARIANT = new VarCom10.VDataGridEditColumn();
            this.COL_DATA = new VarCom10.VDataGridEditColumn();
            this.COL_DOC_NO = new VarCom10.VDataGridEditColumn();
            this.COL_TOTAL = new VarCom10.VDataGridEditColumn();
            this.COL_FIX = new VarCom10.VDataGridEditColumn();
            this.COL_VAR = new VarCom10.VDataGridEditColumn();
            this.COL_QUANTITY = new VarCom10.VDataGridEditColumn();
            this.COL_STATE = new VarCom10.VDataGridEditColumn();
            this.COL_NOTE = new VarCom10.VDataGridEditColumn();
            this.COL_NUM_CC_UNIT = new VarCom10.VDataGridEditColumn();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.VImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.ListTranslator = new VarCom10.TVTranslator();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridResult)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Caption = null;
            this.Panel_Aligner.Controls.Add(this.GridResult);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(768, 492);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // GridResult
            // 
            this.GridResult.AdditionalExcelInfo = null;
            this.GridResult.AdvanceOnEnter = true;
            this.GridResult.AllowUserToDeleteRows = false;
            this.GridResult.AllowUserToOrderColumns = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.GridResult.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridResult.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("GridResult.ColumnHidden")));
            this.GridResult.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("GridResult.ColumnHide")));
            this.GridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.COL_FORMULA_VARIANT,
            this.COL_FORMULA_STEP,
            this.COL_FORMULA_DESCRIPTION,
            this.COL_YEAR,
            this.COL_PERIOD,
            this.COL_AREA,
            this.COL_PLAN_VARIANT,
            this.COL_DATA,
            this.COL_DOC_NO,
            this.COL_TOTAL,
            this.COL_FIX,
            this.COL_VAR,
            this.COL_QUANTITY,
            this.COL_STATE,
            this.COL_NOTE,
            this.COL_NUM_CC_UNIT});
            this.GridResult.ContextMenuStrip = this.TablePopupMenu;
            this.GridResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.GridResult.EditorMode = false;
            this.GridResult.FixedCols = 0;
            this.GridResult.GridImages = this.VImageList1;
            this.GridResult.Location = new System.Drawing.Point(0, 0);
            this.GridResult.Name = "GridResult";
            this.GridResult.ReadOnly = true;
            this.GridResult.RowsCount = 1;
            this.GridResult.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GridResult.RowTemplate.Height = 21;
            this.GridResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GridResult.ShowMaxMinDate = false;
            this.GridResult.ShowZero = true;
            this.GridResult.Size = new System.Drawing.Size(768, 492);
            this.GridResult.Sortable = false;
            this.GridResult.TabIndex = 0;
            this.GridResult.VFixedColumns = 0;
            this.GridResult.VRowSelection = true;
            this.GridResult.OnCanEditCell += new VarCom10.OnCanEditCellEvent(this.GridResultCanEditCell);
            this.GridResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridResultClickCell);
            // 
            // COL_FORMULA_VARIANT
            // 
            this.COL_FORMULA_VARIANT.HeaderText = "FORMULA_VARIANT";
            this.COL_FORMULA_VARIANT.Name = "COL_FORMULA_VARIANT";
            this.COL_FORMULA_VARIANT.ReadOnly = true;
            this.COL_FORMULA_VARIANT.Width = 64;
            // 
            // COL_FORMULA_STEP
            // 
            this.COL_FORMULA_STEP.HeaderText = "FORMULA_STEP";
            this.COL_FORMULA_STEP.Name = "COL_FORMULA_STEP";
            this.COL_FORMULA_STEP.ReadOnly = true;
            this.COL_FORMULA_STEP.Width = 64;
            // 
            // COL_FORMULA_DESCRIPTION
            // 
            this.COL_FORMULA_DESCRIPTION.HeaderText = "FORMULA_DESCRIPTION";
            this.COL_FORMULA_DESCRIPTION.Name = "COL_FORMULA_DESCRIPTION";
            this.COL_FORMULA_DESCRIPTION.ReadOnly = true;
            this.COL_FORMULA_DESCRIPTION.Width = 64;
            // 
            // COL_YEAR
            // 
            this.COL_YEAR.HeaderText = "YEAR";
            this.COL_YEAR.Name = "COL_YEAR";
            this.COL_YEAR.ReadOnly = true;
            this.COL_YEAR.Width = 64;
            // 
            // COL_PERIOD
            // 
            this.COL_PERIOD.HeaderText = "PERIOD";
            this.COL_PERIOD.Name = "COL_PERIOD";
            this.COL_PERIOD.ReadOnly = true;
            this.COL_PERIOD.Width = 64;
            // 
            // COL_AREA
            // 
            this.COL_AREA.HeaderText = "AREA";
            this.COL_AREA.Name = "COL_AREA";
            this.COL_AREA.ReadOnly = true;
            this.COL_AREA.Width = 64;
            // 
            // COL_PLAN_VARIANT
            // 
            this.COL_PLAN_VARIANT.HeaderText = "PLAN_VARIANT";
            this.COL_PLAN_VARIANT.Name = "COL_PLAN_VARIANT";
            this.COL_PLAN_VARIANT.ReadOnly = true;
            this.COL_PLAN_VARIANT.Width = 64;
            // 
            // COL_DATA
            // 
            this.COL_DATA.HeaderText = "DOC_DATE";
            this.COL_DATA.Name = "COL_DATA";
            this.COL_DATA.ReadOnly = true;
            this.COL_DATA.Width = 64;
            // 
            // COL_DOC_NO
            // 
            this.COL_DOC_NO.HeaderText = "DOC_NO";
            this.COL_DOC_NO.Name = "COL_DOC_NO";
            this.COL_DOC_NO.ReadOnly = true;
            this.COL_DOC_NO.Width = 64;
            // 
            // COL_TOTAL
            // 
            this.COL_TOTAL.HeaderText = "AMOUNT_TOTAL";
            this.COL_TOTAL.Name = "COL_TOTAL";
            this.COL_TOTAL.ReadOnly = true;
            this.COL_TOTAL.Width = 64;
            // 
            // COL_FIX
            // 
            this.COL_FIX.HeaderText = "AMOUNT_FIX";
            this.COL_FIX.Name = "COL_FIX";
            this.COL_FIX.ReadOnly = true;
            this.COL_FIX.Width = 64;
            // 
            // COL_VAR
            // 
            this.COL_VAR.HeaderText = "AMOUNT_VAR";
            this.COL_VAR.Name = "COL_VAR";
            this.COL_VAR.ReadOnly = true;
            this.COL_VAR.Width = 64;
            // 
            // COL_QUANTITY
            // 
            this.COL_QUANTITY.HeaderText = "QUANTITY";
            this.COL_QUANTITY.Name = "COL_QUANTITY";
            this.COL_QUANTITY.ReadOnly = true;
            this.COL_QUANTITY.Width = 64;
            // 
            // COL_STATE
            // 
            this.COL_STATE.HeaderText = "STATE";
            this.COL_STATE.Name = "COL_STATE";
            this.COL_STATE.ReadOnly = true;
            this.COL_STATE.Width = 64;
            // 
            // COL_NOTE
            // 
            this.COL_NOTE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.COL_NOTE.HeaderText = "NOTE";
            this.COL_NOTE.MinimumWidth = 100;
            this.COL_NOTE.Name = "COL_NOTE";
            this.COL_NOTE.ReadOnly = true;
            // 
            // COL_NUM_CC_UNIT
            // 
            this.COL_NUM_CC_UNIT.HeaderText = "COL_NUM_CC_UNIT";
            this.COL_NUM_CC_UNIT.Name = "COL_NUM_CC_UNIT";
            this.COL_NUM_CC_UNIT.ReadOnly = true;
            // 
            // TablePopupMenu
            // 
            this.TablePopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New1,
            this.Detail1,
            this.Delete1});
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.ShowImageMargin = false;
            this.TablePopupMenu.Size = new System.Drawing.Size(83, 70);
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.Image = ((System.Drawing.Image)(resources.GetObject("New1.Image")));
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(82, 22);
            this.New1.Text = "New";
            // 
            // Detail1
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.Image = ((System.Drawing.Image)(resources.GetObject("Detail1.Image")));
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(82, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.Image = ((System.Drawing.Image)(resources.GetObject("Delete1.Image")));
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(82, 22);
            this.Delete1.Text = "Delete";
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
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.VImageList1;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(248, 48);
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
            // ListTranslator
            // 
            this.ListTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ListTranslator.BackgroundImage")));
            this.ListTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ListTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListTranslator.DifferentParent = null;
            this.ListTranslator.Location = new System.Drawing.Point(52, 16);
            this.ListTranslator.MaximumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.MinimumSize = new System.Drawing.Size(26, 26);
            this.ListTranslator.Module = "Result";
            this.ListTranslator.Name = "ListTranslator";
            this.ListTranslator.ParentControl = this;
            this.ListTranslator.Size = new System.Drawing.Size(26, 26);
            this.ListTranslator.TabIndex = 2;
            // 
            // TVResultListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.ListTranslator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVResultListFrame";
            this.Size = new System.Drawing.Size(768, 492);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridResult)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ListTranslator)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Null until SetState is called; while null, the actions and cell clicks do nothing.
        /// </summary>
        protected ResultListState mState;

        public TVResultListFrame()
		{
			#region InitializeComponent
			// All initialization is in a separate method here.
			// Helps the Visual Studio .NET Designer work faster and more reliably.
			//
			try
			{
				InitializeComponent();
			}
			catch
			{
				// If InitializeComponent throws, the partly built control and its components are
				// disposed before the exception is rethrown, so no half-built control stays alive.
				base.Dispose(true);
				throw;
			}
			#endregion
		}

        /// <summary>
        /// Passing null turns the New, Detail and Delete actions and cell clicks into no-ops.
        /// </summary>
        public void SetState(ResultListState state)
        {
            mState = state;
        }

        /// <summary>
        /// Detail goes to the controller's NextPage. The controller is fetched again on every call,
        /// so a state swapped in by SetState takes effect on the next click.
        /// </summary>
        private void DetailActionExecute(object Sender, System.EventArgs e)
		{
            if (mState != null)
                mState.GetController().NextPage();
		}
        
        private void DeleteActionExecute(object Sender, System.EventArgs e)
		{
            if (mState != null)
			    mState.GetController().Delete();
		}
        
        private void NewActionExecute(object Sender, System.EventArgs e)
		{
            if (mState != null)
			    mState.GetController().Create();
		}

        /// <summary>
        /// The event arguments are ignored, so Click gets neither the row nor the column that was
        /// clicked.
        /// </summary>
        private void GridResultClickCell(object sender, DataGridViewCellEventArgs e)
        {
            if (mState != null)
                mState.Click();
        }

        private void GridResultCanEditCell(object sender, int ACol, int ARow, ref bool CanEdit)
        {
            // Every cell is refused for editing, so with EditOnEnter the grid still never opens an
            // editor and stays read-only.
            CanEdit = false;
        }

        /// <summary>
        /// Dispose the component container
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    // Runs in finally so the base control is disposed even when disposing the
                    // component container throws.
                    base.Dispose(true);
                }
            }
            else {
                // Finalizer path: the component container is left untouched and only the base
                // control's own cleanup runs.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Called only from Dispose(true).
        /// </summary>
        private void DisposeComponents()
        {
            // components is null if InitializeComponent failed before creating the container.
            if ((this.components != null)) {
                System.IDisposable disposable = this.components;
                if ((disposable != null)) {
                    disposable.Dispose();
                }
            }
        }
	}
}
