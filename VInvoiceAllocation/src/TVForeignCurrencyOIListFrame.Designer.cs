namespace VInvoiceAllocation {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Burkovsky.Controls;
    using Nomledger;
    using VarCom10;
    
    
    public class TVForeignCurrencyOIListFrame : VarCom10.ImageListUserControl {
        
        public VarCom10.TVPanel Panel_Aligner;
        
        public VarCom10.TVPanel VPanelDiscountsGrid;
        
        public VarCom10.VGrid DiscountVGrid;
        
        public VarCom10.TVPanel OpenItemListVPanel;
        
        public VarCom10.VStateGrid Grid;
        
        public VarCom10.TVPanel DiscountsLabelVPanel;
        
        public VarCom10.TVLabel DiscountsVLabel;
        
        public VarCom10.TVCheckBox DiscountsVisibleVCheckBox;
        
        public VarCom10.TVTranslator VTranslator1;
        
        public System.Windows.Forms.ContextMenuStrip PopupMenu1;
        
        public System.Windows.Forms.ToolStripMenuItem Detail1;
        
        public System.Windows.Forms.ToolStripMenuItem Showaddress1;
        
        public System.Windows.Forms.ToolStripMenuItem AddRemainderOpenItemMenuItem;
        
        public System.Windows.Forms.ToolStripMenuItem RemoveRemainderOpenItem1;
        
        public System.Windows.Forms.ToolStripMenuItem CopyDiscountPercent1;
        
        public VarCom10.TTntActionList ActionList1;
        
        public Burkovsky.Controls.TTntAction ShowAddressAction;
        
        public Burkovsky.Controls.TTntAction DetailAction;
        
        public Burkovsky.Controls.TTntAction AddRemainderOpenItemAction;
        
        public Burkovsky.Controls.TTntAction RemoveRemainderOpenItemAction;
        
        public Burkovsky.Controls.TTntAction CopyDiscountPercentAction;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colName;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colDueDate;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colPlaceholder1;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colSettlementAmount;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colPercent;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colSettlementDiscount;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colPlaceholder2;

        private VarCom10.VDataGridEditColumn Grid_column_0;

        private VarCom10.VDataGridEditColumn Grid_column_22;

        private VarCom10.VDataGridEditColumn Grid_column_1;

        private VarCom10.VDataGridEditColumn Grid_column_2;

        private VarCom10.VDataGridEditColumn Grid_column_3;

        private VarCom10.VDataGridEditColumn Grid_column_4;

        private VarCom10.VDataGridEditColumn Grid_column_5;

        private VarCom10.VDataGridEditColumn Grid_column_6;

        private VarCom10.VDataGridEditColumn Grid_column_7;

        private VarCom10.VDataGridEditColumn Grid_column_8;

        private VarCom10.VDataGridEditColumn Grid_column_9;

        private VarCom10.VDataGridEditColumn Grid_column_10;

        private VarCom10.VDataGridEditColumn Grid_column_11;

        private VarCom10.VDataGridEditColumn Grid_column_12;

        private VarCom10.VDataGridEditColumn Grid_column_13;

        private VarCom10.VDataGridEditColumn Grid_column_14;

        private VarCom10.VDataGridEditColumn Grid_column_15;

        private VarCom10.VDataGridEditColumn Grid_colPersonalAccType;

        private VarCom10.VDataGridEditColumn Grid_colCode;

        private VarCom10.VDataGridEditColumn Grid_colShortName;

        private VarCom10.VDataGridEditColumn Grid_colName;

        private VarCom10.VDataGridEditColumn Grid_colOrderNumber;

        private VarCom10.VDataGridEditColumn Grid_colDunningGrade;

        private VarCom10.VDataGridEditColumn Grid_colSequenceNo;

        private VarCom10.VDataGridEditColumn Grid_colIsInCorporateAccounts;

        private VarCom10.VDataGridEditColumn Grid_colTransactiondate;

        private VarCom10.VDataGridEditColumn Grid_colFinancialyear;

        private VarCom10.VDataGridEditColumn Grid_colCurSettlementAm;

        private VarCom10.VDataGridEditColumn DiscountVGrid_colSelectedDiscount;

        private VarCom10.VDataGridEditColumn col_ControlaccountCode;

        private VarCom10.VDataGridEditColumn col_ControlaccountShortname;
        
        protected ForeignCurrencyOIListState mState;
        
        private IContainer components;
        
        public TVForeignCurrencyOIListFrame() {
            bool success = false;
            try {
                this.InitializeComponent();
                success = true;
            } finally {
                if ((success == false)) {
                    base.Dispose(true);
                }
            }
        }
        
        public void SetState(ForeignCurrencyOIListState state) {
            this.mState = state;
        }
        
        private void DisposeComponents() {
            if ((this.components != null)) {
                System.IDisposable tempComponents = this.components;
                if ((tempComponents != null)) {
                    tempComponents.Dispose();
                }
            }
        }
        
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewColumn[] colDefs7 = null;
            System.ComponentModel.ComponentResourceManager manager = null;
            System.Windows.Forms.ToolStripItem[] menuDefs0 = null;
            System.Windows.Forms.ToolStripItem[] menuDefs1 = null;
            System.Windows.Forms.DataGridViewColumn[] colDefs10 = null;
            System.Windows.Forms.DataGridViewCellStyle AlternatingRowsDefaultCellStyle1 = null;
            System.Windows.Forms.DataGridViewCellStyle AlternatingRowsDefaultCellStyle2 = null;
            manager = null;
            colDefs7 = null;
            menuDefs0 = null;
            menuDefs1 = null;
            colDefs10 = null;
            this.components = new System.ComponentModel.Container();
            AlternatingRowsDefaultCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            AlternatingRowsDefaultCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            manager = new System.ComponentModel.ComponentResourceManager(typeof(TVForeignCurrencyOIListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.OpenItemListVPanel = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_22 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_5 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_6 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_7 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_8 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_9 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_10 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_11 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_12 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_13 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_14 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_15 = new VarCom10.VDataGridEditColumn();
            this.Grid_colPersonalAccType = new VarCom10.VDataGridEditColumn();
            this.Grid_colCode = new VarCom10.VDataGridEditColumn();
            this.Grid_colShortName = new VarCom10.VDataGridEditColumn();
            this.Grid_colName = new VarCom10.VDataGridEditColumn();
            this.Grid_colOrderNumber = new VarCom10.VDataGridEditColumn();
            this.Grid_colDunningGrade = new VarCom10.VDataGridEditColumn();
            this.Grid_colSequenceNo = new VarCom10.VDataGridEditColumn();
            this.Grid_colIsInCorporateAccounts = new VarCom10.VDataGridEditColumn();
            this.Grid_colTransactiondate = new VarCom10.VDataGridEditColumn();
            this.Grid_colFinancialyear = new VarCom10.VDataGridEditColumn();
            this.Grid_colCurSettlementAm = new VarCom10.VDataGridEditColumn();
            this.PopupMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Showaddress1 = new System.Windows.Forms.ToolStripMenuItem();
            this.AddRemainderOpenItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveRemainderOpenItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyDiscountPercent1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DiscountsLabelVPanel = new VarCom10.TVPanel();
            this.DiscountsVisibleVCheckBox = new VarCom10.TVCheckBox();
            this.DiscountsVLabel = new VarCom10.TVLabel();
            this.VPanelDiscountsGrid = new VarCom10.TVPanel();
            this.DiscountVGrid = new VarCom10.VGrid();
            this.DiscountVGrid_colName = new VarCom10.VDataGridEditColumn();
            this.DiscountVGrid_colDueDate = new VarCom10.VDataGridEditColumn();
            this.DiscountVGrid_colPlaceholder1 = new VarCom10.VDataGridEditColumn();
            this.DiscountVGrid_colSettlementAmount = new VarCom10.VDataGridEditColumn();
            this.DiscountVGrid_colPercent = new VarCom10.VDataGridEditColumn();
            this.DiscountVGrid_colSettlementDiscount = new VarCom10.VDataGridEditColumn();
            this.DiscountVGrid_colPlaceholder2 = new VarCom10.VDataGridEditColumn();
            this.DiscountVGrid_colSelectedDiscount = new VarCom10.VDataGridEditColumn();
            this.col_ControlaccountCode = new VarCom10.VDataGridEditColumn();
            this.col_ControlaccountShortname = new VarCom10.VDataGridEditColumn();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.ShowAddressAction = new Burkovsky.Controls.TTntAction();
            this.AddRemainderOpenItemAction = new Burkovsky.Controls.TTntAction();
            this.RemoveRemainderOpenItemAction = new Burkovsky.Controls.TTntAction();
            this.CopyDiscountPercentAction = new Burkovsky.Controls.TTntAction();
            this.Panel_Aligner.SuspendLayout();
            this.OpenItemListVPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.PopupMenu1.SuspendLayout();
            this.DiscountsLabelVPanel.SuspendLayout();
            this.VPanelDiscountsGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiscountVGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            this.SuspendLayout();
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.OpenItemListVPanel);
            this.Panel_Aligner.Controls.Add(this.VPanelDiscountsGrid);
            this.Panel_Aligner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
            this.Panel_Aligner.Name = "Panel_Aligner";
            this.Panel_Aligner.Padding = new System.Windows.Forms.Padding(2);
            this.Panel_Aligner.ShouldTranslate = true;
            this.Panel_Aligner.Size = new System.Drawing.Size(796, 537);
            this.Panel_Aligner.TabIndex = 0;
            this.Panel_Aligner.Text = null;
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.OpenItemListVPanel, null);
            this.OpenItemListVPanel.Controls.Add(this.Grid);
            this.OpenItemListVPanel.Controls.Add(this.DiscountsLabelVPanel);
            this.OpenItemListVPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OpenItemListVPanel.Location = new System.Drawing.Point(2, 2);
            this.OpenItemListVPanel.Name = "OpenItemListVPanel";
            this.OpenItemListVPanel.ShouldTranslate = true;
            this.OpenItemListVPanel.Size = new System.Drawing.Size(792, 414);
            this.OpenItemListVPanel.TabIndex = 0;
            this.OpenItemListVPanel.Text = null;
            // 
            // Grid
            // 
            this.Grid.AdditionalExcelInfo = null;
            this.Grid.AdvanceOnEnter = true;
            AlternatingRowsDefaultCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            AlternatingRowsDefaultCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = AlternatingRowsDefaultCellStyle1;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHeadersHeight = 35;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(manager.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(manager.GetObject("Grid.ColumnHide")));
            colDefs7 = new System.Windows.Forms.DataGridViewColumn[] {
                    this.Grid_column_0,
                    this.Grid_column_22,
                    this.Grid_column_1,
                    this.Grid_column_2,
                    this.Grid_column_3,
                    this.Grid_column_4,
                    this.Grid_column_5,
                    this.Grid_column_6,
                    this.Grid_column_7,
                    this.Grid_column_8,
                    this.Grid_column_9,
                    this.Grid_column_10,
                    this.Grid_column_11,
                    this.Grid_column_12,
                    this.Grid_column_13,
                    this.Grid_column_14,
                    this.Grid_column_15,
                    this.Grid_colPersonalAccType,
                    this.Grid_colCode,
                    this.Grid_colShortName,
                    this.Grid_colName,
                    this.col_ControlaccountCode,
                    this.col_ControlaccountShortname,
                    this.Grid_colOrderNumber,
                    this.Grid_colDunningGrade,
                    this.Grid_colSequenceNo,
                    this.Grid_colIsInCorporateAccounts,
                    this.Grid_colTransactiondate,
                    this.Grid_colFinancialyear,
                    this.Grid_colCurSettlementAm};
            this.Grid.Columns.AddRange(colDefs7);
            this.Grid.ContextMenuStrip = this.PopupMenu1;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.Name = "Grid";
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = true;
            this.Grid.Size = new System.Drawing.Size(792, 389);
            this.Grid.TabIndex = 0;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = false;
            this.Grid.OnGetCellColor += new OnGetCellColorEvent(this.GridGetCellColor);
            // 
            // Grid_column_0
            // 
            this.Grid_column_0.HeaderText = "Reference";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.Width = 60;
            // 
            // Grid_column_22
            // 
            this.Grid_column_22.HeaderText = "";
            this.Grid_column_22.Name = "Grid_column_22";
            this.Grid_column_22.Width = 5;
            // 
            // Grid_column_1
            // 
            this.Grid_column_1.HeaderText = "Document Date";
            this.Grid_column_1.Name = "Grid_column_1";
            this.Grid_column_1.Width = 64;
            // 
            // Grid_column_2
            // 
            this.Grid_column_2.HeaderText = "Due Date";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.Width = 64;
            // 
            // Grid_column_3
            // 
            this.Grid_column_3.HeaderText = "Days Overdue";
            this.Grid_column_3.Name = "Grid_column_3";
            this.Grid_column_3.Width = 47;
            // 
            // Grid_column_4
            // 
            this.Grid_column_4.HeaderText = "Type";
            this.Grid_column_4.Name = "Grid_column_4";
            this.Grid_column_4.Width = 47;
            // 
            // Grid_column_5
            // 
            this.Grid_column_5.HeaderText = "Description";
            this.Grid_column_5.Name = "Grid_column_5";
            this.Grid_column_5.Width = 63;
            // 
            // Grid_column_6
            // 
            this.Grid_column_6.HeaderText = "";
            this.Grid_column_6.Name = "Grid_column_6";
            this.Grid_column_6.Width = 30;
            // 
            // Grid_column_7
            // 
            this.Grid_column_7.HeaderText = "Original Amount";
            this.Grid_column_7.Name = "Grid_column_7";
            this.Grid_column_7.Width = 51;
            // 
            // Grid_column_8
            // 
            this.Grid_column_8.HeaderText = "Open Amount";
            this.Grid_column_8.Name = "Grid_column_8";
            this.Grid_column_8.Width = 51;
            // 
            // Grid_column_9
            // 
            this.Grid_column_9.HeaderText = "Settlement Amount";
            this.Grid_column_9.Name = "Grid_column_9";
            this.Grid_column_9.Width = 56;
            // 
            // Grid_column_10
            // 
            this.Grid_column_10.HeaderText = "%";
            this.Grid_column_10.Name = "Grid_column_10";
            this.Grid_column_10.Width = 16;
            // 
            // Grid_column_11
            // 
            this.Grid_column_11.HeaderText = "Settlement Discount";
            this.Grid_column_11.Name = "Grid_column_11";
            this.Grid_column_11.Width = 59;
            // 
            // Grid_column_12
            // 
            this.Grid_column_12.HeaderText = "Conversion Rate";
            this.Grid_column_12.Name = "Grid_column_12";
            this.Grid_column_12.Width = 69;
            // 
            // Grid_column_13
            // 
            this.Grid_column_13.HeaderText = "Remaining Amount";
            this.Grid_column_13.Name = "Grid_column_13";
            this.Grid_column_13.Width = 56;
            // 
            // Grid_column_14
            // 
            this.Grid_column_14.HeaderText = "Adj.";
            this.Grid_column_14.Name = "Grid_column_14";
            this.Grid_column_14.Width = 24;
            // 
            // Grid_column_15
            // 
            this.Grid_column_15.HeaderText = "Ok";
            this.Grid_column_15.Name = "Grid_column_15";
            this.Grid_column_15.Width = 64;
            // 
            // Grid_colPersonalAccType
            // 
            this.Grid_colPersonalAccType.HeaderText = "Type";
            this.Grid_colPersonalAccType.Name = "Grid_colPersonalAccType";
            this.Grid_colPersonalAccType.Width = 10;
            // 
            // Grid_colCode
            // 
            this.Grid_colCode.HeaderText = "Code";
            this.Grid_colCode.Name = "Grid_colCode";
            this.Grid_colCode.Width = 10;
            // 
            // Grid_colShortName
            // 
            this.Grid_colShortName.HeaderText = "Short Address";
            this.Grid_colShortName.Name = "Grid_colShortName";
            this.Grid_colShortName.Width = 10;
            // 
            // Grid_colName
            // 
            this.Grid_colName.HeaderText = "Name";
            this.Grid_colName.Name = "Grid_colName";
            this.Grid_colName.Width = 11;
            // 
            // Grid_colOrderNumber
            // 
            this.Grid_colOrderNumber.HeaderText = "Order Number";
            this.Grid_colOrderNumber.Name = "Grid_colOrderNumber";
            this.Grid_colOrderNumber.Width = 40;
            // 
            // Grid_colDunningGrade
            // 
            this.Grid_colDunningGrade.HeaderText = "Dunning Grade";
            this.Grid_colDunningGrade.Name = "Grid_colDunningGrade";
            this.Grid_colDunningGrade.Width = 45;
            // 
            // Grid_colSequenceNo
            // 
            this.Grid_colSequenceNo.HeaderText = "Sequence Number";
            this.Grid_colSequenceNo.Name = "Grid_colSequenceNo";
            this.Grid_colSequenceNo.Width = 37;
            // 
            // Grid_colIsInCorporateAccounts
            // 
            this.Grid_colIsInCorporateAccounts.HeaderText = "Is in Corporate Accounts";
            this.Grid_colIsInCorporateAccounts.Name = "Grid_colIsInCorporateAccounts";
            this.Grid_colIsInCorporateAccounts.Width = 64;
            // 
            // Grid_colTransactiondate
            // 
            this.Grid_colTransactiondate.HeaderText = "Transactiondate";
            this.Grid_colTransactiondate.Name = "Grid_colTransactiondate";
            this.Grid_colTransactiondate.Width = 64;
            // 
            // Grid_colFinancialyear
            // 
            this.Grid_colFinancialyear.HeaderText = "Financialyear";
            this.Grid_colFinancialyear.Name = "Grid_colFinancialyear";
            this.Grid_colFinancialyear.Width = 64;
            // 
            // col_ControlaccountCode
            // 
            this.col_ControlaccountCode.HeaderText = "Control Account Code";
            this.col_ControlaccountCode.Name = "col_ControlaccountCode";
            this.col_ControlaccountCode.Width = 64;
            // 
            // col_ControlaccountShortname
            // 
            this.col_ControlaccountShortname.HeaderText = "Control Account Shortname";
            this.col_ControlaccountShortname.Name = "col_ControlaccountShortname";
            this.col_ControlaccountShortname.Width = 64;
            // 
            // Grid_colCurSettlementAm
            // 
            this.Grid_colCurSettlementAm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_colCurSettlementAm.HeaderText = "Current Settlement Amount";
            this.Grid_colCurSettlementAm.MinimumWidth = 50;
            this.Grid_colCurSettlementAm.Name = "Grid_colCurSettlementAm";
            // 
            // PopupMenu1
            // 
            menuDefs0 = new System.Windows.Forms.ToolStripItem[] {
                    this.Detail1,
                    this.Showaddress1,
                    this.AddRemainderOpenItemMenuItem,
                    this.RemoveRemainderOpenItem1,
                    this.CopyDiscountPercent1};
            this.PopupMenu1.Items.AddRange(menuDefs0);
            this.PopupMenu1.Name = "PopupMenu1";
            this.PopupMenu1.Size = new System.Drawing.Size(229, 114);
            this.PopupMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.PopupMenu1Popup);
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(228, 22);
            this.Detail1.Text = "Detail";
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.Showaddress1, this.ShowAddressAction);
            this.Showaddress1.ImageTransparentColor = System.Drawing.Color.White;
            this.Showaddress1.Name = "Showaddress1";
            this.Showaddress1.Size = new System.Drawing.Size(228, 22);
            this.Showaddress1.Text = "Show address";
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.AddRemainderOpenItemMenuItem, this.AddRemainderOpenItemAction);
            this.AddRemainderOpenItemMenuItem.ImageTransparentColor = System.Drawing.Color.White;
            this.AddRemainderOpenItemMenuItem.Name = "AddRemainderOpenItemMenuItem";
            this.AddRemainderOpenItemMenuItem.Size = new System.Drawing.Size(228, 22);
            this.AddRemainderOpenItemMenuItem.Text = "Add Remainder Open Item";
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.RemoveRemainderOpenItem1, this.RemoveRemainderOpenItemAction);
            this.RemoveRemainderOpenItem1.ImageTransparentColor = System.Drawing.Color.White;
            this.RemoveRemainderOpenItem1.Name = "RemoveRemainderOpenItem1";
            this.RemoveRemainderOpenItem1.Size = new System.Drawing.Size(228, 22);
            this.RemoveRemainderOpenItem1.Text = "Remove Open Item";
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.CopyDiscountPercent1, this.CopyDiscountPercentAction);
            this.CopyDiscountPercent1.ImageTransparentColor = System.Drawing.Color.White;
            this.CopyDiscountPercent1.Name = "CopyDiscountPercent1";
            this.CopyDiscountPercent1.Size = new System.Drawing.Size(228, 22);
            this.CopyDiscountPercent1.Text = "Copy Discount Percent";
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.DiscountsLabelVPanel, null);
            this.DiscountsLabelVPanel.Controls.Add(this.DiscountsVisibleVCheckBox);
            this.DiscountsLabelVPanel.Controls.Add(this.DiscountsVLabel);
            this.DiscountsLabelVPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DiscountsLabelVPanel.Location = new System.Drawing.Point(0, 389);
            this.DiscountsLabelVPanel.Name = "DiscountsLabelVPanel";
            this.DiscountsLabelVPanel.Padding = new System.Windows.Forms.Padding(2);
            this.DiscountsLabelVPanel.ShouldTranslate = true;
            this.DiscountsLabelVPanel.Size = new System.Drawing.Size(792, 25);
            this.DiscountsLabelVPanel.TabIndex = 1;
            this.DiscountsLabelVPanel.Text = null;
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.DiscountsVisibleVCheckBox, null);
            this.DiscountsVisibleVCheckBox.Location = new System.Drawing.Point(3, 3);
            this.DiscountsVisibleVCheckBox.Name = "DiscountsVisibleVCheckBox";
            this.DiscountsVisibleVCheckBox.Size = new System.Drawing.Size(17, 17);
            this.DiscountsVisibleVCheckBox.TabIndex = 0;
            this.DiscountsVisibleVCheckBox.VLabel = this.DiscountsVLabel;
            this.DiscountsVisibleVCheckBox.Click += new System.EventHandler(this.DiscountsVisibleVCheckBoxClick);
            // 
            // DiscountsVLabel
            // 
            this.DiscountsVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DiscountsVLabel.AutoTruncate = true;
            this.DiscountsVLabel.CheckBox = null;
            this.DiscountsVLabel.FocusControl = null;
            this.DiscountsVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiscountsVLabel.Location = new System.Drawing.Point(22, 4);
            this.DiscountsVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DiscountsVLabel.Name = "DiscountsVLabel";
            this.DiscountsVLabel.Size = new System.Drawing.Size(56, 13);
            this.DiscountsVLabel.TabIndex = 1;
            this.DiscountsVLabel.Text = "Discounts";
            this.DiscountsVLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // ActionList1.SetAction
            // 
            this.ActionList1.SetAction(this.VPanelDiscountsGrid, null);
            this.VPanelDiscountsGrid.Controls.Add(this.DiscountVGrid);
            this.VPanelDiscountsGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VPanelDiscountsGrid.Location = new System.Drawing.Point(2, 416);
            this.VPanelDiscountsGrid.Name = "VPanelDiscountsGrid";
            this.VPanelDiscountsGrid.Padding = new System.Windows.Forms.Padding(2);
            this.VPanelDiscountsGrid.ShouldTranslate = true;
            this.VPanelDiscountsGrid.Size = new System.Drawing.Size(792, 119);
            this.VPanelDiscountsGrid.TabIndex = 1;
            this.VPanelDiscountsGrid.Text = null;
            // 
            // DiscountVGrid
            // 
            this.DiscountVGrid.AdditionalExcelInfo = null;
            this.DiscountVGrid.AdvanceOnEnter = true;
            AlternatingRowsDefaultCellStyle2.BackColor = System.Drawing.SystemColors.Info;
            this.DiscountVGrid.AlternatingRowsDefaultCellStyle = AlternatingRowsDefaultCellStyle2;
            this.DiscountVGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DiscountVGrid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(manager.GetObject("DiscountVGrid.ColumnHidden")));
            this.DiscountVGrid.ColumnHide = ((System.Collections.Specialized.StringCollection)(manager.GetObject("DiscountVGrid.ColumnHide")));
            colDefs10 = new System.Windows.Forms.DataGridViewColumn[] {
                    this.DiscountVGrid_colName,
                    this.DiscountVGrid_colDueDate,
                    this.DiscountVGrid_colPlaceholder1,
                    this.DiscountVGrid_colSettlementAmount,
                    this.DiscountVGrid_colPercent,
                    this.DiscountVGrid_colSettlementDiscount,
                    this.DiscountVGrid_colPlaceholder2,
                    this.DiscountVGrid_colSelectedDiscount};
            this.DiscountVGrid.Columns.AddRange(colDefs10);
            this.DiscountVGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DiscountVGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.DiscountVGrid.EditorMode = false;
            this.DiscountVGrid.FixedCols = 0;
            this.DiscountVGrid.GridImages = null;
            this.DiscountVGrid.Location = new System.Drawing.Point(2, 2);
            this.DiscountVGrid.Name = "DiscountVGrid";
            this.DiscountVGrid.ReadOnly = true;
            this.DiscountVGrid.RowsCount = 4;
            this.DiscountVGrid.RowTemplate.Height = 21;
            this.DiscountVGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DiscountVGrid.ShowMaxMinDate = false;
            this.DiscountVGrid.ShowZero = true;
            this.DiscountVGrid.Size = new System.Drawing.Size(788, 115);
            this.DiscountVGrid.TabIndex = 0;
            this.DiscountVGrid.Tag = "6094";
            this.DiscountVGrid.VFixedColumns = 0;
            this.DiscountVGrid.VRowSelection = false;
            this.DiscountVGrid.OnCanEditCell += new OnCanEditCellEvent(this.DiscountVGridCanEditCell);
            this.DiscountVGrid.OnGetFormatType += new OnGetFormatTypeEvent(this.DiscountVGridGetFormatType);
            // 
            // DiscountVGrid_colName
            // 
            this.DiscountVGrid_colName.HeaderText = "";
            this.DiscountVGrid_colName.Name = "DiscountVGrid_colName";
            this.DiscountVGrid_colName.ReadOnly = true;
            this.DiscountVGrid_colName.Width = 124;
            // 
            // DiscountVGrid_colDueDate
            // 
            this.DiscountVGrid_colDueDate.HeaderText = "Due Date";
            this.DiscountVGrid_colDueDate.Name = "DiscountVGrid_colDueDate";
            this.DiscountVGrid_colDueDate.ReadOnly = true;
            this.DiscountVGrid_colDueDate.Width = 64;
            // 
            // DiscountVGrid_colPlaceholder1
            // 
            this.DiscountVGrid_colPlaceholder1.HeaderText = "";
            this.DiscountVGrid_colPlaceholder1.Name = "DiscountVGrid_colPlaceholder1";
            this.DiscountVGrid_colPlaceholder1.ReadOnly = true;
            this.DiscountVGrid_colPlaceholder1.Width = 289;
            // 
            // DiscountVGrid_colSettlementAmount
            // 
            this.DiscountVGrid_colSettlementAmount.HeaderText = "Settlement Amount";
            this.DiscountVGrid_colSettlementAmount.Name = "DiscountVGrid_colSettlementAmount";
            this.DiscountVGrid_colSettlementAmount.ReadOnly = true;
            this.DiscountVGrid_colSettlementAmount.Width = 56;
            // 
            // DiscountVGrid_colPercent
            // 
            this.DiscountVGrid_colPercent.HeaderText = "%";
            this.DiscountVGrid_colPercent.Name = "DiscountVGrid_colPercent";
            this.DiscountVGrid_colPercent.ReadOnly = true;
            this.DiscountVGrid_colPercent.Width = 30;
            // 
            // DiscountVGrid_colSettlementDiscount
            // 
            this.DiscountVGrid_colSettlementDiscount.HeaderText = "Settlement Discount";
            this.DiscountVGrid_colSettlementDiscount.Name = "DiscountVGrid_colSettlementDiscount";
            this.DiscountVGrid_colSettlementDiscount.ReadOnly = true;
            this.DiscountVGrid_colSettlementDiscount.Width = 56;
            // 
            // DiscountVGrid_colPlaceholder2
            // 
            this.DiscountVGrid_colPlaceholder2.HeaderText = "";
            this.DiscountVGrid_colPlaceholder2.Name = "DiscountVGrid_colPlaceholder2";
            this.DiscountVGrid_colPlaceholder2.ReadOnly = true;
            this.DiscountVGrid_colPlaceholder2.Width = 16;
            // 
            // DiscountVGrid_colSelectedDiscount
            // 
            this.DiscountVGrid_colSelectedDiscount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DiscountVGrid_colSelectedDiscount.HeaderText = "";
            this.DiscountVGrid_colSelectedDiscount.Name = "DiscountVGrid_colSelectedDiscount";
            this.DiscountVGrid_colSelectedDiscount.ReadOnly = true;
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(manager.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new System.Drawing.Point(184, 56);
            this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "VForeignCurrencyOIListFrame";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 1;
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.ShowAddressAction);
            this.ActionList1.Actions.Add(this.AddRemainderOpenItemAction);
            this.ActionList1.Actions.Add(this.RemoveRemainderOpenItemAction);
            this.ActionList1.Actions.Add(this.CopyDiscountPercentAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(manager.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(248, 104);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 2;
            this.ActionList1.Visible = false;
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
            // ShowAddressAction
            // 
            this.ShowAddressAction.Category = "";
            this.ShowAddressAction.Checked = false;
            this.ShowAddressAction.ID = "ShowAddressAction";
            this.ShowAddressAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ShowAddressAction.Text = "Show address";
            this.ShowAddressAction.ToolTipText = "";
            this.ShowAddressAction.Execute += new System.EventHandler(this.ShowAddressActionExecute);
            // 
            // AddRemainderOpenItemAction
            // 
            this.AddRemainderOpenItemAction.Category = "";
            this.AddRemainderOpenItemAction.Checked = false;
            this.AddRemainderOpenItemAction.ID = "AddRemainderOpenItemAction";
            this.AddRemainderOpenItemAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.AddRemainderOpenItemAction.Text = "Add Remainder Open Item";
            this.AddRemainderOpenItemAction.ToolTipText = "";
            this.AddRemainderOpenItemAction.Execute += new System.EventHandler(this.AddRemainderOpenItemActionExecute);
            // 
            // RemoveRemainderOpenItemAction
            // 
            this.RemoveRemainderOpenItemAction.Category = "";
            this.RemoveRemainderOpenItemAction.Checked = false;
            this.RemoveRemainderOpenItemAction.ID = "RemoveRemainderOpenItemAction";
            this.RemoveRemainderOpenItemAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.RemoveRemainderOpenItemAction.Text = "Remove Open Item";
            this.RemoveRemainderOpenItemAction.ToolTipText = "";
            this.RemoveRemainderOpenItemAction.Execute += new System.EventHandler(this.RemoveRemainderOpenItemActionExecute);
            // 
            // CopyDiscountPercentAction
            // 
            this.CopyDiscountPercentAction.Category = "";
            this.CopyDiscountPercentAction.Checked = false;
            this.CopyDiscountPercentAction.ID = "CopyDiscountPercentAction";
            this.CopyDiscountPercentAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.CopyDiscountPercentAction.Text = "Copy Discount Percent";
            this.CopyDiscountPercentAction.ToolTipText = "";
            this.CopyDiscountPercentAction.Execute += new System.EventHandler(this.CopyDiscountPercent1Click);
            // 
            // TVForeignCurrencyOIListFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.ActionList1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVForeignCurrencyOIListFrame";
            this.Size = new System.Drawing.Size(796, 537);
            this.Panel_Aligner.ResumeLayout(false);
            this.OpenItemListVPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.PopupMenu1.ResumeLayout(false);
            this.DiscountsLabelVPanel.ResumeLayout(false);
            this.DiscountsLabelVPanel.PerformLayout();
            this.VPanelDiscountsGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DiscountVGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            this.ResumeLayout(false);
        }
        
        private void CopyDiscountPercent1Click(object Sender, EventArgs e) {
            if ((this.mState != null)) {
                this.mState.CopyDiscountPercent();
            }
        }
        
        private void RemoveRemainderOpenItemActionExecute(object Sender, EventArgs e) {
            if ((this.mState != null)) {
                this.mState.RemoveRemainderOpenItem();
            }
        }
        
        private void AddRemainderOpenItemActionExecute(object Sender, EventArgs e) {
            if ((this.mState != null)) {
                this.mState.AddRemainderOpenItemAction();
            }
        }
        
        private void DetailActionExecute(object Sender, EventArgs e) {
            if ((this.mState != null)) {
                this.mState.NextState(VarCom10.StateNavigation.NEXT_STATE);
            }
        }
        
        private void ShowAddressActionExecute(object Sender, EventArgs e) {
            if ((this.mState != null)) {
                this.mState.ShowAddress();
            }
        }
        
        private void PopupMenu1Popup(object Sender, System.ComponentModel.CancelEventArgs e) {
            if ((this.mState != null)) {
                this.mState.UpdateActions();
            }
        }
        
        private void DiscountsVisibleVCheckBoxClick(object Sender, EventArgs e) {
            if ((this.mState != null)) {
                this.mState.SaveSettings();
            }
            this.VPanelDiscountsGrid.Visible = this.DiscountsVisibleVCheckBox.Checked;
        }
        
        private void GridGetCellColor(object Sender, int ACol, int ARow, System.Windows.Forms.DataGridViewElementStates AState, ref System.Drawing.Pen ABrush, ref System.Drawing.Font aFont) {
            if ((this.mState != null)) {
                this.mState.GetCellColor(ref ABrush, ACol, ARow);
            }
        }
        
        private void DiscountVGridGetFormatType(int ACol, int Row, ref VFormatType vFormat, ref int DecimalPlaces) {
            if ((this.mState != null)) {
                this.mState.DiscountGridGetFormat(DiscountVGrid.CellToDataColumnIndex(ACol), DiscountVGrid.CellToDataRowIndex(Row), ref vFormat, ref DecimalPlaces);
            }
        }
        
        private void DiscountVGridCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit) {
        }
        
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
