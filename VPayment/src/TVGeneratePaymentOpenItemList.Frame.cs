/*
 * Shows a list of open items in a grid and lets the user set or clear Stop and Split Payment marks
 * through a context menu. InitializeComponent builds the grid columns, the popup menu and the
 * actions. It binds each menu item to its action through ActionList1 and subscribes the grid
 * events. Each action Execute handler and each grid event handler passes its work to the
 * GeneratePaymentOpenItemListState held in mState. The exceptions are Detail, which has an empty
 * body, and NeedSettingsInfo, which returns a fixed key. The frame holds no row data; what the
 * grid shows and what a command changes both live in the state object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using VarCom10;

using VWE.Framework.Base;

using VWE.Framework.Base.Controls;


using VNomledgerDialogs;


using VFrameworkComponents;



namespace VPayment
{
    /// <summary>
    /// Liste der offenen Posten.
    /// </summary>
    public class TVGeneratePaymentOpenItemListFrame : ImageListUserControl {

		/// <summary>
		/// Docked to fill the control and the only parent of the grid; the action list, translator
		/// and details components are added to the control itself at fixed 26x26 or 24x24 sizes.
		/// </summary>
		public VarCom10.TVPanel Panel_Aligner;
		/// <summary>
		/// Runs in virtual mode with EditOnEnter and cell selection; users cannot add or delete
		/// rows, and the only context menu is TablePopupMenu.
		/// </summary>
		public VWE.Framework.Base.Controls.DBGrid Grid;
		/// <summary>
		/// Holds the ten stop and split payment actions and uses VImageList1 for their images; it
		/// is hidden, so it works only through the menu items bound to it with SetAction.
		/// </summary>
		public VarCom10.TTntActionList ActionList1;
		/// <summary>
		/// Actions
		/// </summary>
		public Burkovsky.Controls.TTntAction NewAction;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public Burkovsky.Controls.TTntAction DetailAction;
        /// <summary>
        /// The stop actions come in All and PA groups of set, clear and reverse; their handlers
        /// differ only in the flags they pass to the state.
        /// </summary>
        public Burkovsky.Controls.TTntAction SetStopToAllAction;
        public Burkovsky.Controls.TTntAction SetNoStopToAllAction;
        public Burkovsky.Controls.TTntAction SetReverseStopToAllAction;
        public Burkovsky.Controls.TTntAction SetStopToErrorsAction;
        public Burkovsky.Controls.TTntAction SetStopToPAAction;
        public Burkovsky.Controls.TTntAction SetNoStopToPAAction;
        public Burkovsky.Controls.TTntAction SetReverseStopToPAAction;
        /// <summary>
        /// Split payment has only PA actions, with no All counterparts.
        /// </summary>
        public Burkovsky.Controls.TTntAction SetSplitPaymentToPAAction;
        public Burkovsky.Controls.TTntAction SetNoSplitPaymentToPAAction;
        public Burkovsky.Controls.TTntAction SetReverseSplitPaymentToPAAction;
        /// <summary>
        /// Context menu strip in tables
        /// </summary>
        public VWE.Framework.Base.Controls.DBGridDefaultMenuStrip TablePopupMenu;
        /// <summary>
        /// The menu shows these items in the order of the items1 array, so Set Stop To Errors comes
        /// first even though it is declared after the All items.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem SetStopToAll1;
        public System.Windows.Forms.ToolStripMenuItem SetNoStopToAll1;
        public System.Windows.Forms.ToolStripMenuItem SetReverseStopToAll1;
        public System.Windows.Forms.ToolStripMenuItem SetStopToErrors1;
        /// <summary>
        /// Separates the commands over all items from the PA stop commands; N2 in turn sets off the
        /// split payment group.
        /// </summary>
        public System.Windows.Forms.ToolStripSeparator N1;
        public System.Windows.Forms.ToolStripMenuItem SetStopToPA1;
        public System.Windows.Forms.ToolStripMenuItem SetNoStopToPA1;
        public System.Windows.Forms.ToolStripMenuItem SetReverseStopToPA1;
        public System.Windows.Forms.ToolStripSeparator N2;
        public System.Windows.Forms.ToolStripMenuItem SetSplitPaymentToPA1;
        public System.Windows.Forms.ToolStripMenuItem SetNoSplitPaymentToPA1;
        public System.Windows.Forms.ToolStripMenuItem SetReverseSplitPaymentToPA1;
		/// <summary>
		/// Translates the control's texts under the module name GeneratePayment, with this control
		/// as its parent.
		/// </summary>
		public VarCom10.TVTranslator Translator;
		/// <summary>
		/// Both details components open the PersonalAccount module, one with the customer info form
		/// and one with the supplier info form; in this file they are only configured.
		/// </summary>
		public VarCom10.TVObjectDetails CustomerObjectDetails;
		public VarCom10.TVObjectDetails SupplierObjectDetails;
        /// <summary>
        /// Stop checkbox column, placed first in the grid. Display order comes from the items array
        /// in InitializeComponent, not from the numbers in these names; go by HeaderText to tell
        /// what a column holds.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Grid_column_14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_column_0;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_column_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colPostcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colTown;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ControlaccountCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_ControlaccountShortname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_column_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colSequenceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colProcessID;
        /// <summary>
        /// Date columns use the short date format "d", centered, with NullValue null so an empty
        /// date shows as a blank cell.
        /// </summary>
        private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_column_3;
        private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_colValueDate;
        private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_column_4;
        /// <summary>
        /// Due Days shows whole numbers only (DecimalPlaces 0), right-aligned.
        /// </summary>
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_column_7;
        /// <summary>
        /// Amount columns (original, open, settlement, discount, payment and split VAT) use two
        /// decimals with the "0.00" format.
        /// </summary>
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_8;
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_9;
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_10;
        private VWE.Framework.Base.Controls.DBGridViewDateTimeColumn Grid_colDiscountDate;
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_11;
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_12;
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_column_13;
        /// <summary>
        /// Error checkbox column; it sits near the end of the grid, just before SplitPayment.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn Grid_column_15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_column_6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_column_CostUnitCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colOpenItemType;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Grid_colSplitPayment;
        private VWE.Framework.Base.Controls.DBGridViewNumericColumn Grid_colSplitPaymentVAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn Grid_colTaxNumber;
		/// <summary>
		/// Holds 16x16 images at 8-bit depth for ActionList1.
		/// </summary>
		public System.Windows.Forms.ImageList VImageList1; 

        #region Klassendaten
        /// <summary>
        /// Klassenzustand
        /// </summary>
        protected GeneratePaymentOpenItemListState mState;
        #endregion

        /// <summary>
        /// Erzeugt den Frame.
        /// </summary>
        public TVGeneratePaymentOpenItemListFrame() {
            // mState is still null at this point, so events raised while the controls are built
            // reach no state.
            InitializeComponent();
        }

        #region Designer generated code
        /// <summary>
        /// Setzt den Zustand dieser Klasse.
        /// </summary>
        public void SetState(GeneratePaymentOpenItemListState state) {
            // Must be called before any action or grid event has an effect; passing null turns
            // every handler back into a no-op.
            mState = state;
        }

        /// <summary>
        /// Created first in InitializeComponent; the popup menu, action list and image list are
        /// constructed with it as their container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// see <see cref="ImageListUserControl.Dispose">ImageListUserControl.Dispose</see>
        /// </summary>
        /// <param name="disposing"></param>
        protected override  void Dispose(bool disposing) {
            // Disposes the component container that owns the popup menu, the action list and the
            // image list; the controls themselves are released by the base class.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Component Designer generated code
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewColumn[] items;
             System.Windows.Forms.ToolStripItem[] items1;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVGeneratePaymentOpenItemListFrame));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VWE.Framework.Base.Controls.DBGrid();
            this.Grid_column_14 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Grid_column_0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_column_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colPostcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colTown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ControlaccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_ControlaccountShortname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_column_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colSequenceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colProcessID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_column_3 = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            this.Grid_colValueDate = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            this.Grid_column_4 = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            this.Grid_column_5 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_column_7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_column_8 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_column_9 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_column_10 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_colDiscountDate = new VWE.Framework.Base.Controls.DBGridViewDateTimeColumn();
            this.Grid_column_11 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_column_12 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_column_13 = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_column_15 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Grid_column_6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_column_CostUnitCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colOpenItemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Grid_colSplitPayment = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Grid_colSplitPaymentVAT = new VWE.Framework.Base.Controls.DBGridViewNumericColumn();
            this.Grid_colTaxNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TablePopupMenu = new VWE.Framework.Base.Controls.DBGridDefaultMenuStrip(this.components);
            this.SetStopToAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetNoStopToAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetReverseStopToAll1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetStopToErrors1 = new System.Windows.Forms.ToolStripMenuItem();
            this.N1 = new System.Windows.Forms.ToolStripSeparator();
            this.SetStopToPA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetNoStopToPA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetReverseStopToPA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.N2 = new System.Windows.Forms.ToolStripSeparator();
            this.SetSplitPaymentToPA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetNoSplitPaymentToPA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.SetReverseSplitPaymentToPA1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.SetStopToAllAction = new Burkovsky.Controls.TTntAction();
            this.SetNoStopToAllAction = new Burkovsky.Controls.TTntAction();
            this.SetReverseStopToAllAction = new Burkovsky.Controls.TTntAction();
            this.SetStopToErrorsAction = new Burkovsky.Controls.TTntAction();
            this.SetStopToPAAction = new Burkovsky.Controls.TTntAction();
            this.SetNoStopToPAAction = new Burkovsky.Controls.TTntAction();
            this.SetReverseStopToPAAction = new Burkovsky.Controls.TTntAction();
            this.SetSplitPaymentToPAAction = new Burkovsky.Controls.TTntAction();
            this.SetNoSplitPaymentToPAAction = new Burkovsky.Controls.TTntAction();
            this.SetReverseSplitPaymentToPAAction = new Burkovsky.Controls.TTntAction();
            this.VImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.Translator = new VarCom10.TVTranslator();
            this.CustomerObjectDetails = new VarCom10.TVObjectDetails();
            this.SupplierObjectDetails = new VarCom10.TVObjectDetails();
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
            this.SuspendLayout();
            // 
            // ActionList1
            // 
            this.ActionList1.SetAction(Panel_Aligner, null);
            // 
            // Panel_Aligner
            // 
            this.Panel_Aligner.Caption = null;
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(820, 468);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.CanSaveSettings = false;
            this.Grid.ColumnHeadersHeight = 35;
            items = new System.Windows.Forms.DataGridViewColumn[] {
					
					this.Grid_column_14,
					this.Grid_column_0,
					this.Grid_column_1,
					this.Grid_colName,
					this.Grid_colAddress,
					this.Grid_colPostcode,
					this.Grid_colTown,
					this.col_ControlaccountCode,
					this.col_ControlaccountShortname,
					this.Grid_column_2,
					this.Grid_colSequenceNo,
					this.Grid_colProcessID,
					this.Grid_column_3,
					this.Grid_colValueDate,
					this.Grid_column_4,
					this.Grid_column_5,
					this.Grid_column_7,
					this.Grid_column_8,
					this.Grid_column_9,
					this.Grid_column_10,
					this.Grid_colDiscountDate,
					this.Grid_column_11,
					this.Grid_column_12,
					this.Grid_column_13,
					this.Grid_colOpenItemType,
					this.Grid_column_CostUnitCode,
					this.Grid_column_6,
					this.Grid_column_15,
					this.Grid_colSplitPayment,
					this.Grid_colSplitPaymentVAT,
					this.Grid_colTaxNumber};
            this.Grid.Columns.AddRange(items);
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.DetailHandled = false;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EnterPressed = false;
            this.Grid.IsUsedByMA = false;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.Name = "Grid";
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Grid.Size = new System.Drawing.Size(820, 468);
            this.Grid.TabIndex = 1;
            this.Grid.VirtualMode = true;
            this.Grid.IsUsedByMA = true;
            this.Grid.CellIsEditable += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Grid_CellIsEditable);
            this.Grid.CellCheckboxClick += new VWE.Framework.Base.Controls.CellCheckboxClickHandler(this.Grid_CellCheckboxClick);
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Grid_CellValidating);
            this.Grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellValueChanged);
            this.Grid.NeedSettingsInfo += new VWE.Framework.Base.Controls.DBGridSaveSettingsHandler(this.Grid_NeedSettingsInfo);
             this.Grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.Grid_CellValueNeeded);
            // 
            // Grid_column_14
            // 
            this.Grid_column_14.HeaderText = "Stop";
            this.Grid_column_14.Name = "Grid_column_14";
            this.Grid_column_14.Width = 60;
            this.Grid_column_14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_0
            // 
            this.Grid_column_0.HeaderText = "Supplier";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.Width = 90;
            this.Grid_column_0.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_1
            // 
            this.Grid_column_1.HeaderText = "Short Address";
            this.Grid_column_1.Name = "Grid_column_1";
            this.Grid_column_1.Width = 90;
            this.Grid_column_1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colName
            // 
            this.Grid_colName.HeaderText = "Name";
            this.Grid_colName.Name = "Grid_colName";
            this.Grid_colName.Width = 90;
            this.Grid_colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colAddress
            // 
            this.Grid_colAddress.HeaderText = "Address";
            this.Grid_colAddress.Name = "Grid_colAddress";
            this.Grid_colAddress.Width = 90;
            this.Grid_colAddress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colPostcode
            // 
            this.Grid_colPostcode.HeaderText = "Postcode";
            this.Grid_colPostcode.Name = "Grid_colPostcode";
            this.Grid_colPostcode.Width = 90;
            this.Grid_colPostcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colPostcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colTown
            // 
            this.Grid_colTown.HeaderText = "Town";
            this.Grid_colTown.Name = "Grid_colTown";
            this.Grid_colTown.Width = 90;
            this.Grid_colTown.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colTown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // col_ControlaccountCode
            // 
            this.col_ControlaccountCode.HeaderText = "Control Account Code";
            this.col_ControlaccountCode.Name = "col_ControlaccountCode";
            this.col_ControlaccountCode.Width = 90;
            this.col_ControlaccountCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_ControlaccountCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // col_ControlaccountShortname
            // 
            this.col_ControlaccountShortname.HeaderText = "Control Account Shortname";
            this.col_ControlaccountShortname.Name = "col_ControlaccountShortname";
            this.col_ControlaccountShortname.Width = 90;
            this.col_ControlaccountShortname.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col_ControlaccountShortname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_2
            // 
            this.Grid_column_2.HeaderText = "Reference Number";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.Width = 90;
            this.Grid_column_2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colSequenceNo
            // 
            this.Grid_colSequenceNo.HeaderText = "Sequence Number";
            this.Grid_colSequenceNo.Name = "Grid_colSequenceNo";
            this.Grid_colSequenceNo.Width = 90;
            this.Grid_colSequenceNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colSequenceNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colProcessID
            // 
            this.Grid_colProcessID.HeaderText = "ProcessID";
            this.Grid_colProcessID.Name = "Grid_colProcessID";
            this.Grid_colProcessID.Width = 90;
            this.Grid_colProcessID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colProcessID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_3
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.Grid_column_3.DefaultCellStyle = dataGridViewCellStyle2;
            this.Grid_column_3.HeaderText = "Document Date";
            this.Grid_column_3.Name = "Grid_column_3";
            this.Grid_column_3.Width = 90;
            this.Grid_column_3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colValueDate
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.Grid_colValueDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.Grid_colValueDate.HeaderText = "Value Date";
            this.Grid_colValueDate.Name = "Grid_colValueDate";
            this.Grid_colValueDate.Width = 90;
            this.Grid_colValueDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colValueDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "d";
            dataGridViewCellStyle4.NullValue = null;
            this.Grid_column_4.DefaultCellStyle = dataGridViewCellStyle4;
            this.Grid_column_4.HeaderText = "Due Date";
            this.Grid_column_4.Name = "Grid_column_4";
            this.Grid_column_4.Width = 90;
            this.Grid_column_4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_5
            // 
            this.Grid_column_5.DecimalPlaces = 0;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Grid_column_5.DefaultCellStyle = dataGridViewCellStyle5;
            this.Grid_column_5.HeaderText = "Due Days";
            this.Grid_column_5.Name = "Grid_column_5";
            this.Grid_column_5.Width = 90;
            this.Grid_column_5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_7
            // 
            this.Grid_column_7.HeaderText = "";
            this.Grid_column_7.Name = "Grid_column_7";
            this.Grid_column_7.Width = 90;
            this.Grid_column_7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_8
            // 
            this.Grid_column_8.DecimalPlaces = 2;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "0.00";
            this.Grid_column_8.DefaultCellStyle = dataGridViewCellStyle6;
            this.Grid_column_8.HeaderText = "Original Amount";
            this.Grid_column_8.Name = "Grid_column_8";
            this.Grid_column_8.Width = 90;
            this.Grid_column_8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_9
            // 
            this.Grid_column_9.DecimalPlaces = 2;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "0.00";
            this.Grid_column_9.DefaultCellStyle = dataGridViewCellStyle7;
            this.Grid_column_9.HeaderText = "Open Amount";
            this.Grid_column_9.Name = "Grid_column_9";
            this.Grid_column_9.Width = 90;
            this.Grid_column_9.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_10
            // 
            this.Grid_column_10.DecimalPlaces = 2;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "0.00";
            this.Grid_column_10.DefaultCellStyle = dataGridViewCellStyle8;
            this.Grid_column_10.HeaderText = "Settlement Amount";
            this.Grid_column_10.Name = "Grid_column_10";
            this.Grid_column_10.Width = 110;
            this.Grid_column_10.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colDiscountDate
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "d";
            dataGridViewCellStyle9.NullValue = null;
            this.Grid_colDiscountDate.DefaultCellStyle = dataGridViewCellStyle9;
            this.Grid_colDiscountDate.HeaderText = "Discount Date";
            this.Grid_colDiscountDate.Name = "Grid_colDiscountDate";
            this.Grid_colDiscountDate.Width = 90;
            this.Grid_colDiscountDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colDiscountDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_11
            // 
            this.Grid_column_11.DecimalPlaces = 2;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "0.00";
            this.Grid_column_11.DefaultCellStyle = dataGridViewCellStyle10;
            this.Grid_column_11.HeaderText = "Discount ";
            this.Grid_column_11.Name = "Grid_column_11";
            this.Grid_column_11.Width = 90;
            this.Grid_column_11.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_12
            // 
            this.Grid_column_12.DecimalPlaces = 2;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "0.00";
            this.Grid_column_12.DefaultCellStyle = dataGridViewCellStyle11;
            this.Grid_column_12.HeaderText = "Discount Amount";
            this.Grid_column_12.Name = "Grid_column_12";
            this.Grid_column_12.Width = 90;
            this.Grid_column_12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_13
            // 
            this.Grid_column_13.DecimalPlaces = 2;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "0.00";
            this.Grid_column_13.DefaultCellStyle = dataGridViewCellStyle12;
            this.Grid_column_13.HeaderText = "Amount of Payment";
            this.Grid_column_13.Name = "Grid_column_13";
            this.Grid_column_13.Width = 90;
            this.Grid_column_13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_15
            // 
            this.Grid_column_15.HeaderText = "Error";
            this.Grid_column_15.Name = "Grid_column_15";
            this.Grid_column_15.Width = 50;
            this.Grid_column_15.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_6
            // 
            this.Grid_column_6.HeaderText = "Notes";
            this.Grid_column_6.Width = 50;
            this.Grid_column_6.Name = "Grid_column_6";
            this.Grid_column_6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_column_CostUnitCode
            // 
            this.Grid_column_CostUnitCode.HeaderText = "CostUnitCode";
            this.Grid_column_CostUnitCode.Width = 50;
            this.Grid_column_CostUnitCode.Name = "Grid_column_CostUnitCode";
            this.Grid_column_CostUnitCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_column_CostUnitCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colOpenItemType
            // 
            this.Grid_colOpenItemType.HeaderText = "Open Item Type";
            this.Grid_colOpenItemType.Name = "Grid_colOpenItemType";
            this.Grid_colOpenItemType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colOpenItemType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Grid_colOpenItemType.Width = 60;
            // 
            // Grid_colSplitPayment
            // 
            this.Grid_colSplitPayment.HeaderText = "SplitPayment";
            this.Grid_colSplitPayment.Name = "Grid_colSplitPayment";
            this.Grid_colSplitPayment.Width = 60;
            this.Grid_colSplitPayment.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colSplitPayment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colSplitPaymentVAT
            // 
            this.Grid_colSplitPaymentVAT.DecimalPlaces = 2;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "0.00";
            this.Grid_colSplitPaymentVAT.DefaultCellStyle = dataGridViewCellStyle13;
            this.Grid_colSplitPaymentVAT.HeaderText = "Split Payment VAT";
            this.Grid_colSplitPaymentVAT.Name = "Grid_colSplitPaymentVAT";
            this.Grid_colSplitPaymentVAT.Width = 90;
            this.Grid_colSplitPaymentVAT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colSplitPaymentVAT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Grid_colTaxNumber
            // 
            this.Grid_colTaxNumber.HeaderText = "Tax Number";
            this.Grid_colTaxNumber.Name = "Grid_colTaxNumber";
            this.Grid_colTaxNumber.Width = 90;
            this.Grid_colTaxNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Grid_colTaxNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // TablePopupMenu
            // 
            items1 = new System.Windows.Forms.ToolStripItem[] {
            this.SetStopToErrors1,
            this.SetStopToAll1,
            this.SetNoStopToAll1,
            this.SetReverseStopToAll1,
            this.N1,
            this.SetStopToPA1,
            this.SetNoStopToPA1,
            this.SetReverseStopToPA1,
            this.N2,
            this.SetSplitPaymentToPA1,
            this.SetNoSplitPaymentToPA1,
            this.SetReverseSplitPaymentToPA1};
            this.TablePopupMenu.Items.AddRange(items1);
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size(245, 280);
            // 
            // SetStopToAll1
            // 
            this.ActionList1.SetAction(this.SetStopToAll1, this.SetStopToAllAction);
            this.SetStopToAll1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetStopToAll1.Name = "SetStopToAll1";
            this.SetStopToAll1.Size = new System.Drawing.Size(244, 22);
            this.SetStopToAll1.Text = "Set Stop To All";
            // 
            // SetNoStopToAll1
            // 
            this.ActionList1.SetAction(this.SetNoStopToAll1, this.SetNoStopToAllAction);
            this.SetNoStopToAll1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetNoStopToAll1.Name = "SetNoStopToAll1";
            this.SetNoStopToAll1.Size = new System.Drawing.Size(244, 22);
            this.SetNoStopToAll1.Text = "Set No Stop To All";
            // 
            // SetReverseStopToAll1
            // 
            this.ActionList1.SetAction(this.SetReverseStopToAll1, this.SetReverseStopToAllAction);
            this.SetReverseStopToAll1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetReverseStopToAll1.Name = "SetReverseStopToAll1";
            this.SetReverseStopToAll1.Size = new System.Drawing.Size(244, 22);
            this.SetReverseStopToAll1.Text = "Set Reverse Stop To All ";
            // 
            // SetStopToErrors1
            // 
            this.ActionList1.SetAction(this.SetStopToErrors1, this.SetStopToErrorsAction);
            this.SetStopToErrors1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetStopToErrors1.Name = "SetStopToErrors1";
            this.SetStopToErrors1.Size = new System.Drawing.Size(244, 22);
            this.SetStopToErrors1.Text = "Set Stop To Errors";
            // 
            // N1
            // 
            this.ActionList1.SetAction(this.N1, null);
            this.N1.Name = "N1";
            this.N1.Size = new System.Drawing.Size(241, 6);
            // 
            // SetStopToPA1
            // 
            this.ActionList1.SetAction(this.SetStopToPA1, this.SetStopToPAAction);
            this.SetStopToPA1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetStopToPA1.Name = "SetStopToPA1";
            this.SetStopToPA1.Size = new System.Drawing.Size(244, 22);
            this.SetStopToPA1.Text = "Set Stop To PA";
            // 
            // SetNoStopToPA1
            // 
            this.ActionList1.SetAction(this.SetNoStopToPA1, this.SetNoStopToPAAction);
            this.SetNoStopToPA1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetNoStopToPA1.Name = "SetNoStopToPA1";
            this.SetNoStopToPA1.Size = new System.Drawing.Size(244, 22);
            this.SetNoStopToPA1.Text = "Set No Stop To PA";
            // 
            // SetReverseStopToPA1
            // 
            this.ActionList1.SetAction(this.SetReverseStopToPA1, this.SetReverseStopToPAAction);
            this.SetReverseStopToPA1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetReverseStopToPA1.Name = "SetReverseStopToPA1";
            this.SetReverseStopToPA1.Size = new System.Drawing.Size(244, 22);
            this.SetReverseStopToPA1.Text = "Set Reverse Stop To PA";
            // 
            // N2
            // 
            this.ActionList1.SetAction(this.N2, null);
            this.N2.Name = "N2";
            this.N2.Size = new System.Drawing.Size(241, 6);
            // 
            // SetSplitPaymentToPA1
            // 
            this.ActionList1.SetAction(this.SetSplitPaymentToPA1, this.SetSplitPaymentToPAAction);
            this.SetSplitPaymentToPA1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetSplitPaymentToPA1.Name = "SetSplitPaymentToPA1";
            this.SetSplitPaymentToPA1.Size = new System.Drawing.Size(244, 22);
            this.SetSplitPaymentToPA1.Text = "Set Split Payment To PA";
            // 
            // SetNoSplitPaymentToPA1
            // 
            this.ActionList1.SetAction(this.SetNoSplitPaymentToPA1, this.SetNoSplitPaymentToPAAction);
            this.SetNoSplitPaymentToPA1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetNoSplitPaymentToPA1.Name = "SetNoSplitPaymentToPA1";
            this.SetNoSplitPaymentToPA1.Size = new System.Drawing.Size(244, 22);
            this.SetNoSplitPaymentToPA1.Text = "Set No Split Payment To PA";
            // 
            // SetReverseSplitPaymentToPA1
            // 
            this.ActionList1.SetAction(this.SetReverseSplitPaymentToPA1, this.SetReverseSplitPaymentToPAAction);
            this.SetReverseSplitPaymentToPA1.ImageTransparentColor = System.Drawing.Color.White;
            this.SetReverseSplitPaymentToPA1.Name = "SetReverseSplitPaymentToPA1";
            this.SetReverseSplitPaymentToPA1.Size = new System.Drawing.Size(244, 22);
            this.SetReverseSplitPaymentToPA1.Text = "Set Reverse Split Payment To PA";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = this.VImageList1;
            this.ActionList1.Actions.Add(this.SetStopToErrorsAction);
            this.ActionList1.Actions.Add(this.SetReverseStopToPAAction);
            this.ActionList1.Actions.Add(this.SetNoStopToPAAction);
            this.ActionList1.Actions.Add(this.SetStopToPAAction);
            this.ActionList1.Actions.Add(this.SetReverseStopToAllAction);
            this.ActionList1.Actions.Add(this.SetNoStopToAllAction);
            this.ActionList1.Actions.Add(this.SetStopToAllAction);          
            this.ActionList1.Actions.Add(this.SetReverseSplitPaymentToPAAction);
            this.ActionList1.Actions.Add(this.SetNoSplitPaymentToPAAction);
            this.ActionList1.Actions.Add(this.SetSplitPaymentToPAAction);            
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
            // SetStopToAllAction
            // 
            this.SetStopToAllAction.Category = "";
            this.SetStopToAllAction.Checked = false;
            this.SetStopToAllAction.ID = "SetStopToAllAction";
            this.SetStopToAllAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetStopToAllAction.Text = "Set Stop To All";
            this.SetStopToAllAction.ToolTipText = "";
            this.SetStopToAllAction.Execute += new System.EventHandler(this.SetStopToAllActionExecute);
            // 
            // SetNoStopToAllAction
            // 
            this.SetNoStopToAllAction.Category = "";
            this.SetNoStopToAllAction.Checked = false;
            this.SetNoStopToAllAction.ID = "SetNoStopToAllAction";
            this.SetNoStopToAllAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetNoStopToAllAction.Text = "Set No Stop To All";
            this.SetNoStopToAllAction.ToolTipText = "";
            this.SetNoStopToAllAction.Execute += new System.EventHandler(this.SetNoStopToAllActionExecute);
            // 
            // SetReverseStopToAllAction
            // 
            this.SetReverseStopToAllAction.Category = "";
            this.SetReverseStopToAllAction.Checked = false;
            this.SetReverseStopToAllAction.ID = "SetReverseStopToAllAction";
            this.SetReverseStopToAllAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetReverseStopToAllAction.Text = "Set Reverse Stop To All ";
            this.SetReverseStopToAllAction.ToolTipText = "";
            this.SetReverseStopToAllAction.Execute += new System.EventHandler(this.SetReverseStopToAllActionExecute);
            // 
            // SetStopToErrorsAction
            // 
            this.SetStopToErrorsAction.Category = "";
            this.SetStopToErrorsAction.Checked = false;
            this.SetStopToErrorsAction.ID = "SetStopToErrorsAction";
            this.SetStopToErrorsAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetStopToErrorsAction.Text = "Set Stop To Errors";
            this.SetStopToErrorsAction.ToolTipText = "";
            this.SetStopToErrorsAction.Execute += new System.EventHandler(this.SetStopToErrorsActionExecute);
            // 
            // SetStopToPAAction
            // 
            this.SetStopToPAAction.Category = "";
            this.SetStopToPAAction.Checked = false;
            this.SetStopToPAAction.ID = "SetStopToPAAction";
            this.SetStopToPAAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetStopToPAAction.Text = "Set Stop To PA";
            this.SetStopToPAAction.ToolTipText = "";
            this.SetStopToPAAction.Execute += new System.EventHandler(this.SetStopToPAActionExecute);
            // 
            // SetNoStopToPAAction
            // 
            this.SetNoStopToPAAction.Category = "";
            this.SetNoStopToPAAction.Checked = false;
            this.SetNoStopToPAAction.ID = "SetNoStopToPAAction";
            this.SetNoStopToPAAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetNoStopToPAAction.Text = "Set No Stop To PA";
            this.SetNoStopToPAAction.ToolTipText = "";
            this.SetNoStopToPAAction.Execute += new System.EventHandler(this.SetNoStopToPAActionExecute);
            // 
            // SetReverseStopToPAAction
            // 
            this.SetReverseStopToPAAction.Category = "";
            this.SetReverseStopToPAAction.Checked = false;
            this.SetReverseStopToPAAction.ID = "SetReverseStopToPAAction";
            this.SetReverseStopToPAAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetReverseStopToPAAction.Text = "Set Reverse Stop To PA";
            this.SetReverseStopToPAAction.ToolTipText = "";
            this.SetReverseStopToPAAction.Execute += new System.EventHandler(this.SetReverseStopToPAActionExecute);
            // 
            // SetSplitPaymentToPAAction
            // 
            this.SetSplitPaymentToPAAction.Category = "";
            this.SetSplitPaymentToPAAction.Checked = false;
            this.SetSplitPaymentToPAAction.ID = "SetSplitPaymentToPAAction";
            this.SetSplitPaymentToPAAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetSplitPaymentToPAAction.Text = "Set Split Payment To PA";
            this.SetSplitPaymentToPAAction.ToolTipText = "";
            this.SetSplitPaymentToPAAction.Execute += new System.EventHandler(this.SetSplitPaymentToPAActionExecute);
            // 
            // SetNoSplitPaymentToPAAction
            // 
            this.SetNoSplitPaymentToPAAction.Category = "";
            this.SetNoSplitPaymentToPAAction.Checked = false;
            this.SetNoSplitPaymentToPAAction.ID = "SetNoSplitPaymentToPAAction";
            this.SetNoSplitPaymentToPAAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetNoSplitPaymentToPAAction.Text = "Set No Split Payment To PA";
            this.SetNoSplitPaymentToPAAction.ToolTipText = "";
            this.SetNoSplitPaymentToPAAction.Execute += new System.EventHandler(this.SetNoSplitPaymentToPAActionExecute);
            // 
            // SetReverseSplitPaymentToPAAction
            // 
            this.SetReverseSplitPaymentToPAAction.Category = "";
            this.SetReverseSplitPaymentToPAAction.Checked = false;
            this.SetReverseSplitPaymentToPAAction.ID = "SetReverseSplitPaymentToPAAction";
            this.SetReverseSplitPaymentToPAAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.SetReverseSplitPaymentToPAAction.Text = "Set Reverse Split Payment To PA";
            this.SetReverseSplitPaymentToPAAction.ToolTipText = "";
            this.SetReverseSplitPaymentToPAAction.Execute += new System.EventHandler(this.SetReverseSplitPaymentToPAActionExecute);
            // 
            // VImageList1
            // 
            this.VImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.VImageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.VImageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // NewAction
            // 
            this.NewAction.Category = "";
            this.NewAction.Checked = false;
            this.NewAction.ID = "";
            this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = "";
            this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = "";
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "";
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = "";
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            // 
            // DetailAction
            // 
            this.DetailAction.Category = "";
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "";
            this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = "";
            this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
            // 
            // Translator
            // 
            this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
            this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new System.Drawing.Point(136, 56);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "GeneratePayment";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 2;
            // 
            // CustomerObjectDetails
            // 
            this.CustomerObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CustomerObjectDetails.BackgroundImage")));
            this.CustomerObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomerObjectDetails.FormClassName = "TVCustomerInfoForm";
            this.CustomerObjectDetails.ListStateGridName = null;
            this.CustomerObjectDetails.Location = new System.Drawing.Point(330, 137);
            this.CustomerObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
            this.CustomerObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
            this.CustomerObjectDetails.ModuleType = VarCom10.EnumModuleType.PersonalAccount;
            this.CustomerObjectDetails.Name = "CustomerObjectDetails";
            this.CustomerObjectDetails.ObjectID = null;
            this.CustomerObjectDetails.OIDCompany = null;
            this.CustomerObjectDetails.PackageName = "VPersonalAccountInfo.bpl";
            this.CustomerObjectDetails.Parameter = null;
            this.CustomerObjectDetails.Size = new System.Drawing.Size(24, 24);
            this.CustomerObjectDetails.SlaveComponentName = "SlaveToInvoiceObjectDetails";
            this.CustomerObjectDetails.SwitchToDetail = true;
            this.CustomerObjectDetails.TabIndex = 3;
            this.CustomerObjectDetails.UseExisting = true;
            // 
            // SupplierObjectDetails
            // 
            this.SupplierObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SupplierObjectDetails.BackgroundImage")));
            this.SupplierObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SupplierObjectDetails.FormClassName = "TVSupplierInfoForm";
            this.SupplierObjectDetails.ListStateGridName = null;
            this.SupplierObjectDetails.Location = new System.Drawing.Point(394, 97);
            this.SupplierObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
            this.SupplierObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
            this.SupplierObjectDetails.ModuleType = VarCom10.EnumModuleType.PersonalAccount;
            this.SupplierObjectDetails.Name = "SupplierObjectDetails";
            this.SupplierObjectDetails.ObjectID = null;
            this.SupplierObjectDetails.OIDCompany = null;
            this.SupplierObjectDetails.PackageName = "VPersonalAccountInfo.bpl";
            this.SupplierObjectDetails.Parameter = null;
            this.SupplierObjectDetails.Size = new System.Drawing.Size(24, 24);
            this.SupplierObjectDetails.SlaveComponentName = "SlaveToInvoiceObjectDetails";
            this.SupplierObjectDetails.SwitchToDetail = true;
            this.SupplierObjectDetails.TabIndex = 4;
            this.SupplierObjectDetails.UseExisting = true;
            // 
            // TVGeneratePaymentOpenItemListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.Translator);
            this.Controls.Add(this.CustomerObjectDetails);
            this.Controls.Add(this.SupplierObjectDetails);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVGeneratePaymentOpenItemListFrame";
            this.Size = new System.Drawing.Size(820, 468);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Execute Actions

        /// <summary>
        /// The PA variants pass false where the All variants pass true; the flag selects the scope
        /// handed to the state, so swapping it turns a per-account action into one over every item.
        /// </summary>
        private void SetReverseStopToPAActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Reverse takes only the scope flag, with no target value.
                mState.SetReverseStopToAllOpenItem(false);
            }
        }
        /// <summary>
        /// Split payment methods take no scope flag, so the PA split actions go to the same state
        /// calls that the stop actions use for their own scope.
        /// </summary>
        private void SetReverseSplitPaymentToPAActionExecute(object Sender, System.EventArgs e)
        {
                       if (mState != null)
            {
                // No argument is passed, unlike the stop reverse handlers, so nothing here selects
                // all items versus PA.
                mState.SetReverseSplitPaymentToAllOpenItem();
            }
        }
        /// <summary>
        /// Only items flagged in the Error column are touched here; the other stop actions do not
        /// look at errors.
        /// </summary>
        private void SetStopToErrorsActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Takes no arguments; the state decides which items count as errors.
                mState.SetStopToErrors();
            }
        }
        private void SetNoStopToPAActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // The first argument is the stop value to set (false clears it); the second
                // chooses all items (true) or the per-account scope (false), matching the All
                // handlers below.
                mState.SetStopToAllOpenItem(false, false);
            }
        }
        private void SetNoSplitPaymentToPAActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // False clears the split payment mark; the set handler passes true to the same
                // method.
                mState.SetSplitPaymentToAllOpenItem(false);
            }
        }
        private void SetStopToPAActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // True sets the stop mark, and false limits the change to the PA scope.
                mState.SetStopToAllOpenItem(true, false);
            }
        }
        private void SetSplitPaymentToPAActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Shares one state method with the clear handler; only the boolean differs.
                mState.SetSplitPaymentToAllOpenItem(true);
            }
        }
        private void SetReverseStopToAllActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Same call as the PA reverse handler, but with true so the reversal covers every
                // item.
                mState.SetReverseStopToAllOpenItem(true);
            }
        }
        private void SetNoStopToAllActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Clears the stop mark (false) on all items (true).
                mState.SetStopToAllOpenItem(false, true);
            }
        }
        private void SetStopToAllActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Completes the four flag combinations: Stop PA (true,false), No Stop PA
                // (false,false), No Stop All (false,true) and Stop All (true,true).
                mState.SetStopToAllOpenItem(true, true);
            }
        }
        /// <summary>
        /// Left empty, so the Detail action runs and does nothing in this frame.
        /// </summary>
        private void DetailActionExecute(object Sender, System.EventArgs e)
        {
        }
        private void DeleteActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Delete and create go through the controller of the state, not the grid; with no
                // state set the action does nothing.
                mState.GetController().Delete();
            }
        }
        private void NewActionExecute(object Sender, System.EventArgs e)
        {
            if (mState != null)
            {
                // Like Delete, this asks the state for its controller on each call instead of
                // keeping a reference.
                mState.GetController().Create();
            }
        }
        #endregion
        #region Datagrid Events
        /// <summary>
        /// Every grid handler forwards to the state and does nothing while SetState has not been
        /// called, so the grid can raise events during InitializeComponent without failing.
        /// </summary>
        private void Grid_CellIsEditable(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            if (mState != null)
            {
                // The cancelable args go through unchanged, so the state can set e.Cancel to keep
                // a cell read-only.
                mState.Grid_CellIsEditable(sender, e);
            }
        }
        private void Grid_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            if (mState != null)
            {
                // The state can set e.Cancel to reject the value and keep the cell in edit mode.
                mState.Grid_CellValidating(sender, e);
            }
        }
        /// <summary>
        /// Checkbox clicks for the Stop, Error and SplitPayment columns arrive here and not through
        /// normal cell editing.
        /// </summary>
        private void Grid_CellCheckboxClick(object sender, VWE.Framework.Base.Controls.CellCheckboxClickEventArgs e)
		{
			if (mState!=null)
			{
                // The frame's own sender and args go to the state, which decides what a click
                // changes.
                mState.Grid_CellCheckboxClick( sender,  e);
			}
		}
		private void Grid_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e) {
            if (mState != null) {
                // The state may replace e.Value or set the cell style here; the frame adds no
                // formatting of its own beyond the column defaults.
                mState.Grid_CellFormatting(sender, e);
            }
        }
        private void Grid_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (mState != null) {
                // Reports committed cell changes to the state, which holds the row data.
                mState.Grid_CellValueChanged(sender, e);
            }
        }
       /// <summary>
       /// The grid runs in virtual mode, so cell values come only from this event; without a state
       /// every cell stays empty.
       /// </summary>
       private void Grid_CellValueNeeded(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            if (mState != null)
            {
                // The state fills e.Value for the requested row and column index, so row and
                // column numbers must match the state's data.
                mState.Grid_CellValueNeeded(sender, e);
            }
        }
        /// <summary>
        /// This handler does not check mState, so the settings key is set even before SetState is
        /// called.
        /// </summary>
        private void Grid_NeedSettingsInfo(object sender, VWE.Framework.Base.Controls.DBGridSaveSettingsEventArgs e) {
            // The key under which the grid stores its settings; renaming it loses the layouts
            // users have already saved.
            e.SettingID = "GeneratePaymentOpenItemGrid";
        }
        #endregion Grid Events
    }
}
