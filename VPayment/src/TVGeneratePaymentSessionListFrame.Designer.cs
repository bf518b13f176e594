namespace VPayment
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using ForwardSoftware.Windows.Forms;

    public class TVGeneratePaymentSessionListFrame : VarCom10.ImageListUserControl
    {
        public VarCom10.TVPanel Panel_Aligner;
        public VarCom10.VStateGrid Grid;
        public VarCom10.TVPageControl PageControl1;
        public System.Windows.Forms.TabPage GeneralTabSheet;
        public VarCom10.TVLabel SessionListLabel;
        public VarCom10.TVLabel FromDateLabel;
        public VarCom10.TVLabel Label1;
        public VarCom10.TVLabel NameLabel;
        public VarCom10.TVLabel ShowAllSessionsLabel;
        public VarCom10.TVDateField FromDateEdit;
        public VarCom10.TVDateField ToDateEdit;
        public VarCom10.TVEdit NameEdit;
        public VarCom10.TVCheckBox ShowAllSessionsCheckBox;
        public System.Windows.Forms.TabPage DetailsTntTabSheet;
        public VarCom10.TVLabel DueDateFromVLabel;
        public VarCom10.TVLabel DueDateToVLabel2;
        public VarCom10.TVLabel PersonalAccountCodeVLabel;
        public VarCom10.TVLabel BillNumberFromVLAbel;
        public VarCom10.TVLabel BillNumberToVLabel;
        public VarCom10.TVDateField DueDateFieldFrom;
        public VarCom10.TVDateField DueDateFieldTo;
        public VarCom10.TVEdit PersonalAccountCodeVEdit;
        public VarCom10.TVEdit BillNumberFromVEdit;
        public VarCom10.TVEdit BillNumberToVEdit;
        public VarCom10.TTntActionList ActionList1;
        public Burkovsky.Controls.TTntAction NewAction;
        public Burkovsky.Controls.TTntAction NewUsingPresetAction;
        public Burkovsky.Controls.TTntAction DeleteAction;
        public Burkovsky.Controls.TTntAction DetailAction;
        public System.Windows.Forms.ContextMenuStrip TablePopupMenu;
        public System.Windows.Forms.ToolStripMenuItem New1;
        public System.Windows.Forms.ToolStripMenuItem NewusingPreset1;
        public System.Windows.Forms.ToolStripMenuItem Detail1;
        public System.Windows.Forms.ToolStripMenuItem Delete1;
        public VarCom10.TVTranslator Translator;
        #region Controls definition
        private VarCom10.VDataGridEditColumn Grid_column_0;
        private VarCom10.VDataGridEditColumn Grid_column_1;
        private VarCom10.VDataGridEditColumn Grid_column_2;
        private VarCom10.VDataGridEditColumn Grid_column_3;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private VarCom10.SharedImageList1 sharedImageList11;
        private VarCom10.VDataGridEditColumn Grid_column_4;
        #endregion

        /// <summary>The grid's columns, in the order the designer adds them.</summary>
        public enum Columns
        {
            COL_NAME,
            COL_CREATOR,
            COL_CREATION_DATE,
            COL_STATUS,
            COL_NOTE
        }

        /// <summary>The entries of the list state's status strings.</summary>
        public enum StatusFreeForPaymentStringIndex
        {
            indexOpen,
            indexDone
        }

        protected GeneratePaymentSessionListState mState;
        public TVGeneratePaymentSessionListFrame() 
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public void SetState(GeneratePaymentSessionListState state)
        {
            mState = state;
        }
        
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private void DisposeComponents()
        {
            if (components != null) {
                IDisposable disposableComponents = components;
                if (disposableComponents != null) {
                    disposableComponents.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewColumn[] gridColumns = null;
            System.Windows.Forms.ToolStripItem[] menuItems = null;
            System.ComponentModel.ComponentResourceManager resources = null;
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = null;
            menuItems = null;
            resources = null;
            gridColumns = null;
            this.components = new System.ComponentModel.Container();
            alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(TVGeneratePaymentSessionListFrame));
            this.Panel_Aligner = new VarCom10.TVPanel();
            this.Grid = new VarCom10.VStateGrid();
            this.Grid_column_0 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_1 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_2 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_3 = new VarCom10.VDataGridEditColumn();
            this.Grid_column_4 = new VarCom10.VDataGridEditColumn();
            this.TablePopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.New1 = new System.Windows.Forms.ToolStripMenuItem();
            this.NewusingPreset1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete1 = new System.Windows.Forms.ToolStripMenuItem();
            this.PageControl1 = new VarCom10.TVPageControl();
            this.GeneralTabSheet = new System.Windows.Forms.TabPage();
            this.SessionListLabel = new VarCom10.TVLabel();
            this.FromDateLabel = new VarCom10.TVLabel();
            this.Label1 = new VarCom10.TVLabel();
            this.NameLabel = new VarCom10.TVLabel();
            this.ShowAllSessionsLabel = new VarCom10.TVLabel();
            this.ShowAllSessionsCheckBox = new VarCom10.TVCheckBox();
            this.FromDateEdit = new VarCom10.TVDateField();
            this.ToDateEdit = new VarCom10.TVDateField();
            this.NameEdit = new VarCom10.TVEdit();
            this.DetailsTntTabSheet = new System.Windows.Forms.TabPage();
            this.DueDateFromVLabel = new VarCom10.TVLabel();
            this.DueDateToVLabel2 = new VarCom10.TVLabel();
            this.PersonalAccountCodeVLabel = new VarCom10.TVLabel();
            this.BillNumberFromVLAbel = new VarCom10.TVLabel();
            this.BillNumberToVLabel = new VarCom10.TVLabel();
            this.DueDateFieldFrom = new VarCom10.TVDateField();
            this.DueDateFieldTo = new VarCom10.TVDateField();
            this.PersonalAccountCodeVEdit = new VarCom10.TVEdit();
            this.BillNumberFromVEdit = new VarCom10.TVEdit();
            this.BillNumberToVEdit = new VarCom10.TVEdit();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.NewAction = new Burkovsky.Controls.TTntAction();
            this.NewUsingPresetAction = new Burkovsky.Controls.TTntAction();
            this.DetailAction = new Burkovsky.Controls.TTntAction();
            this.DeleteAction = new Burkovsky.Controls.TTntAction();
            this.Translator = new VarCom10.TVTranslator();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)(this.sharedImageList11)).NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
            this.Panel_Aligner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.TablePopupMenu.SuspendLayout();
            this.PageControl1.SuspendLayout();
            this.GeneralTabSheet.SuspendLayout();
            this.DetailsTntTabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Aligner
            // 
            this.ActionList1.SetAction(this.Panel_Aligner, null);
            this.Panel_Aligner.Controls.Add(this.Grid);
            this.Panel_Aligner.Controls.Add(this.PageControl1);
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
            this.Grid.AdvanceOnEnter = true;
            alternatingRowStyle.BackColor = System.Drawing.SystemColors.Info;
            alternatingRowStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.Grid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Grid.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHidden")));
            this.Grid.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("Grid.ColumnHide")));
            gridColumns = new System.Windows.Forms.DataGridViewColumn[5];
            gridColumns[0] = this.Grid_column_0;
            gridColumns[1] = this.Grid_column_1;
            gridColumns[2] = this.Grid_column_2;
            gridColumns[3] = this.Grid_column_3;
            gridColumns[4] = this.Grid_column_4;
            this.Grid.Columns.AddRange(gridColumns);
            this.Grid.ContextMenuStrip = this.TablePopupMenu;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.Grid.EditorMode = false;
            this.Grid.FixedCols = 0;
            this.Grid.GridImages = null;
            this.Grid.Location = new System.Drawing.Point(0, 114);
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowsCount = 1;
            this.Grid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grid.RowTemplate.Height = 21;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.ShowMaxMinDate = false;
            this.Grid.ShowZero = false;
            this.Grid.Size = new System.Drawing.Size(820, 354);
            this.Grid.TabIndex = 1;
            this.Grid.VFixedColumns = 0;
            this.Grid.VRowSelection = true;			
            this.Grid_column_0.HeaderText = "Name";
            this.Grid_column_0.Name = "Grid_column_0";
            this.Grid_column_0.ReadOnly = true;			
            this.Grid_column_1.HeaderText = "Creator";
            this.Grid_column_1.Name = "Grid_column_1";
            this.Grid_column_1.ReadOnly = true;
            this.Grid_column_1.Width = 90;			
            this.Grid_column_2.HeaderText = "Date";
            this.Grid_column_2.Name = "Grid_column_2";
            this.Grid_column_2.ReadOnly = true;
            this.Grid_column_2.Width = 65;			
            this.Grid_column_3.HeaderText = "Status";
            this.Grid_column_3.Name = "Grid_column_3";
            this.Grid_column_3.ReadOnly = true;
            this.Grid_column_3.Width = 180;			
            this.Grid_column_4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Grid_column_4.HeaderText = "Note";
            this.Grid_column_4.Name = "Grid_column_4";
            this.Grid_column_4.ReadOnly = true;
            // 
            // TablePopupMenu
            // 
            menuItems = new System.Windows.Forms.ToolStripItem[4];
            menuItems[0] = this.New1;
            menuItems[1] = this.NewusingPreset1;
            menuItems[2] = this.Detail1;
            menuItems[3] = this.Delete1;
            this.TablePopupMenu.Items.AddRange(menuItems);
            this.TablePopupMenu.Name = "TablePopupMenu";
            this.TablePopupMenu.Size = new System.Drawing.Size(191, 92);
            // 
            // New1
            // 
            this.ActionList1.SetAction(this.New1, this.NewAction);
            this.New1.ImageTransparentColor = System.Drawing.Color.White;
            this.New1.Name = "New1";
            this.New1.Size = new System.Drawing.Size(190, 22);
            this.New1.Text = "New";
            // 
            // NewusingPreset1
            // 
            this.ActionList1.SetAction(this.NewusingPreset1, this.NewUsingPresetAction);
            this.NewusingPreset1.ImageTransparentColor = System.Drawing.Color.White;
            this.NewusingPreset1.Name = "NewusingPreset1";
            this.NewusingPreset1.Size = new System.Drawing.Size(190, 22);
            this.NewusingPreset1.Text = "New Using Preset";
            // 
            // Detail1
            // 
            this.ActionList1.SetAction(this.Detail1, this.DetailAction);
            this.Detail1.ImageTransparentColor = System.Drawing.Color.White;
            this.Detail1.Name = "Detail1";
            this.Detail1.Size = new System.Drawing.Size(190, 22);
            this.Detail1.Text = "Detail";
            // 
            // Delete1
            // 
            this.ActionList1.SetAction(this.Delete1, this.DeleteAction);
            this.Delete1.ImageTransparentColor = System.Drawing.Color.White;
            this.Delete1.Name = "Delete1";
            this.Delete1.Size = new System.Drawing.Size(190, 22);
            this.Delete1.Text = "Delete";
            // 
            // PageControl1
            // 
            this.PageControl1.ActivePage = this.GeneralTabSheet;
            this.PageControl1.ActivePageIndex = 0;
            this.PageControl1.Controls.Add(this.GeneralTabSheet);
            this.PageControl1.Controls.Add(this.DetailsTntTabSheet);
            this.PageControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageControl1.ImageList = this.BaseImageListSmall;
            this.PageControl1.Location = new System.Drawing.Point(0, 0);
            this.PageControl1.Name = "PageControl1";
            this.PageControl1.SelectedIndex = 0;
            this.PageControl1.Size = new System.Drawing.Size(820, 114);
            this.PageControl1.TabIndex = 0;
            // 
            // GeneralTabSheet
            // 
            this.ActionList1.SetAction(this.GeneralTabSheet, null);
            this.GeneralTabSheet.Controls.Add(this.SessionListLabel);
            this.GeneralTabSheet.Controls.Add(this.FromDateLabel);
            this.GeneralTabSheet.Controls.Add(this.Label1);
            this.GeneralTabSheet.Controls.Add(this.NameLabel);
            this.GeneralTabSheet.Controls.Add(this.ShowAllSessionsLabel);
            this.GeneralTabSheet.Controls.Add(this.FromDateEdit);
            this.GeneralTabSheet.Controls.Add(this.ToDateEdit);
            this.GeneralTabSheet.Controls.Add(this.NameEdit);
            this.GeneralTabSheet.Controls.Add(this.ShowAllSessionsCheckBox);
            this.GeneralTabSheet.ImageIndex = 13;
            this.GeneralTabSheet.Location = new System.Drawing.Point(4, 22);
            this.GeneralTabSheet.Name = "GeneralTabSheet";
            this.GeneralTabSheet.Size = new System.Drawing.Size(812, 88);
            this.GeneralTabSheet.TabIndex = 0;
            this.GeneralTabSheet.Text = "General";
            // 
            // SessionListLabel
            // 
            this.SessionListLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SessionListLabel.AutoTruncate = true;
            this.SessionListLabel.CheckBox = null;
            this.SessionListLabel.FocusControl = null;
            this.SessionListLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SessionListLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SessionListLabel.Location = new System.Drawing.Point(1, 66);
            this.SessionListLabel.Margin = new System.Windows.Forms.Padding(0);
            this.SessionListLabel.Name = "SessionListLabel";
            this.SessionListLabel.Size = new System.Drawing.Size(96, 13);
            this.SessionListLabel.TabIndex = 0;
            this.SessionListLabel.Tag = "6145";
            this.SessionListLabel.Text = "List of Sessions";
            this.SessionListLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FromDateLabel.AutoTruncate = true;
            this.FromDateLabel.CheckBox = null;
            this.FromDateLabel.FocusControl = null;
            this.FromDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FromDateLabel.Location = new System.Drawing.Point(70, 14);
            this.FromDateLabel.Margin = new System.Windows.Forms.Padding(0);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(60, 13);
            this.FromDateLabel.TabIndex = 1;
            this.FromDateLabel.Tag = "6025";
            this.FromDateLabel.Text = "From Date";
            this.FromDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label1
            // 
            this.Label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Label1.AutoTruncate = true;
            this.Label1.CheckBox = null;
            this.Label1.FocusControl = null;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(357, 14);
            this.Label1.Margin = new System.Windows.Forms.Padding(0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(48, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Tag = "6025";
            this.Label1.Text = "To Date";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.NameLabel.AutoTruncate = true;
            this.NameLabel.CheckBox = null;
            this.NameLabel.FocusControl = null;
            this.NameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NameLabel.Location = new System.Drawing.Point(93, 37);
            this.NameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(37, 13);
            this.NameLabel.TabIndex = 3;
            this.NameLabel.Tag = "6026";
            this.NameLabel.Text = "Name";
            this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ShowAllSessionsLabel
            // 
            this.ShowAllSessionsLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ShowAllSessionsLabel.AutoTruncate = true;
            this.ShowAllSessionsLabel.CheckBox = null;
            this.ShowAllSessionsLabel.FocusControl = this.ShowAllSessionsCheckBox;
            this.ShowAllSessionsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowAllSessionsLabel.Location = new System.Drawing.Point(311, 35);
            this.ShowAllSessionsLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ShowAllSessionsLabel.Name = "ShowAllSessionsLabel";
            this.ShowAllSessionsLabel.Size = new System.Drawing.Size(94, 13);
            this.ShowAllSessionsLabel.TabIndex = 4;
            this.ShowAllSessionsLabel.Tag = "7046";
            this.ShowAllSessionsLabel.Text = "Show All Sessions";
            this.ShowAllSessionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ShowAllSessionsCheckBox
            // 
            this.ActionList1.SetAction(this.ShowAllSessionsCheckBox, null);
            this.ShowAllSessionsCheckBox.Location = new System.Drawing.Point(405, 34);
            this.ShowAllSessionsCheckBox.Name = "ShowAllSessionsCheckBox";
            this.ShowAllSessionsCheckBox.Size = new System.Drawing.Size(27, 17);
            this.ShowAllSessionsCheckBox.TabIndex = 3;
            this.ShowAllSessionsCheckBox.Tag = "7046";
            this.ShowAllSessionsCheckBox.VLabel = this.ShowAllSessionsLabel;
            // 
            // FromDateEdit
            // 
            this.FromDateEdit.Location = new System.Drawing.Point(130, 10);
            this.FromDateEdit.Name = "FromDateEdit";
            this.FromDateEdit.Required = false;
            this.FromDateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.FromDateEdit.Size = new System.Drawing.Size(121, 21);
            this.FromDateEdit.TabIndex = 0;
            this.FromDateEdit.Tag = "6025";
            // 
            // ToDateEdit
            // 
            this.ToDateEdit.Location = new System.Drawing.Point(405, 10);
            this.ToDateEdit.Name = "ToDateEdit";
            this.ToDateEdit.Required = false;
            this.ToDateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.ToDateEdit.Size = new System.Drawing.Size(121, 21);
            this.ToDateEdit.TabIndex = 1;
            this.ToDateEdit.Tag = "6025";
            // 
            // NameEdit
            // 
            this.NameEdit.Location = new System.Drawing.Point(130, 33);
            this.NameEdit.MaxLength = 40;
            this.NameEdit.Name = "NameEdit";
            this.NameEdit.Required = false;
            this.NameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.NameEdit.Size = new System.Drawing.Size(121, 21);
            this.NameEdit.TabIndex = 2;
            this.NameEdit.Tag = "6026";
            // 
            // DetailsTntTabSheet
            // 
            this.ActionList1.SetAction(this.DetailsTntTabSheet, null);
            this.DetailsTntTabSheet.Controls.Add(this.DueDateFromVLabel);
            this.DetailsTntTabSheet.Controls.Add(this.DueDateToVLabel2);
            this.DetailsTntTabSheet.Controls.Add(this.PersonalAccountCodeVLabel);
            this.DetailsTntTabSheet.Controls.Add(this.BillNumberFromVLAbel);
            this.DetailsTntTabSheet.Controls.Add(this.BillNumberToVLabel);
            this.DetailsTntTabSheet.Controls.Add(this.DueDateFieldFrom);
            this.DetailsTntTabSheet.Controls.Add(this.DueDateFieldTo);
            this.DetailsTntTabSheet.Controls.Add(this.PersonalAccountCodeVEdit);
            this.DetailsTntTabSheet.Controls.Add(this.BillNumberFromVEdit);
            this.DetailsTntTabSheet.Controls.Add(this.BillNumberToVEdit);
            this.DetailsTntTabSheet.ImageIndex = 13;
            this.DetailsTntTabSheet.Location = new System.Drawing.Point(4, 22);
            this.DetailsTntTabSheet.Name = "DetailsTntTabSheet";
            this.DetailsTntTabSheet.Size = new System.Drawing.Size(812, 88);
            this.DetailsTntTabSheet.TabIndex = 1;
            this.DetailsTntTabSheet.Text = "Details";
            // 
            // DueDateFromVLabel
            // 
            this.DueDateFromVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DueDateFromVLabel.AutoTruncate = true;
            this.DueDateFromVLabel.CheckBox = null;
            this.DueDateFromVLabel.FocusControl = null;
            this.DueDateFromVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DueDateFromVLabel.Location = new System.Drawing.Point(48, 59);
            this.DueDateFromVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DueDateFromVLabel.Name = "DueDateFromVLabel";
            this.DueDateFromVLabel.Size = new System.Drawing.Size(82, 13);
            this.DueDateFromVLabel.TabIndex = 0;
            this.DueDateFromVLabel.Tag = "6025";
            this.DueDateFromVLabel.Text = "From Due Date";
            this.DueDateFromVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DueDateToVLabel2
            // 
            this.DueDateToVLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DueDateToVLabel2.AutoTruncate = true;
            this.DueDateToVLabel2.CheckBox = null;
            this.DueDateToVLabel2.FocusControl = null;
            this.DueDateToVLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DueDateToVLabel2.Location = new System.Drawing.Point(335, 59);
            this.DueDateToVLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.DueDateToVLabel2.Name = "DueDateToVLabel2";
            this.DueDateToVLabel2.Size = new System.Drawing.Size(70, 13);
            this.DueDateToVLabel2.TabIndex = 1;
            this.DueDateToVLabel2.Tag = "6025";
            this.DueDateToVLabel2.Text = "To Due Date";
            this.DueDateToVLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PersonalAccountCodeVLabel
            // 
            this.PersonalAccountCodeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PersonalAccountCodeVLabel.AutoTruncate = true;
            this.PersonalAccountCodeVLabel.CheckBox = null;
            this.PersonalAccountCodeVLabel.FocusControl = null;
            this.PersonalAccountCodeVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PersonalAccountCodeVLabel.Location = new System.Drawing.Point(9, 13);
            this.PersonalAccountCodeVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PersonalAccountCodeVLabel.Name = "PersonalAccountCodeVLabel";
            this.PersonalAccountCodeVLabel.Size = new System.Drawing.Size(121, 13);
            this.PersonalAccountCodeVLabel.TabIndex = 2;
            this.PersonalAccountCodeVLabel.Tag = "6026";
            this.PersonalAccountCodeVLabel.Text = "Personal Account Code";
            this.PersonalAccountCodeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BillNumberFromVLAbel
            // 
            this.BillNumberFromVLAbel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BillNumberFromVLAbel.AutoTruncate = true;
            this.BillNumberFromVLAbel.CheckBox = null;
            this.BillNumberFromVLAbel.FocusControl = null;
            this.BillNumberFromVLAbel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BillNumberFromVLAbel.Location = new System.Drawing.Point(41, 37);
            this.BillNumberFromVLAbel.Margin = new System.Windows.Forms.Padding(0);
            this.BillNumberFromVLAbel.Name = "BillNumberFromVLAbel";
            this.BillNumberFromVLAbel.Size = new System.Drawing.Size(89, 13);
            this.BillNumberFromVLAbel.TabIndex = 3;
            this.BillNumberFromVLAbel.Tag = "6026";
            this.BillNumberFromVLAbel.Text = "Bill Number From";
            this.BillNumberFromVLAbel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BillNumberToVLabel
            // 
            this.BillNumberToVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BillNumberToVLabel.AutoTruncate = true;
            this.BillNumberToVLabel.CheckBox = null;
            this.BillNumberToVLabel.FocusControl = null;
            this.BillNumberToVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BillNumberToVLabel.Location = new System.Drawing.Point(328, 37);
            this.BillNumberToVLabel.Margin = new System.Windows.Forms.Padding(0);
            this.BillNumberToVLabel.Name = "BillNumberToVLabel";
            this.BillNumberToVLabel.Size = new System.Drawing.Size(77, 13);
            this.BillNumberToVLabel.TabIndex = 4;
            this.BillNumberToVLabel.Tag = "6026";
            this.BillNumberToVLabel.Text = "Bill Number To";
            this.BillNumberToVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DueDateFieldFrom
            // 
            this.DueDateFieldFrom.Location = new System.Drawing.Point(130, 56);
            this.DueDateFieldFrom.Name = "DueDateFieldFrom";
            this.DueDateFieldFrom.Required = false;
            this.DueDateFieldFrom.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DueDateFieldFrom.Size = new System.Drawing.Size(121, 21);
            this.DueDateFieldFrom.TabIndex = 3;
            this.DueDateFieldFrom.Tag = "6025";
            // 
            // DueDateFieldTo
            // 
            this.DueDateFieldTo.Location = new System.Drawing.Point(405, 56);
            this.DueDateFieldTo.Name = "DueDateFieldTo";
            this.DueDateFieldTo.Required = false;
            this.DueDateFieldTo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DueDateFieldTo.Size = new System.Drawing.Size(121, 21);
            this.DueDateFieldTo.TabIndex = 4;
            this.DueDateFieldTo.Tag = "6025";
            // 
            // PersonalAccountCodeVEdit
            // 
            this.PersonalAccountCodeVEdit.Location = new System.Drawing.Point(130, 10);
            this.PersonalAccountCodeVEdit.MaxLength = 40;
            this.PersonalAccountCodeVEdit.Name = "PersonalAccountCodeVEdit";
            this.PersonalAccountCodeVEdit.Required = false;
            this.PersonalAccountCodeVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.PersonalAccountCodeVEdit.Size = new System.Drawing.Size(121, 21);
            this.PersonalAccountCodeVEdit.TabIndex = 0;
            this.PersonalAccountCodeVEdit.Tag = "6026";
            // 
            // BillNumberFromVEdit
            // 
            this.BillNumberFromVEdit.Location = new System.Drawing.Point(130, 33);
            this.BillNumberFromVEdit.MaxLength = 40;
            this.BillNumberFromVEdit.Name = "BillNumberFromVEdit";
            this.BillNumberFromVEdit.Required = false;
            this.BillNumberFromVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.BillNumberFromVEdit.Size = new System.Drawing.Size(121, 21);
            this.BillNumberFromVEdit.TabIndex = 1;
            this.BillNumberFromVEdit.Tag = "6026";
            // 
            // BillNumberToVEdit
            // 
            this.BillNumberToVEdit.Location = new System.Drawing.Point(405, 33);
            this.BillNumberToVEdit.MaxLength = 40;
            this.BillNumberToVEdit.Name = "BillNumberToVEdit";
            this.BillNumberToVEdit.Required = false;
            this.BillNumberToVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.BillNumberToVEdit.Size = new System.Drawing.Size(121, 21);
            this.BillNumberToVEdit.TabIndex = 2;
            this.BillNumberToVEdit.Tag = "6026";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.DeleteAction);
            this.ActionList1.Actions.Add(this.DetailAction);
            this.ActionList1.Actions.Add(this.NewUsingPresetAction);
            this.ActionList1.Actions.Add(this.NewAction);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(256, 88);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 1;
            this.ActionList1.Visible = false;
            // 
            // NewAction
            // 
            this.NewAction.Category = null;
            this.NewAction.Checked = false;
            this.NewAction.ID = "NewAction";
            this.NewAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewAction.Text = "New";
            this.NewAction.ToolTipText = null;
            this.NewAction.Execute += new System.EventHandler(this.NewActionExecute);
            // 
            // NewUsingPresetAction
            // 
            this.NewUsingPresetAction.Category = null;
            this.NewUsingPresetAction.Checked = false;
            this.NewUsingPresetAction.ID = "NewUsingPresetAction";
            this.NewUsingPresetAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.NewUsingPresetAction.Text = "New Using Preset";
            this.NewUsingPresetAction.ToolTipText = null;
            this.NewUsingPresetAction.Execute += new System.EventHandler(this.NewUsingPresetActionExecute);
            // 
            // DetailAction
            // 
            this.DetailAction.Category = null;
            this.DetailAction.Checked = false;
            this.DetailAction.ID = "DetailAction";
            this.DetailAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DetailAction.Text = "Detail";
            this.DetailAction.ToolTipText = null;
            this.DetailAction.Execute += new System.EventHandler(this.DetailActionExecute);
            // 
            // DeleteAction
            // 
            this.DeleteAction.Category = null;
            this.DeleteAction.Checked = false;
            this.DeleteAction.ID = "DeleteAction";
            this.DeleteAction.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.DeleteAction.Text = "Delete";
            this.DeleteAction.ToolTipText = null;
            this.DeleteAction.Execute += new System.EventHandler(this.DeleteActionExecute);
            // 
            // Translator
            // 
            this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
            this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new System.Drawing.Point(152, 168);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "GeneratePayment";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 2;
            //
            // TVGeneratePaymentSessionListFrame
            // 
			#region AutoScaleSize
					System.Drawing.SizeF resources_TVGeneratePaymentSessionListFrame = new System.Drawing.SizeF(6F, 13F);
#endregion
			this.AutoScaleDimensions = resources_TVGeneratePaymentSessionListFrame;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Aligner);
            this.Controls.Add(this.ActionList1);
            this.Controls.Add(this.Translator);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TVGeneratePaymentSessionListFrame";
            this.Size = new System.Drawing.Size(820, 468);
            this.Panel_Aligner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.TablePopupMenu.ResumeLayout(false);
            this.PageControl1.ResumeLayout(false);
            this.GeneralTabSheet.ResumeLayout(false);
            this.GeneralTabSheet.PerformLayout();
            this.DetailsTntTabSheet.ResumeLayout(false);
            this.DetailsTntTabSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void DetailActionExecute(object Sender, EventArgs e)
        {
            if (mState != null) {
                mState.GetController().NextPage();
            }
        }
		
        private void DeleteActionExecute(object Sender, EventArgs e)
        {
            if (mState != null) {
                mState.GetController().Delete();
            }
        }
		
        private void NewUsingPresetActionExecute(object Sender, EventArgs e)
        {
            if (mState != null) {
                mState.GetController().Duplicate();
            }
        }
		
        private void NewActionExecute(object Sender, EventArgs e)
        {
            if (mState != null) {
                mState.GetController().Create();
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions] protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                try {
                    DisposeComponents();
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
