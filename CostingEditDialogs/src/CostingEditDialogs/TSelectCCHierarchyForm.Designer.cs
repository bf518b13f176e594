using System;
using System.Drawing;
using CostingStringLists;
using Burkovsky.Controls;
using VarCom10;


namespace CostingEditDialogs
{
    public partial class TSelectCCHierarchyForm : VarCom10.TVForm
    {
        /// <summary>
        /// The image indices are used in code: 0 to 3 are group check images, 4 and 5 item check
        /// images, 6 a plain item, 7 a used item and 8 a hierarchy root.
        /// </summary>
        private System.Windows.Forms.ImageList TreeImageList;
        public VarCom10.VDataGridEditColumn typecol;

        private VarCom10.SharedImageList1 sharedImageList11;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;

        private System.ComponentModel.IContainer components;

        #region Member Variablen
        private CTBTypeStringListActual mCTBTypeStringList;
        private CCBTypeStringList mCCBTypeStringList;
        private CostingStringLists.KtrTypStringList mKtrTypeStringList;

        /// <summary>
        /// Root node tags point into this list. It is replaced whenever the hierarchies are read
        /// again.
        /// </summary>
        System.Collections.Generic.List<BasicCostingWrapper.CostingHierarchy> mCostingHierarchies = null;
        System.Collections.Generic.List<BasicCostingWrapper.HierarchyGroup> mHierarchyGroups = null;

        System.Collections.Generic.List<BasicCostingWrapper.CostingGroup> mAlreadyUsedCostCentreGroups = null;
        System.Collections.Generic.List<BasicCostingWrapper.CostCentreBase> mAlreadyUsedCostCentreBases = null;
        System.Collections.Generic.List<BasicCostingWrapper.TinyCostCentre> mSelectedCostCentreBases = null;

        System.Collections.Generic.List<BasicCostingWrapper.CostingGroup> mAlreadyUsedCostTypeGroups = null;
        System.Collections.Generic.List<BasicCostingWrapper.CostTypeBase> mAlreadyUsedCostTypeBases = null;
        System.Collections.Generic.List<BasicCostingWrapper.CostTypeBase> mSelectedCostTypeBases = null;

        System.Collections.Generic.List<BasicCostingWrapper.CostingGroup> mAlreadyUsedCostUnitGroups = null;
        System.Collections.Generic.List<BasicCostingWrapper.CostUnitShort> mAlreadyUsedCostUnits = null;
        System.Collections.Generic.List<BasicCostingWrapper.TinyCostUnit> mSelectedCostUnits = null;

        BaseWrapper.CompanyShort mCompany;

        TTntStringList mTexts;
        TTntStringList mCaptions;

        System.Collections.Generic.List<BasicCostingWrapper.TinyCostCentre> mShownCostCentreBases;
        System.Collections.Generic.List<BasicCostingWrapper.CostTypeBase> mShownCostTypeBases;
        System.Collections.Generic.List<BasicCostingWrapper.TinyCostUnit> mShownCostUnits;

        System.Collections.Generic.List<BasicCostingWrapper.CostingGroup> mSelectedCostCentreGroups = null;
        System.Collections.Generic.List<BasicCostingWrapper.CostingGroup> mSelectedCostUnitGroups = null;
        System.Collections.Generic.List<BasicCostingWrapper.CostingGroup> mSelectedCostTypeGroups = null;

        /// <summary>
        /// Keyed by oid and group flag. It is cleared before each rebuild, so tags stay unique per
        /// entry.
        /// </summary>
        System.Collections.Generic.SortedDictionary<TDictionaryKey, BasicCostingWrapper.HierarchyEntry> mEntries = null;
        System.Collections.Generic.List<Object> mOpenGroups;
        string mOidLastGroup = "";
        string mOidLastHierarchy = "";
        BasicCostingWrapper.CostTypeBaseFilter mCostTypeBaseFilter;
        BasicCostingWrapper.CostTypeBaseFilter mDummyCostTypeBaseFilter;

        bool mSingleSelection;
        bool mGroupsOnly;
        bool mSyncro;
        bool mShowOnlyFolders;
        bool mGroupSelected;
        /// <summary>
        /// The single-selection result, written by OkButtonClick and read after ShowDialog returns.
        /// </summary>
        string mSelectedOid;
        string mSelectedHierarchyOid;

        BasicCostingWrapper.HierarchyTypeEnum mType;

        int mInitialHeight;
        /// <summary>
        /// Set by SetItemVisible, so switching to the tree does not discard a preset selection.
        /// </summary>
        bool mTreeViewAlreadyPrepared;

        public bool mWithoutOrder;

        bool mFormulaResult;
        #endregion //Member Variablen

        /// <summary>
        /// The grid columns are code, subcode, description and type. Index 1 is the subcode, which
        /// is hidden for every type except cost types. The bottom panels have fixed heights (48, 44
        /// and 51) that FormShow adds to the form height.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TSelectCCHierarchyForm));
            this.Panel1 = new VarCom10.TVPanel();
            this.TreeView1 = new System.Windows.Forms.TreeView();
            this.PopupMenu2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Allesaufklappen1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Alleszuklappen1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.VGrid1 = new VarCom10.VGrid();
            this.codecol = new VarCom10.VDataGridEditColumn();
            this.subcodecol = new VarCom10.VDataGridEditColumn();
            this.descriptioncol = new VarCom10.VDataGridEditColumn();
            this.typecol = new VarCom10.VDataGridEditColumn();
            this.Panel2 = new VarCom10.TVPanel();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.ActionReload = new Burkovsky.Controls.TTntAction();
            this.OkButton = new System.Windows.Forms.Button();
            this.BitBtnReload = new System.Windows.Forms.Button();
            this.VRadioButton1 = new VarCom10.TVRadioButton();
            this.VLabel1 = new VarCom10.TVLabel();
            this.VRadioButton2 = new VarCom10.TVRadioButton();
            this.VLabel2 = new VarCom10.TVLabel();
            this.NormalVPanel = new VarCom10.TVPanel();
            this.Label1 = new VarCom10.TVLabel();
            this.SingleSelectionVPanel = new VarCom10.TVPanel();
            this.FilterVPanel = new VarCom10.TVPanel();
            this.VLabel4 = new VarCom10.TVLabel();
            this.SubcodeVEdit = new VarCom10.TVEdit();
            this.CodeVEdit = new VarCom10.TVEdit();
            this.VLabel5 = new VarCom10.TVLabel();
            this.VTranslator1 = new VarCom10.TVTranslator();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.Panel1.SuspendLayout();
            this.PopupMenu2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VGrid1)).BeginInit();
            this.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            this.NormalVPanel.SuspendLayout();
            this.FilterVPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.ActionList1.SetAction(this.Panel1, ((Burkovsky.Controls.TTntAction)(null)));
            this.Panel1.Controls.Add(this.TreeView1);
            this.Panel1.Controls.Add(this.VGrid1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(639, 240);
            this.Panel1.TabIndex = 0;
            this.Panel1.Text = null;
            // 
            // TreeView1
            // 
            this.TreeView1.ContextMenuStrip = this.PopupMenu2;
            this.TreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeView1.ImageIndex = 0;
            this.TreeView1.ImageList = this.TreeImageList;
            this.TreeView1.Indent = 19;
            this.TreeView1.Location = new System.Drawing.Point(0, 0);
            this.TreeView1.Name = "TreeView1";
            this.TreeView1.SelectedImageIndex = 0;
            this.TreeView1.Size = new System.Drawing.Size(639, 240);
            this.TreeView1.TabIndex = 0;
            this.TreeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView1Expanding);
            this.TreeView1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView1Collapsing);
            this.TreeView1.Enter += new System.EventHandler(this.TreeView1_Enter);
            this.TreeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView1MouseDown);
            // 
            // PopupMenu2
            // 
            this.PopupMenu2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Allesaufklappen1,
            this.Alleszuklappen1});
            this.PopupMenu2.Name = "PopupMenu2";
            this.PopupMenu2.Size = new System.Drawing.Size(162, 48);
            // 
            // Allesaufklappen1
            // 
            this.ActionList1.SetAction(this.Allesaufklappen1, ((Burkovsky.Controls.TTntAction)(null)));
            this.Allesaufklappen1.Name = "Allesaufklappen1";
            this.Allesaufklappen1.Size = new System.Drawing.Size(161, 22);
            this.Allesaufklappen1.Text = "Alles au&fklappen";
            this.Allesaufklappen1.Click += new System.EventHandler(this.Allesaufklappen1Click);
            // 
            // Alleszuklappen1
            // 
            this.ActionList1.SetAction(this.Alleszuklappen1, ((Burkovsky.Controls.TTntAction)(null)));
            this.Alleszuklappen1.Name = "Alleszuklappen1";
            this.Alleszuklappen1.Size = new System.Drawing.Size(161, 22);
            this.Alleszuklappen1.Text = "Alles &zuklappen";
            this.Alleszuklappen1.Click += new System.EventHandler(this.Alleszuklappen1Click);
            // 
            // TreeImageList
            // 
            this.TreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeImageList.ImageStream")));
            if (this.TreeImageList.Images.Count == 0)
                TreeImages.Fill(this.TreeImageList);
            this.TreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeImageList.Images.SetKeyName(0, "118.png");
            this.TreeImageList.Images.SetKeyName(1, "119.png");
            this.TreeImageList.Images.SetKeyName(2, "120.png");
            this.TreeImageList.Images.SetKeyName(3, "121.png");
            this.TreeImageList.Images.SetKeyName(4, "122.png");
            this.TreeImageList.Images.SetKeyName(5, "123.png");
            this.TreeImageList.Images.SetKeyName(6, "124.png");
            this.TreeImageList.Images.SetKeyName(7, "125.png");
            this.TreeImageList.Images.SetKeyName(8, "37.png");
            // 
            // VGrid1
            // 
            this.VGrid1.AdditionalExcelInfo = null;
            this.VGrid1.AdvanceOnEnter = true;
            this.VGrid1.AllowUserToOrderColumns = false;
            this.VGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VGrid1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.VGrid1.ColumnHidden = ((System.Collections.Specialized.StringCollection)(resources.GetObject("VGrid1.ColumnHidden")));
            this.VGrid1.ColumnHide = ((System.Collections.Specialized.StringCollection)(resources.GetObject("VGrid1.ColumnHide")));
            this.VGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codecol,
            this.subcodecol,
            this.descriptioncol,
            this.typecol});
            this.VGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.VGrid1.EditorMode = false;
            this.VGrid1.FixedCols = 0;
            this.VGrid1.GridImages = null;
            this.VGrid1.Location = new System.Drawing.Point(0, 0);
            this.VGrid1.Name = "VGrid1";
            this.VGrid1.RowsCount = 1;
            this.VGrid1.RowTemplate.Height = 21;
            this.VGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.VGrid1.ShowMaxMinDate = false;
            this.VGrid1.ShowZero = false;
            this.VGrid1.Size = new System.Drawing.Size(639, 240);
            this.VGrid1.Sortable = false;
            this.VGrid1.TabIndex = 1;
            this.VGrid1.VFixedColumns = 0;
            this.VGrid1.VRowSelection = true;
            this.VGrid1.OnCanEditCell += new OnCanEditCellEvent(this.VGrid1CanEditCell);
            this.VGrid1.DoubleClick += new System.EventHandler(this.VGrid1DblClick);
            this.VGrid1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VGrid1_KeyPress);
            this.VGrid1.Enter += new System.EventHandler(this.TreeView1_Enter);
            // 
            // codecol
            // 
            this.codecol.HeaderText = "Code";
            this.codecol.Name = "codecol";
            this.codecol.Width = 55;
            // 
            // subcodecol
            // 
            this.subcodecol.HeaderText = "Subcode";
            this.subcodecol.Name = "subcodecol";
            this.subcodecol.Width = 62;
            // 
            // descriptioncol
            // 
            this.descriptioncol.HeaderText = "Beschreibung";
            this.descriptioncol.Name = "descriptioncol";
            this.descriptioncol.Width = 155;
            // 
            // typecol
            // 
            this.typecol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.typecol.HeaderText = "Type";
            this.typecol.MinimumWidth = 100;
            this.typecol.Name = "typecol";
            // 
            // Panel2
            // 
            this.ActionList1.SetAction(this.Panel2, ((Burkovsky.Controls.TTntAction)(null)));
            this.Panel2.Controls.Add(this.Cancel_Button);
            this.Panel2.Controls.Add(this.ActionList1);
            this.Panel2.Controls.Add(this.BitBtnReload);
            this.Panel2.Controls.Add(this.OkButton);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 332);
            this.Panel2.MaximumSize = new System.Drawing.Size(0, 51);
            this.Panel2.MinimumSize = new System.Drawing.Size(0, 51);
            this.Panel2.Name = "Panel2";
            this.Panel2.ShouldTranslate = true;
            this.Panel2.Size = new System.Drawing.Size(639, 51);
            this.Panel2.TabIndex = 1;
            this.Panel2.Text = null;
            // 
            // Cancel_Button
            // 
            this.ActionList1.SetAction(this.Cancel_Button, ((Burkovsky.Controls.TTntAction)(null)));
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(546, 9);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(79, 25);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Text = "Cancel";
            // 
            // ActionList1
            // 
            this.ActionList1.ActionImages = null;
            this.ActionList1.Actions.Add(this.ActionReload);
            this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
            this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ActionList1.Location = new System.Drawing.Point(9, 3);
            this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
            this.ActionList1.Name = "ActionList1";
            this.ActionList1.Size = new System.Drawing.Size(26, 26);
            this.ActionList1.TabIndex = 5;
            this.ActionList1.Visible = false;
            // 
            // ActionReload
            // 
            this.ActionReload.Category = "";
            this.ActionReload.Checked = false;
            this.ActionReload.ID = "ActionReload";
            this.ActionReload.ImageIndex = 45;
            this.ActionReload.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.ActionReload.Text = "Neu laden";
            this.ActionReload.ToolTipText = "";
            this.ActionReload.Execute += new System.EventHandler(this.ActionReloadExecute);
            // 
            // OkButton
            // 
            this.ActionList1.SetAction(this.OkButton, ((Burkovsky.Controls.TTntAction)(null)));
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(362, 9);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(79, 25);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.Click += new System.EventHandler(this.OkButtonClick);
            // 
            // BitBtnReload
            // 
            this.ActionList1.SetAction(this.BitBtnReload, this.ActionReload);
            this.BitBtnReload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BitBtnReload.Location = new System.Drawing.Point(447, 9);
            this.BitBtnReload.Name = "BitBtnReload";
            this.BitBtnReload.Size = new System.Drawing.Size(93, 25);
            this.BitBtnReload.TabIndex = 2;
            this.BitBtnReload.Text = "Neu laden";
            // 
            // VRadioButton1
            // 
            this.ActionList1.SetAction(this.VRadioButton1, ((Burkovsky.Controls.TTntAction)(null)));
            this.VRadioButton1.Location = new System.Drawing.Point(406, 6);
            this.VRadioButton1.Name = "VRadioButton1";
            this.VRadioButton1.Size = new System.Drawing.Size(17, 17);
            this.VRadioButton1.TabIndex = 0;
            this.VRadioButton1.VLabel = this.VLabel1;
            this.VRadioButton1.Click += new System.EventHandler(this.VRadioButton1Click);
            // 
            // VLabel1
            // 
            this.VLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel1.AutoTruncate = true;
            this.VLabel1.CheckBox = null;
            this.VLabel1.FocusControl = this.VRadioButton1;
            this.VLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel1.Location = new System.Drawing.Point(292, 8);
            this.VLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel1.Name = "VLabel1";
            this.VLabel1.Size = new System.Drawing.Size(111, 13);
            this.VLabel1.TabIndex = 2;
            this.VLabel1.Text = "Hierarchiedarstellung";
            this.VLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VRadioButton2
            // 
            this.ActionList1.SetAction(this.VRadioButton2, ((Burkovsky.Controls.TTntAction)(null)));
            this.VRadioButton2.Location = new System.Drawing.Point(406, 24);
            this.VRadioButton2.Name = "VRadioButton2";
            this.VRadioButton2.Size = new System.Drawing.Size(17, 17);
            this.VRadioButton2.TabIndex = 1;
            this.VRadioButton2.VLabel = this.VLabel2;
            this.VRadioButton2.Click += new System.EventHandler(this.VRadioButton2Click);
            // 
            // VLabel2
            // 
            this.VLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel2.AutoTruncate = true;
            this.VLabel2.CheckBox = null;
            this.VLabel2.FocusControl = this.VRadioButton2;
            this.VLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel2.Location = new System.Drawing.Point(257, 26);
            this.VLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel2.Name = "VLabel2";
            this.VLabel2.Size = new System.Drawing.Size(146, 13);
            this.VLabel2.TabIndex = 3;
            this.VLabel2.Text = "Flache Kostenstellenstruktur";
            this.VLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NormalVPanel
            // 
            this.ActionList1.SetAction(this.NormalVPanel, ((Burkovsky.Controls.TTntAction)(null)));
            this.NormalVPanel.Controls.Add(this.Label1);
            this.NormalVPanel.Controls.Add(this.VLabel1);
            this.NormalVPanel.Controls.Add(this.VLabel2);
            this.NormalVPanel.Controls.Add(this.VRadioButton1);
            this.NormalVPanel.Controls.Add(this.VRadioButton2);
            this.NormalVPanel.Controls.Add(this.SingleSelectionVPanel);
            this.NormalVPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NormalVPanel.Location = new System.Drawing.Point(0, 240);
            this.NormalVPanel.MaximumSize = new System.Drawing.Size(0, 48);
            this.NormalVPanel.MinimumSize = new System.Drawing.Size(0, 48);
            this.NormalVPanel.Name = "NormalVPanel";
            this.NormalVPanel.ShouldTranslate = true;
            this.NormalVPanel.Size = new System.Drawing.Size(639, 48);
            this.NormalVPanel.TabIndex = 2;
            this.NormalVPanel.Text = null;
            // 
            // Label1
            // 
            this.Label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Label1.AutoTruncate = true;
            this.Label1.CheckBox = null;
            this.Label1.FocusControl = null;
            this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(6, 8);
            this.Label1.Margin = new System.Windows.Forms.Padding(0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(129, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "TSelectCCHierarchyForm";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // SingleSelectionVPanel
            // 
            this.ActionList1.SetAction(this.SingleSelectionVPanel, ((Burkovsky.Controls.TTntAction)(null)));
            this.SingleSelectionVPanel.Location = new System.Drawing.Point(424, 4);
            this.SingleSelectionVPanel.Name = "SingleSelectionVPanel";
            this.SingleSelectionVPanel.ShouldTranslate = true;
            this.SingleSelectionVPanel.Size = new System.Drawing.Size(161, 41);
            this.SingleSelectionVPanel.TabIndex = 2;
            this.SingleSelectionVPanel.Text = null;
            // 
            // FilterVPanel
            // 
            this.ActionList1.SetAction(this.FilterVPanel, ((Burkovsky.Controls.TTntAction)(null)));
            this.FilterVPanel.Controls.Add(this.VLabel4);
            this.FilterVPanel.Controls.Add(this.SubcodeVEdit);
            this.FilterVPanel.Controls.Add(this.CodeVEdit);
            this.FilterVPanel.Controls.Add(this.VLabel5);
            this.FilterVPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FilterVPanel.Location = new System.Drawing.Point(0, 288);
            this.FilterVPanel.MaximumSize = new System.Drawing.Size(0, 44);
            this.FilterVPanel.MinimumSize = new System.Drawing.Size(0, 44);
            this.FilterVPanel.Name = "FilterVPanel";
            this.FilterVPanel.ShouldTranslate = true;
            this.FilterVPanel.Size = new System.Drawing.Size(639, 44);
            this.FilterVPanel.TabIndex = 3;
            this.FilterVPanel.Text = null;
            // 
            // VLabel4
            // 
            this.VLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel4.AutoTruncate = true;
            this.VLabel4.CheckBox = null;
            this.VLabel4.FocusControl = null;
            this.VLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel4.Location = new System.Drawing.Point(50, 19);
            this.VLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel4.Name = "VLabel4";
            this.VLabel4.Size = new System.Drawing.Size(35, 13);
            this.VLabel4.TabIndex = 1;
            this.VLabel4.Text = "Code";
            this.VLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SubcodeVEdit
            // 
            this.SubcodeVEdit.Location = new System.Drawing.Point(302, 16);
            this.SubcodeVEdit.Name = "SubcodeVEdit";
            this.SubcodeVEdit.Required = false;
            this.SubcodeVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.SubcodeVEdit.Size = new System.Drawing.Size(121, 21);
            this.SubcodeVEdit.TabIndex = 1;
            // 
            // CodeVEdit
            // 
            this.CodeVEdit.Location = new System.Drawing.Point(90, 16);
            this.CodeVEdit.Name = "CodeVEdit";
            this.CodeVEdit.Required = false;
            this.CodeVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CodeVEdit.Size = new System.Drawing.Size(121, 21);
            this.CodeVEdit.TabIndex = 0;
            // 
            // VLabel5
            // 
            this.VLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.VLabel5.AutoTruncate = true;
            this.VLabel5.CheckBox = null;
            this.VLabel5.FocusControl = null;
            this.VLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLabel5.Location = new System.Drawing.Point(248, 19);
            this.VLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.VLabel5.Name = "VLabel5";
            this.VLabel5.Size = new System.Drawing.Size(51, 13);
            this.VLabel5.TabIndex = 2;
            this.VLabel5.Text = "Subcode";
            this.VLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // VTranslator1
            // 
            this.VTranslator1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
            this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VTranslator1.DifferentParent = null;
            this.VTranslator1.Location = new System.Drawing.Point(118, 146);
            this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
            this.VTranslator1.Module = "OkCancelDialog";
            this.VTranslator1.Name = "VTranslator1";
            this.VTranslator1.ParentControl = this;
            this.VTranslator1.Size = new System.Drawing.Size(26, 26);
            this.VTranslator1.TabIndex = 4;
            // 
            // TSelectCCHierarchyForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(639, 383);
            this.Controls.Add(this.VTranslator1);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.NormalVPanel);
            this.Controls.Add(this.FilterVPanel);
            this.Controls.Add(this.Panel2);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "SelectCCHierarchyForm";
            this.KeyPreview = false;
            this.Location = new System.Drawing.Point(47, 179);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TSelectCCHierarchyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kostenstellen auswÃ¤hlen";
            this.Load += new System.EventHandler(this.TSelectCCHierarchyForm_Load);
            this.Shown += new System.EventHandler(this.FormShow);
            this.Panel1.ResumeLayout(false);
            this.PopupMenu2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.VGrid1)).EndInit();
            this.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            this.NormalVPanel.ResumeLayout(false);
            this.NormalVPanel.PerformLayout();
            this.FilterVPanel.ResumeLayout(false);
            this.FilterVPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
