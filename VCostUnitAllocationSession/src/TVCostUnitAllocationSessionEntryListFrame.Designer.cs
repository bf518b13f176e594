namespace VCostUnitAllocationSession {
    using System;
    
    
    /// <summary>
    /// TVCostUnitAllocationSessionEntryListFrame
    /// </summary>
    public class TVCostUnitAllocationSessionEntryListFrame : global::VarCom10.ImageListUserControl {
        
        public VarCom10.TVPanel VPanel1;
        
        public VarCom10.TVLabel VLabel1;
        
        public VarCom10.TVLabel VLabel2;
        
        public VarCom10.TVLabel VLabel3;
        
        public VarCom10.TVLabel VLabel4;
        
        public VarCom10.TVLabel VLabel5;
        
        public VarCom10.TVEdit VEditVonKST;
        
        public VarCom10.TVEdit VEditBezug;
        
        public VarCom10.TVEdit VEditKOADebit;
        
        public VarCom10.TVEdit VEditVonKTR;
        
        public VarCom10.TVEdit VEditKOACredit;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public VarCom10.VStateGrid Grid;
        
        public VarCom10.TVTranslator VTranslator1; // VTranslator
        
        public VarCom10.TVLabel tvLabel7;
        
        public VarCom10.TVEdit MGEdit;
        
        public VarCom10.TVLabel tvLabel6;
        
        public VarCom10.TVEdit FromCostingAreaEdit;
        
        public VarCom10.TVLabel tvLabel5;
        
        public VarCom10.TVEdit PercentVEdit;
        
        public VarCom10.TVLabel tvLabel4;
        
        public VarCom10.TVEdit FixAllocationEdit;
        
        public VarCom10.TVLabel tvLabel3;
        
        public VarCom10.TVEdit ToCUGroupEdit;
        
        public VarCom10.TVLabel tvLabel2;
        
        public VarCom10.TVEdit FromCUGroupVEdit;
        
        public VarCom10.TVLabel tvLabel1;
        
        public VarCom10.TVEdit ToCCGroupEdit;
        
        public VarCom10.TVLabel ZeroBalancedLabel;
        
        private VarCom10.VDataGridEditColumn Grid_col_an_kst;
        
        private VarCom10.VDataGridEditColumn Grid_col_an_ktr;
        
        private VarCom10.VDataGridEditColumn Grid_col_betragges;
        
        private VarCom10.VDataGridEditColumn Grid_col_betragfix;
        
        private VarCom10.VDataGridEditColumn Grid_col_betragprop;
        
        private VarCom10.VDataGridEditColumn Grid_col_menge;
        
        private VarCom10.VDataGridEditColumn Grid_col_belast_entlast;
        
        private VarCom10.VDataGridEditColumn ERROR_COL;
        
        public VarCom10.TVLabel tvLabel8;
        
        public VarCom10.TVEdit FromCCGroupVEdit;
        
        public VarCom10.TVCheckBox OnlyVarCostsCheckBox;
        
        protected CostUnitAllocationSessionEntryListState mState;

        public TVCostUnitAllocationSessionEntryListFrame() {
            bool disposeAnything = false;
            // Required for Win Form Designer support
            try {
                this.InitializeComponent();
                disposeAnything = true;
            }
            finally {
                if (!disposeAnything) {
                    base.Dispose(true);
                }
            }
        }

        public void SetState(CostUnitAllocationSessionEntryListState state) {
            mState = state;
        }
        
        private void DisposeComponents() {
            if (components != null) {
                System.IDisposable temporaryOjbectForCastResult = components;
                if ((temporaryOjbectForCastResult != null)) {
                    temporaryOjbectForCastResult.Dispose();
                }
            }
        }
        
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = null;

            System.ComponentModel.ComponentResourceManager resources = null;
            System.Windows.Forms.DataGridViewColumn[] cols = null;

            this.components = new System.ComponentModel.Container();
            dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(TVCostUnitAllocationSessionEntryListFrame));
            this.VPanel1 = new VarCom10.TVPanel();
            this.VLabel1 = new VarCom10.TVLabel();
            this.VLabel2 = new VarCom10.TVLabel();
            this.VLabel3 = new VarCom10.TVLabel();
            this.VLabel5 = new VarCom10.TVLabel();
            this.VLabel4 = new VarCom10.TVLabel();
            this.VEditVonKST = new VarCom10.TVEdit();
            this.VEditBezug = new VarCom10.TVEdit();
            this.VEditKOADebit = new VarCom10.TVEdit();
            this.VEditVonKTR = new VarCom10.TVEdit();
            this.VEditKOACredit = new VarCom10.TVEdit();
            Grid = new VarCom10.VStateGrid();
            this.VTranslator1 = new VarCom10.TVTranslator();
            tvLabel1 = new VarCom10.TVLabel();
            ToCCGroupEdit = new VarCom10.TVEdit();
            tvLabel2 = new VarCom10.TVLabel();
            FromCUGroupVEdit = new VarCom10.TVEdit();
            tvLabel3 = new VarCom10.TVLabel();
            ToCUGroupEdit = new VarCom10.TVEdit();
            tvLabel4 = new VarCom10.TVLabel();
            FixAllocationEdit = new VarCom10.TVEdit();
            tvLabel5 = new VarCom10.TVLabel();
            PercentVEdit = new VarCom10.TVEdit();
            tvLabel6 = new VarCom10.TVLabel();
            FromCostingAreaEdit = new VarCom10.TVEdit();
            tvLabel7 = new VarCom10.TVLabel();
            MGEdit = new VarCom10.TVEdit();
            ZeroBalancedLabel = new VarCom10.TVLabel();
            OnlyVarCostsCheckBox = new VarCom10.TVCheckBox();
            Grid_col_an_kst = new VarCom10.VDataGridEditColumn();
            Grid_col_an_ktr = new VarCom10.VDataGridEditColumn();
            Grid_col_betragges = new VarCom10.VDataGridEditColumn();
            Grid_col_betragfix = new VarCom10.VDataGridEditColumn();
            Grid_col_betragprop = new VarCom10.VDataGridEditColumn();
            Grid_col_menge = new VarCom10.VDataGridEditColumn();
            Grid_col_belast_entlast = new VarCom10.VDataGridEditColumn();
            ERROR_COL = new VarCom10.VDataGridEditColumn();
            tvLabel8 = new VarCom10.TVLabel();
            FromCCGroupVEdit = new VarCom10.TVEdit();
            this.VPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.VTranslator1)).BeginInit();
            this.SuspendLayout();
            //
            // VPanel1
            //
            this.VPanel1.Controls.Add(tvLabel8);
            this.VPanel1.Controls.Add(FromCCGroupVEdit);
            this.VPanel1.Controls.Add(ZeroBalancedLabel);
            this.VPanel1.Controls.Add(OnlyVarCostsCheckBox);
            this.VPanel1.Controls.Add(tvLabel7);
            this.VPanel1.Controls.Add(MGEdit);
            this.VPanel1.Controls.Add(tvLabel6);
            this.VPanel1.Controls.Add(FromCostingAreaEdit);
            this.VPanel1.Controls.Add(tvLabel5);
            this.VPanel1.Controls.Add(PercentVEdit);
            this.VPanel1.Controls.Add(tvLabel4);
            this.VPanel1.Controls.Add(FixAllocationEdit);
            this.VPanel1.Controls.Add(tvLabel3);
            this.VPanel1.Controls.Add(ToCUGroupEdit);
            this.VPanel1.Controls.Add(tvLabel2);
            this.VPanel1.Controls.Add(FromCUGroupVEdit);
            this.VPanel1.Controls.Add(tvLabel1);
            this.VPanel1.Controls.Add(ToCCGroupEdit);
            this.VPanel1.Controls.Add(this.VLabel1);
            this.VPanel1.Controls.Add(this.VLabel2);
            this.VPanel1.Controls.Add(this.VLabel3);
            this.VPanel1.Controls.Add(this.VLabel5);
            this.VPanel1.Controls.Add(this.VLabel4);
            this.VPanel1.Controls.Add(this.VEditVonKST);
            this.VPanel1.Controls.Add(this.VEditBezug);
            this.VPanel1.Controls.Add(this.VEditKOADebit);
            this.VPanel1.Controls.Add(this.VEditVonKTR);
            this.VPanel1.Controls.Add(this.VEditKOACredit);
            this.VPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.VPanel1.Location = new System.Drawing.Point(0, 0);
            this.VPanel1.Name = "VPanel1";
            this.VPanel1.ShouldTranslate = true;
            this.VPanel1.Size = new System.Drawing.Size(1176, 154);
            this.VPanel1.TabIndex = 0;
            this.VPanel1.Text = null;
            //
            // VLabel1
            //
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = null;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.VLabel1.Location = new System.Drawing.Point(171, 17);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(89, 13);
            this.VLabel1.TabIndex = 1;
            this.VLabel1.Text = "Von Kostenstelle";
            this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel2
            //
            this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel2.AutoTruncate = true;
            this.VLabel2.CheckBox = null;
            this.VLabel2.FocusControl = null;
            this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.VLabel2.Location = new System.Drawing.Point(194, 61);
            this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel2.Name = "VLabel2";
            this.VLabel2.Size = new System.Drawing.Size(66, 13);
            this.VLabel2.TabIndex = 2;
            this.VLabel2.Text = "Messgrösse";
            this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel3
            //
            this.VLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel3.AutoTruncate = true;
            this.VLabel3.CheckBox = null;
            this.VLabel3.FocusControl = null;
            this.VLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.VLabel3.Location = new System.Drawing.Point(88, 82);
            this.VLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel3.Name = "VLabel3";
            this.VLabel3.Size = new System.Drawing.Size(172, 13);
            this.VLabel3.TabIndex = 3;
            this.VLabel3.Text = "Verrechnungskostenart Belastung";
            this.VLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel5
            //
            this.VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel5.AutoTruncate = true;
            this.VLabel5.CheckBox = null;
            this.VLabel5.FocusControl = null;
            this.VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.VLabel5.Location = new System.Drawing.Point(84, 105);
            this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel5.Name = "VLabel5";
            this.VLabel5.Size = new System.Drawing.Size(176, 13);
            this.VLabel5.TabIndex = 5;
            this.VLabel5.Text = "Verrechnungskostenart Entlastung";
            this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VLabel4
            //
            this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel4.AutoTruncate = true;
            this.VLabel4.CheckBox = null;
            this.VLabel4.FocusControl = null;
            this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.VLabel4.Location = new System.Drawing.Point(497, 17);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new System.Drawing.Size(94, 13);
            this.VLabel4.TabIndex = 4;
            this.VLabel4.Text = "Von Kostenträger";
            this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // VEditVonKST
            //
            this.VEditVonKST.Enabled = false;
            this.VEditVonKST.Location = new System.Drawing.Point(265, 13);
            this.VEditVonKST.Name = "VEditVonKST";
            this.VEditVonKST.Required = false;
            this.VEditVonKST.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VEditVonKST.Size = new System.Drawing.Size(185, 21);
            this.VEditVonKST.TabIndex = 0;
            //
            // VEditBezug
            //
            this.VEditBezug.Enabled = false;
            this.VEditBezug.Location = new System.Drawing.Point(265, 57);
            this.VEditBezug.Name = "VEditBezug";
            this.VEditBezug.Required = false;
            this.VEditBezug.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VEditBezug.Size = new System.Drawing.Size(185, 21);
            this.VEditBezug.TabIndex = 1;
            //
            // VEditKOADebit
            //
            this.VEditKOADebit.Enabled = false;
            this.VEditKOADebit.Location = new System.Drawing.Point(265, 79);
            this.VEditKOADebit.Name = "VEditKOADebit";
            this.VEditKOADebit.Required = false;
            this.VEditKOADebit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VEditKOADebit.Size = new System.Drawing.Size(185, 21);
            this.VEditKOADebit.TabIndex = 2;
            //
            // VEditVonKTR
            //
            this.VEditVonKTR.Enabled = false;
            this.VEditVonKTR.Location = new System.Drawing.Point(594, 14);
            this.VEditVonKTR.Name = "VEditVonKTR";
            this.VEditVonKTR.Required = false;
            this.VEditVonKTR.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VEditVonKTR.Size = new System.Drawing.Size(185, 21);
            this.VEditVonKTR.TabIndex = 3;
            //
            // VEditKOACredit
            //
            this.VEditKOACredit.Enabled = false;
            this.VEditKOACredit.Location = new System.Drawing.Point(265, 101);
            this.VEditKOACredit.Name = "VEditKOACredit";
            this.VEditKOACredit.Required = false;
            this.VEditKOACredit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.VEditKOACredit.Size = new System.Drawing.Size(185, 21);
            this.VEditKOACredit.TabIndex = 4;
            //
            // Grid
            //
            Grid.AdditionalExcelInfo = null;
            Grid.AdvanceOnEnter = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection) (resources.GetObject("Grid.ColumnHidden")));
            Grid.ColumnHide = ((System.Collections.Specialized.StringCollection) (resources.GetObject("Grid.ColumnHide")));
            cols = new System.Windows.Forms.DataGridViewColumn[8];
            cols[0] = Grid_col_an_kst;
            cols[1] = Grid_col_an_ktr;
            cols[2] = Grid_col_betragges;
            cols[3] = Grid_col_betragfix;
            cols[4] = Grid_col_betragprop;
            cols[5] = Grid_col_menge;
            cols[6] = Grid_col_belast_entlast;
            cols[7] = ERROR_COL;
            Grid.Columns.AddRange(cols);
            Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            Grid.EditorMode = false;
            Grid.FixedCols = 0;
            Grid.GridImages = null;
            Grid.Location = new System.Drawing.Point(0, 154);
            Grid.Name = "Grid";
            Grid.ReadOnly = true;
            Grid.RowsCount = 1;
            Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            Grid.RowTemplate.Height = 21;
            Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            Grid.ShowMaxMinDate = false;
            Grid.ShowZero = true;
            Grid.Size = new System.Drawing.Size(1176, 408);
            Grid.TabIndex = 1;
            Grid.VFixedColumns = 0;
            Grid.VRowSelection = true;
            //
            // VTranslator1
            //
            this.VTranslator1.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new System.Drawing.Point(490, 94);
            this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "CostUnitAllocationSession";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 3;
            //
            // tvLabel1
            //
            tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel1.AutoTruncate = true;
            tvLabel1.CheckBox = null;
            tvLabel1.FocusControl = null;
            tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel1.Location = new System.Drawing.Point(824, 16);
            tvLabel1.Margin = new System.Windows.Forms.Padding(0);
            tvLabel1.Name = "tvLabel1";
            tvLabel1.Size = new System.Drawing.Size(83, 13);
            tvLabel1.TabIndex = 7;
            tvLabel1.Text = "An KST-Bereich";
            tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ToCCGroupEdit
            //
            ToCCGroupEdit.Enabled = false;
            ToCCGroupEdit.Location = new System.Drawing.Point(910, 13);
            ToCCGroupEdit.Name = "ToCCGroupEdit";
            ToCCGroupEdit.Required = false;
            ToCCGroupEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            ToCCGroupEdit.Size = new System.Drawing.Size(185, 21);
            ToCCGroupEdit.TabIndex = 6;
            //
            // tvLabel2
            //
            tvLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel2.AutoTruncate = true;
            tvLabel2.CheckBox = null;
            tvLabel2.FocusControl = null;
            tvLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel2.Location = new System.Drawing.Point(502, 38);
            tvLabel2.Margin = new System.Windows.Forms.Padding(0);
            tvLabel2.Name = "tvLabel2";
            tvLabel2.Size = new System.Drawing.Size(89, 13);
            tvLabel2.TabIndex = 9;
            tvLabel2.Text = "Von KTR-Gruppe";
            tvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // FromCUGroupVEdit
            //
            FromCUGroupVEdit.Enabled = false;
            FromCUGroupVEdit.Location = new System.Drawing.Point(594, 35);
            FromCUGroupVEdit.Name = "FromCUGroupVEdit";
            FromCUGroupVEdit.Required = false;
            FromCUGroupVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            FromCUGroupVEdit.Size = new System.Drawing.Size(185, 21);
            FromCUGroupVEdit.TabIndex = 8;
            //
            // tvLabel3
            //
            tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel3.AutoTruncate = true;
            tvLabel3.CheckBox = null;
            tvLabel3.FocusControl = null;
            tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel3.Location = new System.Drawing.Point(823, 38);
            tvLabel3.Margin = new System.Windows.Forms.Padding(0);
            tvLabel3.Name = "tvLabel3";
            tvLabel3.Size = new System.Drawing.Size(84, 13);
            tvLabel3.TabIndex = 11;
            tvLabel3.Text = "An KTR-Gruppe";
            tvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ToCUGroupEdit
            //
            ToCUGroupEdit.Enabled = false;
            ToCUGroupEdit.Location = new System.Drawing.Point(910, 35);
            ToCUGroupEdit.Name = "ToCUGroupEdit";
            ToCUGroupEdit.Required = false;
            ToCUGroupEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            ToCUGroupEdit.Size = new System.Drawing.Size(185, 21);
            ToCUGroupEdit.TabIndex = 10;
            //
            // tvLabel4
            //
            tvLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel4.AutoTruncate = true;
            tvLabel4.CheckBox = null;
            tvLabel4.FocusControl = null;
            tvLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel4.Location = new System.Drawing.Point(480, 60);
            tvLabel4.Margin = new System.Windows.Forms.Padding(0);
            tvLabel4.Name = "tvLabel4";
            tvLabel4.Size = new System.Drawing.Size(111, 13);
            tvLabel4.TabIndex = 13;
            tvLabel4.Text = "Fester Umlagebetrag";
            tvLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // FixAllocationEdit
            //
            FixAllocationEdit.Enabled = false;
            FixAllocationEdit.Location = new System.Drawing.Point(594, 57);
            FixAllocationEdit.Name = "FixAllocationEdit";
            FixAllocationEdit.Required = false;
            FixAllocationEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            FixAllocationEdit.Size = new System.Drawing.Size(185, 21);
            FixAllocationEdit.TabIndex = 12;
            //
            // tvLabel5
            //
            tvLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel5.AutoTruncate = true;
            tvLabel5.CheckBox = null;
            tvLabel5.FocusControl = null;
            tvLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel5.Location = new System.Drawing.Point(860, 60);
            tvLabel5.Margin = new System.Windows.Forms.Padding(0);
            tvLabel5.Name = "tvLabel5";
            tvLabel5.Size = new System.Drawing.Size(47, 13);
            tvLabel5.TabIndex = 15;
            tvLabel5.Text = "Prozent";
            tvLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // PercentVEdit
            //
            PercentVEdit.Enabled = false;
            PercentVEdit.Location = new System.Drawing.Point(910, 57);
            PercentVEdit.Name = "PercentVEdit";
            PercentVEdit.Required = false;
            PercentVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            PercentVEdit.Size = new System.Drawing.Size(185, 21);
            PercentVEdit.TabIndex = 14;
            //
            // tvLabel6
            //
            tvLabel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel6.AutoTruncate = true;
            tvLabel6.CheckBox = null;
            tvLabel6.FocusControl = null;
            tvLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel6.Location = new System.Drawing.Point(492, 82);
            tvLabel6.Margin = new System.Windows.Forms.Padding(0);
            tvLabel6.Name = "tvLabel6";
            tvLabel6.Size = new System.Drawing.Size(99, 13);
            tvLabel6.TabIndex = 17;
            tvLabel6.Text = "Aus Kostenbereich";
            tvLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // FromCostingAreaEdit
            //
            FromCostingAreaEdit.Enabled = false;
            FromCostingAreaEdit.Location = new System.Drawing.Point(594, 79);
            FromCostingAreaEdit.Name = "FromCostingAreaEdit";
            FromCostingAreaEdit.Required = false;
            FromCostingAreaEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            FromCostingAreaEdit.Size = new System.Drawing.Size(185, 21);
            FromCostingAreaEdit.TabIndex = 16;
            //
            // tvLabel7
            //
            tvLabel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel7.AutoTruncate = true;
            tvLabel7.CheckBox = null;
            tvLabel7.FocusControl = null;
            tvLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel7.Location = new System.Drawing.Point(863, 82);
            tvLabel7.Margin = new System.Windows.Forms.Padding(0);
            tvLabel7.Name = "tvLabel7";
            tvLabel7.Size = new System.Drawing.Size(44, 13);
            tvLabel7.TabIndex = 19;
            tvLabel7.Text = "MG-Art";
            tvLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // MGEdit
            //
            MGEdit.Enabled = false;
            MGEdit.Location = new System.Drawing.Point(910, 79);
            MGEdit.Name = "MGEdit";
            MGEdit.Required = false;
            MGEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            MGEdit.Size = new System.Drawing.Size(185, 21);
            MGEdit.TabIndex = 18;
            //
            // ZeroBalancedLabel
            //
            ZeroBalancedLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ZeroBalancedLabel.AutoTruncate = true;
            ZeroBalancedLabel.CheckBox = OnlyVarCostsCheckBox;
            ZeroBalancedLabel.FocusControl = null;
            ZeroBalancedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            ZeroBalancedLabel.Location = new System.Drawing.Point(157, 129);
            ZeroBalancedLabel.Margin = new System.Windows.Forms.Padding(0);
            ZeroBalancedLabel.Name = "ZeroBalancedLabel";
            ZeroBalancedLabel.Size = new System.Drawing.Size(103, 13);
            ZeroBalancedLabel.TabIndex = 21;
            ZeroBalancedLabel.Text = "nur variable Kosten";
            ZeroBalancedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // OnlyVarCostsCheckBox
            //
            OnlyVarCostsCheckBox.Location = new System.Drawing.Point(265, 129);
            OnlyVarCostsCheckBox.Name = "OnlyVarCostsCheckBox";
            OnlyVarCostsCheckBox.Size = new System.Drawing.Size(21, 17);
            OnlyVarCostsCheckBox.TabIndex = 20;
            OnlyVarCostsCheckBox.VLabel = ZeroBalancedLabel;
            //
            // Grid_col_an_kst
            //
            Grid_col_an_kst.HeaderText = "An KST";
            Grid_col_an_kst.Name = "Grid_col_an_kst";
            Grid_col_an_kst.ReadOnly = true;
            Grid_col_an_kst.Width = 72;
            //
            // Grid_col_an_ktr
            //
            Grid_col_an_ktr.HeaderText = "An KTR";
            Grid_col_an_ktr.Name = "Grid_col_an_ktr";
            Grid_col_an_ktr.ReadOnly = true;
            Grid_col_an_ktr.Width = 64;
            //
            // Grid_col_betragges
            //
            Grid_col_betragges.HeaderText = "Betrag gesamt";
            Grid_col_betragges.Name = "Grid_col_betragges";
            Grid_col_betragges.ReadOnly = true;
            Grid_col_betragges.Width = 150;
            //
            // Grid_col_betragfix
            //
            Grid_col_betragfix.HeaderText = "Betrag fix";
            Grid_col_betragfix.Name = "Grid_col_betragfix";
            Grid_col_betragfix.ReadOnly = true;
            Grid_col_betragfix.Width = 150;
            //
            // Grid_col_betragprop
            //
            Grid_col_betragprop.HeaderText = "Betrag prop";
            Grid_col_betragprop.Name = "Grid_col_betragprop";
            Grid_col_betragprop.ReadOnly = true;
            Grid_col_betragprop.Width = 150;
            //
            // Grid_col_menge
            //
            Grid_col_menge.HeaderText = "Menge";
            Grid_col_menge.Name = "Grid_col_menge";
            Grid_col_menge.ReadOnly = true;
            Grid_col_menge.Width = 80;
            //
            // Grid_col_belast_entlast
            //
            Grid_col_belast_entlast.HeaderText = "Be-/Entlastung";
            Grid_col_belast_entlast.MinimumWidth = 100;
            Grid_col_belast_entlast.Name = "Grid_col_belast_entlast";
            Grid_col_belast_entlast.ReadOnly = true;
            Grid_col_belast_entlast.Width = 200;
            //
            // ERROR_COL
            //
            ERROR_COL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ERROR_COL.HeaderText = "Error";
            ERROR_COL.Name = "ERROR_COL";
            ERROR_COL.ReadOnly = true;
            //
            // tvLabel8
            //
            tvLabel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tvLabel8.AutoTruncate = true;
            tvLabel8.CheckBox = null;
            tvLabel8.FocusControl = null;
            tvLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            tvLabel8.Location = new System.Drawing.Point(174, 38);
            tvLabel8.Margin = new System.Windows.Forms.Padding(0);
            tvLabel8.Name = "tvLabel8";
            tvLabel8.Size = new System.Drawing.Size(88, 13);
            tvLabel8.TabIndex = 23;
            tvLabel8.Text = "Von KST-Bereich";
            tvLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // FromCCGroupVEdit
            //
            FromCCGroupVEdit.Enabled = false;
            FromCCGroupVEdit.Location = new System.Drawing.Point(265, 35);
            FromCCGroupVEdit.Name = "FromCCGroupVEdit";
            FromCCGroupVEdit.Required = false;
            FromCCGroupVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            FromCCGroupVEdit.Size = new System.Drawing.Size(185, 21);
            FromCCGroupVEdit.TabIndex = 22;
            //
            // TVCostUnitAllocationSessionEntryListFrame
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(Grid);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.VPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.Name = "TVCostUnitAllocationSessionEntryListFrame";
            this.Size = new System.Drawing.Size(1176, 562);
            this.VPanel1.ResumeLayout(false);
            this.VPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.VTranslator1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0) {
            if (A_0) {
                #region Auto-generated code

                try {
                    this.DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
                #endregion
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
