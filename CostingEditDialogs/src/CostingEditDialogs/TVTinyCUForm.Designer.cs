namespace CostingEditDialogs
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VarCom10;
    using VWE.Framework.Base;
    using VWE.Framework.Base.Classes;
    using VWE.Framework.Base.Controls;
    using System.Runtime.ExceptionServices;
    using System.Drawing;
    using CostingDialogs;
    using BaseWrapper;
    using BasicCostingWrapper;
    using CostingStringLists;
    using MAComponents;
    using VFrameworkComponents;
    using VWE.Framework.Base.Data;

    public partial class TVTinyCUForm : TVForm
    {
        #region Private members
        public readonly MAUserSettings mUserSettings = new MAUserSettings();
        private TVSelectCustomerForm mSelectCustomer;
        private KoreCustomerShort mSearchCustomer;
        private KtrTypStringList mKtrTypStringList;
        private KtrStateStringList mKtrStateStringList;
        private SortableBindingList<TinyCostUnit> mBos;
        private bool mCanStop;
        private bool mMustShow;
        private List<TinyCostUnit> SelectedItems;
        private string mOidHierarchy;
        private List<string> mAlreadySelectedItems;
        private string mOidCompany;
        private bool mIsCallHierarchyDlg;
        #endregion // Private members

        #region Public members
        public TVPanel Panel1;
        public DBGrid ItemsGrid;
        public TVPanel Panel2;
        public TVPanel Panel3;
        public Button OkButton;
        public Button Cancel_Button;
        private DBGridViewTextBoxColumn column_0;
        private DBGridViewTextBoxColumn column_1;
        private DBGridViewTextBoxColumn column_2;
        private DBGridViewTextBoxColumn column_3;
        private DBGridViewTextBoxColumn column_4;
        private DBGridViewTextBoxColumn column_5;
        public TVPanel PanelSearch;
        private TVPanel tvPanel1;
        public Button StopButton;
        public Button StartButton;
        public TVLabel Label2;
        public TVLabel Label1;
        public TVTranslator Translator;
        private DBGridDefaultMenuStrip contextMenuStrip1;
        private TTntActionList ActionList1;
        private TTntActionList tTntActionList3;
        private TTntActionList tTntActionList2;
        private TTntActionList tTntActionList1;
        public TVPageControl PageControl1;
        public TabPage TabSheet1;
        public TVLabel ValidFromVLabel;
        public TVLabel ValidUntilVLabel;
        public TVEdit DescriptionEdit;
        public TVDateField ValidFromDateField;
        public TVDateField ValidToDateField;
        public TVLabel tvLabel2;
        public TVCheckBox WithValuesCheckBox;
        public TVCheckBox WithValidCheckBox;
        public TVLabel RoundLabel;
        public TVCheckBox WithDescriptionCheckBox;
        public TVLabel EnableAnalysecodeLabel;
        private TVCheckBox EnableAnalysecodesCheckBox;
        public TVLabel ShortNameVLabel;
        public TVLabel SelectPersonalAccountsCodeLabel;
        public TVLabel SelectPersonalAccountsPersonalAccountTypeLabel;
        public TVEdit ShortNameEdit;
        public TVEdit CodeToEdit;
        public TVEdit CodeFromEdit;
        public TVComboBox TypeComboBox;
        public TabPage DetailsTntTabSheet;
        public TVLabel StateVLabel;
        public TVEdit CustomerVEdit;
        public TVComboBox StateComboBox;
        public TVEditPanel CustomerEditPanel;
        public TabPage AnalysisCodesTntTabSheet;
        public TAnalysisFilterPanel AnalysisFilterPanel1;
        public TVLabel tvLabel3;
        public TVCheckBox WithDebitorCheckBox;
        public TVLabel tvLabel1;
        private TVNumberField CountNumberField;
        public TVEdit OrderNumberEdit;
        public TVLabel ClosingLabel;
        public TVDateField ClosingDateField;
        public TVLabel tvLabel4;
        public TVCheckBox OnlyOpenCheckBox;
        private ToolStripMenuItem toolStripMenuItemSearch;
		public System.Windows.Forms.Button button2;
		private SharedImageList1 sharedImageList11;
		#endregion // Public members
		#region Designer members

		protected internal ImageList BaseImageListSmall;

		private System.ComponentModel.IContainer components;
		#endregion // Designer members

		#region Constructor/Destructor
		public TVTinyCUForm() : base()
		{
			try
			{
				InitializeComponent();

				mBos = new SortableBindingList<TinyCostUnit>();
				IsCallHierarchyDialog = false;

				if (DesignMode)
					return;
				if (NetHelpers.Designing())
					return;

				mCanStop = false;
				mMustShow = true;

				MultiSelect = false;

                Translator.Register(mKtrTypStringList = new KtrTypStringList(), "KtrTypStringList");
				mSelectCustomer = new TVSelectCustomerForm();
                Translator.Register(mKtrStateStringList = new KtrStateStringList(), "KtrStateStringList");

				GuiHelper.TranslateComponent(this);

                StateComboBox.Items.AddRange(mKtrStateStringList.Strings.ToArray());
                StateComboBox.Items.RemoveAt(4);

                //FIll Cu Type
                StateComboBox.SelectedIndex = 0;
				TypeComboBox.Items.Clear();

                TypeComboBox.Items.AddRange(mKtrTypStringList.Strings.ToArray());
				TypeComboBox.SelectedIndex = 0;

				mUserSettings.LoadSettings("SelectCostUnit");
				WithDescriptionCheckBox.Checked = mUserSettings.GetSettingForUserAsBool("Init", "ShowDescriptions");
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
        }
        #endregion // Constructor/Destructor

        #region Designer generated code
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0)
        {
            if (A_0)
            {
                try
                {
                    evTVTinyCUFormDispose_Event(this, new System.EventArgs());
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(A_0);
            }
        }

        private void evTVTinyCUFormDispose_Event(object A_0, System.EventArgs A_1)
        {
			if ((components != null))
			{
				components.Dispose();
			}
        }

        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewColumn[] DataGridViewColumns1 = new System.Windows.Forms.DataGridViewColumn[6];
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVTinyCUForm));
			System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			ToolStripItem[] ToolStripItems1 = new ToolStripItem[1];
			this.Panel1 = new TVPanel();
			this.ItemsGrid = new DBGrid();
			this.column_0 = new DBGridViewTextBoxColumn();
			this.column_1 = new DBGridViewTextBoxColumn();
			this.column_2 = new DBGridViewTextBoxColumn();
			this.column_3 = new DBGridViewTextBoxColumn();
			this.column_4 = new DBGridViewTextBoxColumn();
			this.column_5 = new DBGridViewTextBoxColumn();
			this.contextMenuStrip1 = new DBGridDefaultMenuStrip(this.components);
			this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.PanelSearch = new TVPanel();
			this.tvPanel1 = new TVPanel();
			this.StopButton = new Button();
			this.StartButton = new Button();
			this.PageControl1 = new TVPageControl();
			this.DetailsTntTabSheet = new TabPage();
			this.ClosingLabel = new TVLabel();
			this.ClosingDateField = new TVDateField();
			this.tvLabel4 = new TVLabel();
			this.OnlyOpenCheckBox = new TVCheckBox();
			this.Label2 = new TVLabel();
			this.OrderNumberEdit = new TVEdit();
			this.tvLabel3 = new TVLabel();
			this.WithDebitorCheckBox = new TVCheckBox();
			this.StateVLabel = new TVLabel();
			this.CustomerVEdit = new TVEdit();
			this.StateComboBox = new TVComboBox();
			this.CustomerEditPanel = new TVEditPanel();
			this.TabSheet1 = new TabPage();
			this.ValidFromVLabel = new TVLabel();
			this.ValidUntilVLabel = new TVLabel();
			this.DescriptionEdit = new TVEdit();
			this.ValidFromDateField = new TVDateField();
			this.ValidToDateField = new TVDateField();
			this.tvLabel2 = new TVLabel();
			this.WithValuesCheckBox = new TVCheckBox();
			this.WithValidCheckBox = new TVCheckBox();
			this.RoundLabel = new TVLabel();
			this.WithDescriptionCheckBox = new TVCheckBox();
			this.ShortNameVLabel = new TVLabel();
			this.SelectPersonalAccountsCodeLabel = new TVLabel();
			this.SelectPersonalAccountsPersonalAccountTypeLabel = new TVLabel();
			this.Label1 = new TVLabel();
			this.ShortNameEdit = new TVEdit();
			this.CodeToEdit = new TVEdit();
			this.CodeFromEdit = new TVEdit();
			this.TypeComboBox = new TVComboBox();
			this.AnalysisCodesTntTabSheet = new TabPage();
			this.AnalysisFilterPanel1 = new TAnalysisFilterPanel();
			this.ActionList1 = new TTntActionList(this.components);
			this.Panel2 = new TVPanel();
			this.tvLabel1 = new TVLabel();
			this.CountNumberField = new TVNumberField();
			this.Translator = new TVTranslator();
			this.button2 = new System.Windows.Forms.Button();
			this.Panel3 = new TVPanel();
			this.OkButton = new Button();
			this.Cancel_Button = new Button();
			this.tTntActionList1 = new TTntActionList(this.components);
			this.tTntActionList2 = new TTntActionList(this.components);
			this.tTntActionList3 = new TTntActionList(this.components);
			this.EnableAnalysecodeLabel = new TVLabel();
			this.EnableAnalysecodesCheckBox = new TVCheckBox();
			this.sharedImageList11 = new SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.PanelSearch.SuspendLayout();
			this.tvPanel1.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.DetailsTntTabSheet.SuspendLayout();
			this.TabSheet1.SuspendLayout();
			this.AnalysisCodesTntTabSheet.SuspendLayout();
			this.AnalysisFilterPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.Panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
			this.Panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tTntActionList1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tTntActionList2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tTntActionList3)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.tTntActionList3.SetAction(this.Panel1, null);
			this.ActionList1.SetAction(this.Panel1, null);
			this.tTntActionList1.SetAction(this.Panel1, null);
			this.tTntActionList2.SetAction(this.Panel1, null);
			this.Panel1.Caption = null;
			this.Panel1.Controls.Add(this.ItemsGrid);
			this.Panel1.Controls.Add(this.PanelSearch);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(1005, 445);
			this.Panel1.TabIndex = 1;
			this.Panel1.Text = null;
			// 
			// ItemsGrid
			// 
			this.ItemsGrid.AdditionalExcelInfo = null;
			this.ItemsGrid.AllowUserToAddRows = false;
			this.ItemsGrid.AllowUserToDeleteRows = false;
			this.ItemsGrid.AllowUserToOrderColumns = true;
			DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
			this.ItemsGrid.AlternatingRowsDefaultCellStyle = DataGridViewCellStyle1;
			this.ItemsGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.ItemsGrid.CanSaveSettings = false;
			DataGridViewColumns1[0] = this.column_0;
			DataGridViewColumns1[1] = this.column_1;
			DataGridViewColumns1[2] = this.column_2;
			DataGridViewColumns1[3] = this.column_3;
			DataGridViewColumns1[4] = this.column_4;
			DataGridViewColumns1[5] = this.column_5;
			this.column_0.HeaderText = "Code";
			this.column_0.MinimumWidth = 50;
			this.column_0.Name = "column_0";
			this.column_0.ReadOnly = true;
			this.column_0.Width = 150;
			this.column_1.HeaderText = "Kurzbezeichnung";
			this.column_1.MinimumWidth = 50;
			this.column_1.Name = "column_1";
			this.column_1.ReadOnly = true;
			this.column_1.Width = 150;
			this.column_2.HeaderText = "Bezeichnung";
			this.column_2.MinimumWidth = 50;
			this.column_2.Name = "column_2";
			this.column_2.ReadOnly = true;
			this.column_2.Width = 200;
			this.column_3.HeaderText = "Auftrag";
			this.column_3.MinimumWidth = 50;
			this.column_3.Name = "column_3";
			this.column_3.ReadOnly = true;
			this.column_3.Width = 200;
			this.column_4.HeaderText = "Debitor";
			this.column_4.MinimumWidth = 50;
			this.column_4.Name = "column_4";
			this.column_4.ReadOnly = true;
			this.column_4.Width = 150;
			this.column_5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.column_5.HeaderText = "gültig von-bis";
			this.column_5.MinimumWidth = 70;
			this.column_5.Name = "column_5";
			this.column_5.ReadOnly = true;
			this.ItemsGrid.Columns.AddRange(DataGridViewColumns1);
			this.ItemsGrid.ContextMenuStrip = this.contextMenuStrip1;
			this.ItemsGrid.DetailHandled = false;
			this.ItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ItemsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.ItemsGrid.EnterPressed = false;
			this.ItemsGrid.IsUsedByMA = false;
			this.ItemsGrid.Location = new System.Drawing.Point(0, 128);
			this.ItemsGrid.Name = "ItemsGrid";
			this.ItemsGrid.ReadOnly = true;
			this.ItemsGrid.RowTemplate.Height = 21;
			this.ItemsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ItemsGrid.Size = new System.Drawing.Size(1005, 317);
			this.ItemsGrid.TabIndex = 0;
			this.ItemsGrid.DoubleClick += new System.EventHandler(this.ItemsGridDblClick);
			this.ItemsGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ItemsGridKeyPress);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.EnableSaveSettings = false;
			this.contextMenuStrip1.EnableShowHideColumns = false;
			ToolStripItems1[0] = this.toolStripMenuItemSearch;
			this.contextMenuStrip1.Items.AddRange(ToolStripItems1);
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(245, 164);
			this.tTntActionList3.SetAction(this.toolStripMenuItemSearch, null);
			this.tTntActionList2.SetAction(this.toolStripMenuItemSearch, null);
			this.tTntActionList1.SetAction(this.toolStripMenuItemSearch, null);
			this.ActionList1.SetAction(this.toolStripMenuItemSearch, null);
			this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
			this.toolStripMenuItemSearch.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.toolStripMenuItemSearch.Size = new System.Drawing.Size(244, 22);
			this.toolStripMenuItemSearch.Text = "suchen";
			this.toolStripMenuItemSearch.Click += new System.EventHandler(this.Button1_Click);
			// 
			// PanelSearch
			// 
			this.tTntActionList3.SetAction(this.PanelSearch, null);
			this.ActionList1.SetAction(this.PanelSearch, null);
			this.tTntActionList1.SetAction(this.PanelSearch, null);
			this.tTntActionList2.SetAction(this.PanelSearch, null);
			this.PanelSearch.Caption = null;
			this.PanelSearch.Controls.Add(this.tvPanel1);
			this.PanelSearch.Controls.Add(this.PageControl1);
			this.PanelSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelSearch.Location = new System.Drawing.Point(0, 0);
			this.PanelSearch.Name = "PanelSearch";
			this.PanelSearch.ShouldTranslate = true;
			this.PanelSearch.Size = new System.Drawing.Size(1005, 128);
			this.PanelSearch.TabIndex = 9;
			this.PanelSearch.Text = null;
			// 
			// tvPanel1
			// 
			this.tTntActionList3.SetAction(this.tvPanel1, null);
			this.ActionList1.SetAction(this.tvPanel1, null);
			this.tTntActionList1.SetAction(this.tvPanel1, null);
			this.tTntActionList2.SetAction(this.tvPanel1, null);
			this.tvPanel1.Caption = null;
			this.tvPanel1.Controls.Add(this.StopButton);
			this.tvPanel1.Controls.Add(this.StartButton);
			this.tvPanel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.tvPanel1.Location = new System.Drawing.Point(861, 0);
			this.tvPanel1.Name = "tvPanel1";
			this.tvPanel1.ShouldTranslate = true;
			this.tvPanel1.Size = new System.Drawing.Size(144, 128);
			this.tvPanel1.TabIndex = 8;
			this.tvPanel1.Text = null;
			// 
			// StopButton
			// 
			this.tTntActionList2.SetAction(this.StopButton, null);
			this.ActionList1.SetAction(this.StopButton, null);
			this.tTntActionList1.SetAction(this.StopButton, null);
			this.tTntActionList3.SetAction(this.StopButton, null);
			this.StopButton.Location = new System.Drawing.Point(21, 82);
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size(110, 25);
			this.StopButton.TabIndex = 1;
			this.StopButton.Tag = "4162";
			this.StopButton.Text = "Stop";
			this.StopButton.Visible = false;
			// 
			// StartButton
			// 
			this.tTntActionList2.SetAction(this.StartButton, null);
			this.ActionList1.SetAction(this.StartButton, null);
			this.tTntActionList1.SetAction(this.StartButton, null);
			this.tTntActionList3.SetAction(this.StartButton, null);
			this.StartButton.Location = new System.Drawing.Point(21, 46);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new System.Drawing.Size(110, 25);
			this.StartButton.TabIndex = 0;
			this.StartButton.Tag = "4160";
			this.StartButton.Text = "Reload";
			this.StartButton.Click += new System.EventHandler(this.Button1_Click);
			// 
			// PageControl1
			// 
			this.PageControl1.ActivePage = this.DetailsTntTabSheet;
			this.PageControl1.ActivePageIndex = 1;
			this.PageControl1.Controls.Add(this.TabSheet1);
			this.PageControl1.Controls.Add(this.DetailsTntTabSheet);
			this.PageControl1.Controls.Add(this.AnalysisCodesTntTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.PageControl1.ImageList = this.BaseImageListSmall;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Multiline = true;
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(743, 128);
			this.PageControl1.TabIndex = 1;
			// 
			// DetailsTntTabSheet
			// 
			this.tTntActionList2.SetAction(this.DetailsTntTabSheet, null);
			this.tTntActionList3.SetAction(this.DetailsTntTabSheet, null);
			this.ActionList1.SetAction(this.DetailsTntTabSheet, null);
			this.tTntActionList1.SetAction(this.DetailsTntTabSheet, null);
			this.DetailsTntTabSheet.BackColor = System.Drawing.SystemColors.Control;
			this.DetailsTntTabSheet.Controls.Add(this.ClosingLabel);
			this.DetailsTntTabSheet.Controls.Add(this.ClosingDateField);
			this.DetailsTntTabSheet.Controls.Add(this.tvLabel4);
			this.DetailsTntTabSheet.Controls.Add(this.OnlyOpenCheckBox);
			this.DetailsTntTabSheet.Controls.Add(this.Label2);
			this.DetailsTntTabSheet.Controls.Add(this.OrderNumberEdit);
			this.DetailsTntTabSheet.Controls.Add(this.tvLabel3);
			this.DetailsTntTabSheet.Controls.Add(this.WithDebitorCheckBox);
			this.DetailsTntTabSheet.Controls.Add(this.StateVLabel);
			this.DetailsTntTabSheet.Controls.Add(this.CustomerVEdit);
			this.DetailsTntTabSheet.Controls.Add(this.StateComboBox);
			this.DetailsTntTabSheet.Controls.Add(this.CustomerEditPanel);
			this.DetailsTntTabSheet.ImageIndex = 13;
			this.DetailsTntTabSheet.Location = new System.Drawing.Point(4, 23);
			this.DetailsTntTabSheet.Name = "DetailsTntTabSheet";
			this.DetailsTntTabSheet.Size = new System.Drawing.Size(735, 101);
			this.DetailsTntTabSheet.TabIndex = 1;
			this.DetailsTntTabSheet.Text = "Details";
			// 
			// ClosingLabel
			// 
			this.ClosingLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClosingLabel.AutoTruncate = true;
			this.ClosingLabel.BackColor = System.Drawing.Color.Transparent;
			this.ClosingLabel.CheckBox = null;
			this.ClosingLabel.FocusControl = null;
			this.ClosingLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ClosingLabel.Location = new System.Drawing.Point(415, 16);
			this.ClosingLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ClosingLabel.Name = "ClosingLabel";
			this.ClosingLabel.Size = new System.Drawing.Size(124, 13);
			this.ClosingLabel.TabIndex = 31;
			this.ClosingLabel.Text = "nur größer Schließdatum";
			this.ClosingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ClosingDateField
			// 
			this.ClosingDateField.Location = new System.Drawing.Point(562, 13);
			this.ClosingDateField.Name = "ClosingDateField";
			this.ClosingDateField.Required = false;
			this.ClosingDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ClosingDateField.Size = new System.Drawing.Size(121, 21);
			this.ClosingDateField.TabIndex = 32;
			// 
			// tvLabel4
			// 
			this.tvLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel4.AutoTruncate = true;
			this.tvLabel4.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel4.CheckBox = this.OnlyOpenCheckBox;
			this.tvLabel4.FocusControl = null;
			this.tvLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvLabel4.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tvLabel4.Location = new System.Drawing.Point(258, 16);
			this.tvLabel4.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel4.Name = "tvLabel4";
			this.tvLabel4.Size = new System.Drawing.Size(113, 13);
			this.tvLabel4.TabIndex = 28;
			this.tvLabel4.Text = "Ohne Abgeschlossene";
			this.tvLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tvLabel4.Visible = false;
			// 
			// OnlyOpenCheckBox
			// 
			this.tTntActionList3.SetAction(this.OnlyOpenCheckBox, null);
			this.tTntActionList1.SetAction(this.OnlyOpenCheckBox, null);
			this.tTntActionList2.SetAction(this.OnlyOpenCheckBox, null);
			this.ActionList1.SetAction(this.OnlyOpenCheckBox, null);
			this.OnlyOpenCheckBox.AutoSize = true;
			this.OnlyOpenCheckBox.Location = new System.Drawing.Point(378, 16);
			this.OnlyOpenCheckBox.Name = "OnlyOpenCheckBox";
			this.OnlyOpenCheckBox.Size = new System.Drawing.Size(15, 14);
			this.OnlyOpenCheckBox.TabIndex = 27;
			this.OnlyOpenCheckBox.UseVisualStyleBackColor = true;
			this.OnlyOpenCheckBox.Visible = false;
			this.OnlyOpenCheckBox.VLabel = this.tvLabel4;
			// 
			// Label2
			// 
			this.Label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label2.AutoTruncate = true;
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.CheckBox = null;
			this.Label2.FocusControl = null;
			this.Label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Label2.Location = new System.Drawing.Point(14, 70);
			this.Label2.Margin = new System.Windows.Forms.Padding(0);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(75, 13);
			this.Label2.TabIndex = 21;
			this.Label2.Text = "Order Number";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// OrderNumberEdit
			// 
			this.OrderNumberEdit.Location = new System.Drawing.Point(99, 67);
			this.OrderNumberEdit.Name = "OrderNumberEdit";
			this.OrderNumberEdit.Required = false;
			this.OrderNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OrderNumberEdit.Size = new System.Drawing.Size(144, 21);
			this.OrderNumberEdit.TabIndex = 22;
			// 
			// tvLabel3
			// 
			this.tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel3.AutoTruncate = true;
			this.tvLabel3.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel3.CheckBox = this.WithDebitorCheckBox;
			this.tvLabel3.FocusControl = null;
			this.tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvLabel3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tvLabel3.Location = new System.Drawing.Point(31, 46);
			this.tvLabel3.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel3.Name = "tvLabel3";
			this.tvLabel3.Size = new System.Drawing.Size(59, 13);
			this.tvLabel3.TabIndex = 20;
			this.tvLabel3.Text = "mit Debitor";
			this.tvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// WithDebitorCheckBox
			// 
			this.tTntActionList3.SetAction(this.WithDebitorCheckBox, null);
			this.tTntActionList1.SetAction(this.WithDebitorCheckBox, null);
			this.tTntActionList2.SetAction(this.WithDebitorCheckBox, null);
			this.ActionList1.SetAction(this.WithDebitorCheckBox, null);
			this.WithDebitorCheckBox.AutoSize = true;
			this.WithDebitorCheckBox.Location = new System.Drawing.Point(99, 45);
			this.WithDebitorCheckBox.Name = "WithDebitorCheckBox";
			this.WithDebitorCheckBox.Size = new System.Drawing.Size(15, 14);
			this.WithDebitorCheckBox.TabIndex = 1;
			this.WithDebitorCheckBox.UseVisualStyleBackColor = true;
			this.WithDebitorCheckBox.VLabel = this.tvLabel3;
			this.WithDebitorCheckBox.Click += new System.EventHandler(this.WithDebitorCheckBox_Click);
			// 
			// StateVLabel
			// 
			this.StateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.StateVLabel.AutoTruncate = true;
			this.StateVLabel.BackColor = System.Drawing.Color.Transparent;
			this.StateVLabel.CheckBox = null;
			this.StateVLabel.FocusControl = null;
			this.StateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.StateVLabel.Location = new System.Drawing.Point(52, 17);
			this.StateVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.StateVLabel.Name = "StateVLabel";
			this.StateVLabel.Size = new System.Drawing.Size(38, 13);
			this.StateVLabel.TabIndex = 4;
			this.StateVLabel.Text = "Status";
			this.StateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CustomerVEdit
			// 
			this.CustomerVEdit.Enabled = false;
			this.CustomerVEdit.Location = new System.Drawing.Point(250, 40);
			this.CustomerVEdit.Name = "CustomerVEdit";
			this.CustomerVEdit.ReadOnly = true;
			this.CustomerVEdit.Required = false;
			this.CustomerVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CustomerVEdit.Size = new System.Drawing.Size(121, 21);
			this.CustomerVEdit.TabIndex = 4;
			this.CustomerVEdit.TabStop = false;
			// 
			// StateComboBox
			// 
			this.StateComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.StateComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.StateComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.StateComboBox.Delimiter = '|';
			this.StateComboBox.DropDownColumns = 1;
			this.StateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StateComboBox.ItemHeight = 13;
			this.StateComboBox.ItemIndex = -1;
			this.StateComboBox.LicenseCode = null;
			this.StateComboBox.Location = new System.Drawing.Point(99, 13);
			this.StateComboBox.Name = "StateComboBox";
			this.StateComboBox.OldIndex = 0;
			this.StateComboBox.Required = false;
			this.StateComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.StateComboBox.Size = new System.Drawing.Size(121, 21);
			this.StateComboBox.TabIndex = 0;
			this.StateComboBox.VItems = null;
			// 
			// CustomerEditPanel
			// 
			this.CustomerEditPanel.Bitmap = null;
			this.CustomerEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CustomerEditPanel.Location = new System.Drawing.Point(120, 40);
			this.CustomerEditPanel.MaxLength = 32767;
			this.CustomerEditPanel.Name = "CustomerEditPanel";
			this.CustomerEditPanel.Required = false;
			this.CustomerEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CustomerEditPanel.Size = new System.Drawing.Size(121, 21);
			this.CustomerEditPanel.TabIndex = 2;
			this.CustomerEditPanel.OnPanelExit += new PanelExitEventHandler(this.CustomerEditPanel_OnPanelExit);
			this.CustomerEditPanel.OnButtonClick += new ButtonClickEventHandler(this.CustomerEditPanel_OnButtonClick);
			// 
			// TabSheet1
			// 
			this.tTntActionList2.SetAction(this.TabSheet1, null);
			this.tTntActionList3.SetAction(this.TabSheet1, null);
			this.ActionList1.SetAction(this.TabSheet1, null);
			this.tTntActionList1.SetAction(this.TabSheet1, null);
			this.TabSheet1.BackColor = System.Drawing.SystemColors.Control;
			this.TabSheet1.Controls.Add(this.ValidFromVLabel);
			this.TabSheet1.Controls.Add(this.ValidUntilVLabel);
			this.TabSheet1.Controls.Add(this.DescriptionEdit);
			this.TabSheet1.Controls.Add(this.ValidFromDateField);
			this.TabSheet1.Controls.Add(this.ValidToDateField);
			this.TabSheet1.Controls.Add(this.tvLabel2);
			this.TabSheet1.Controls.Add(this.WithValuesCheckBox);
			this.TabSheet1.Controls.Add(this.WithValidCheckBox);
			this.TabSheet1.Controls.Add(this.RoundLabel);
			this.TabSheet1.Controls.Add(this.WithDescriptionCheckBox);
			this.TabSheet1.Controls.Add(this.ShortNameVLabel);
			this.TabSheet1.Controls.Add(this.SelectPersonalAccountsCodeLabel);
			this.TabSheet1.Controls.Add(this.SelectPersonalAccountsPersonalAccountTypeLabel);
			this.TabSheet1.Controls.Add(this.Label1);
			this.TabSheet1.Controls.Add(this.ShortNameEdit);
			this.TabSheet1.Controls.Add(this.CodeToEdit);
			this.TabSheet1.Controls.Add(this.CodeFromEdit);
			this.TabSheet1.Controls.Add(this.TypeComboBox);
			this.TabSheet1.ImageIndex = 13;
			this.TabSheet1.Location = new System.Drawing.Point(4, 23);
			this.TabSheet1.Name = "TabSheet1";
			this.TabSheet1.Size = new System.Drawing.Size(735, 101);
			this.TabSheet1.TabIndex = 0;
			this.TabSheet1.Text = "General";
			// 
			// ValidFromVLabel
			// 
			this.ValidFromVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ValidFromVLabel.AutoTruncate = true;
			this.ValidFromVLabel.BackColor = System.Drawing.Color.Transparent;
			this.ValidFromVLabel.CheckBox = null;
			this.ValidFromVLabel.FocusControl = null;
			this.ValidFromVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ValidFromVLabel.Location = new System.Drawing.Point(37, 64);
			this.ValidFromVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ValidFromVLabel.Name = "ValidFromVLabel";
			this.ValidFromVLabel.Size = new System.Drawing.Size(75, 13);
			this.ValidFromVLabel.TabIndex = 21;
			this.ValidFromVLabel.Text = "nur gültige am";
			this.ValidFromVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ValidUntilVLabel
			// 
			this.ValidUntilVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ValidUntilVLabel.AutoTruncate = true;
			this.ValidUntilVLabel.BackColor = System.Drawing.Color.Transparent;
			this.ValidUntilVLabel.CheckBox = null;
			this.ValidUntilVLabel.FocusControl = null;
			this.ValidUntilVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ValidUntilVLabel.Location = new System.Drawing.Point(667, 6);
			this.ValidUntilVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ValidUntilVLabel.Name = "ValidUntilVLabel";
			this.ValidUntilVLabel.Size = new System.Drawing.Size(50, 13);
			this.ValidUntilVLabel.TabIndex = 23;
			this.ValidUntilVLabel.Text = "ValidUntil";
			this.ValidUntilVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ValidUntilVLabel.Visible = false;
			// 
			// DescriptionEdit
			// 
			this.DescriptionEdit.Location = new System.Drawing.Point(438, 33);
			this.DescriptionEdit.Name = "DescriptionEdit";
			this.DescriptionEdit.Required = false;
			this.DescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DescriptionEdit.Size = new System.Drawing.Size(212, 21);
			this.DescriptionEdit.TabIndex = 4;
			// 
			// ValidFromDateField
			// 
			this.ValidFromDateField.Location = new System.Drawing.Point(158, 61);
			this.ValidFromDateField.Name = "ValidFromDateField";
			this.ValidFromDateField.Required = false;
			this.ValidFromDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ValidFromDateField.Size = new System.Drawing.Size(121, 21);
			this.ValidFromDateField.TabIndex = 6;
			// 
			// ValidToDateField
			// 
			this.ValidToDateField.Location = new System.Drawing.Point(670, 27);
			this.ValidToDateField.Name = "ValidToDateField";
			this.ValidToDateField.Required = false;
			this.ValidToDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ValidToDateField.Size = new System.Drawing.Size(62, 21);
			this.ValidToDateField.TabIndex = 24;
			this.ValidToDateField.Visible = false;
			// 
			// tvLabel2
			// 
			this.tvLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel2.AutoTruncate = true;
			this.tvLabel2.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel2.CheckBox = this.WithValuesCheckBox;
			this.tvLabel2.FocusControl = null;
			this.tvLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvLabel2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tvLabel2.Location = new System.Drawing.Point(486, 61);
			this.tvLabel2.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel2.Name = "tvLabel2";
			this.tvLabel2.Size = new System.Drawing.Size(79, 13);
			this.tvLabel2.TabIndex = 16;
			this.tvLabel2.Text = "nur mit Werten";
			this.tvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tvLabel2.Visible = false;
			// 
			// WithValuesCheckBox
			// 
			this.tTntActionList3.SetAction(this.WithValuesCheckBox, null);
			this.tTntActionList1.SetAction(this.WithValuesCheckBox, null);
			this.tTntActionList2.SetAction(this.WithValuesCheckBox, null);
			this.ActionList1.SetAction(this.WithValuesCheckBox, null);
			this.WithValuesCheckBox.AutoSize = true;
			this.WithValuesCheckBox.Location = new System.Drawing.Point(574, 60);
			this.WithValuesCheckBox.Name = "WithValuesCheckBox";
			this.WithValuesCheckBox.Size = new System.Drawing.Size(15, 14);
			this.WithValuesCheckBox.TabIndex = 8;
			this.WithValuesCheckBox.UseVisualStyleBackColor = true;
			this.WithValuesCheckBox.Visible = false;
			this.WithValuesCheckBox.VLabel = this.tvLabel2;
			// 
			// WithValidCheckBox
			// 
			this.tTntActionList3.SetAction(this.WithValidCheckBox, null);
			this.tTntActionList1.SetAction(this.WithValidCheckBox, null);
			this.tTntActionList2.SetAction(this.WithValidCheckBox, null);
			this.ActionList1.SetAction(this.WithValidCheckBox, null);
			this.WithValidCheckBox.AutoSize = true;
			this.WithValidCheckBox.Location = new System.Drawing.Point(137, 64);
			this.WithValidCheckBox.Name = "WithValidCheckBox";
			this.WithValidCheckBox.Size = new System.Drawing.Size(15, 14);
			this.WithValidCheckBox.TabIndex = 5;
			this.WithValidCheckBox.UseVisualStyleBackColor = true;
			this.WithValidCheckBox.VLabel = null;
			this.WithValidCheckBox.Click += new System.EventHandler(this.WithValidCheckBox_Click);
			// 
			// RoundLabel
			// 
			this.RoundLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RoundLabel.AutoTruncate = true;
			this.RoundLabel.BackColor = System.Drawing.Color.Transparent;
			this.RoundLabel.CheckBox = this.WithDescriptionCheckBox;
			this.RoundLabel.FocusControl = null;
			this.RoundLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RoundLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.RoundLabel.Location = new System.Drawing.Point(338, 37);
			this.RoundLabel.Margin = new System.Windows.Forms.Padding(0);
			this.RoundLabel.Name = "RoundLabel";
			this.RoundLabel.Size = new System.Drawing.Size(67, 13);
			this.RoundLabel.TabIndex = 12;
			this.RoundLabel.Text = "Bezeichnung";
			this.RoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// WithDescriptionCheckBox
			// 
			this.tTntActionList3.SetAction(this.WithDescriptionCheckBox, null);
			this.tTntActionList1.SetAction(this.WithDescriptionCheckBox, null);
			this.tTntActionList2.SetAction(this.WithDescriptionCheckBox, null);
			this.ActionList1.SetAction(this.WithDescriptionCheckBox, null);
			this.WithDescriptionCheckBox.AutoSize = true;
			this.WithDescriptionCheckBox.Location = new System.Drawing.Point(417, 36);
			this.WithDescriptionCheckBox.Name = "WithDescriptionCheckBox";
			this.WithDescriptionCheckBox.Size = new System.Drawing.Size(15, 14);
			this.WithDescriptionCheckBox.TabIndex = 3;
			this.WithDescriptionCheckBox.UseVisualStyleBackColor = true;
			this.WithDescriptionCheckBox.VLabel = this.RoundLabel;
			this.WithDescriptionCheckBox.Click += new System.EventHandler(this.WithDescriptionCheckBox_Click);
			// 
			// ShortNameVLabel
			// 
			this.ShortNameVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ShortNameVLabel.AutoTruncate = true;
			this.ShortNameVLabel.BackColor = System.Drawing.Color.Transparent;
			this.ShortNameVLabel.CheckBox = null;
			this.ShortNameVLabel.FocusControl = null;
			this.ShortNameVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ShortNameVLabel.Location = new System.Drawing.Point(64, 37);
			this.ShortNameVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ShortNameVLabel.Name = "ShortNameVLabel";
			this.ShortNameVLabel.Size = new System.Drawing.Size(63, 13);
			this.ShortNameVLabel.TabIndex = 9;
			this.ShortNameVLabel.Text = "Short Name";
			this.ShortNameVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SelectPersonalAccountsCodeLabel
			// 
			this.SelectPersonalAccountsCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SelectPersonalAccountsCodeLabel.AutoTruncate = true;
			this.SelectPersonalAccountsCodeLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectPersonalAccountsCodeLabel.CheckBox = null;
			this.SelectPersonalAccountsCodeLabel.FocusControl = null;
			this.SelectPersonalAccountsCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectPersonalAccountsCodeLabel.Location = new System.Drawing.Point(68, 9);
			this.SelectPersonalAccountsCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SelectPersonalAccountsCodeLabel.Name = "SelectPersonalAccountsCodeLabel";
			this.SelectPersonalAccountsCodeLabel.Size = new System.Drawing.Size(59, 13);
			this.SelectPersonalAccountsCodeLabel.TabIndex = 8;
			this.SelectPersonalAccountsCodeLabel.Tag = "6059";
			this.SelectPersonalAccountsCodeLabel.Text = "From Code";
			this.SelectPersonalAccountsCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SelectPersonalAccountsPersonalAccountTypeLabel
			// 
			this.SelectPersonalAccountsPersonalAccountTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SelectPersonalAccountsPersonalAccountTypeLabel.AutoTruncate = true;
			this.SelectPersonalAccountsPersonalAccountTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.SelectPersonalAccountsPersonalAccountTypeLabel.CheckBox = null;
			this.SelectPersonalAccountsPersonalAccountTypeLabel.FocusControl = null;
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Location = new System.Drawing.Point(667, 51);
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Name = "SelectPersonalAccountsPersonalAccountTypeLabel";
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Size = new System.Drawing.Size(31, 13);
			this.SelectPersonalAccountsPersonalAccountTypeLabel.TabIndex = 7;
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Tag = "6021";
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Text = "Type";
			this.SelectPersonalAccountsPersonalAccountTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.SelectPersonalAccountsPersonalAccountTypeLabel.Visible = false;
			// 
			// Label1
			// 
			this.Label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Label1.AutoTruncate = true;
			this.Label1.BackColor = System.Drawing.Color.Transparent;
			this.Label1.CheckBox = null;
			this.Label1.FocusControl = null;
			this.Label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Label1.Location = new System.Drawing.Point(358, 9);
			this.Label1.Margin = new System.Windows.Forms.Padding(0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(47, 13);
			this.Label1.TabIndex = 4;
			this.Label1.Tag = "6059";
			this.Label1.Text = "To Code";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ShortNameEdit
			// 
			this.ShortNameEdit.Location = new System.Drawing.Point(136, 33);
			this.ShortNameEdit.Name = "ShortNameEdit";
			this.ShortNameEdit.Required = false;
			this.ShortNameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ShortNameEdit.Size = new System.Drawing.Size(143, 21);
			this.ShortNameEdit.TabIndex = 2;
			// 
			// CodeToEdit
			// 
			this.CodeToEdit.Location = new System.Drawing.Point(415, 6);
			this.CodeToEdit.Name = "CodeToEdit";
			this.CodeToEdit.Required = false;
			this.CodeToEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CodeToEdit.Size = new System.Drawing.Size(235, 21);
			this.CodeToEdit.TabIndex = 1;
			// 
			// CodeFromEdit
			// 
			this.CodeFromEdit.Location = new System.Drawing.Point(136, 6);
			this.CodeFromEdit.Name = "CodeFromEdit";
			this.CodeFromEdit.Required = false;
			this.CodeFromEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CodeFromEdit.Size = new System.Drawing.Size(143, 21);
			this.CodeFromEdit.TabIndex = 0;
			// 
			// TypeComboBox
			// 
			this.TypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TypeComboBox.Delimiter = '|';
			this.TypeComboBox.DropDownColumns = 1;
			this.TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeComboBox.ItemHeight = 13;
			this.TypeComboBox.ItemIndex = -1;
			this.TypeComboBox.LicenseCode = null;
			this.TypeComboBox.Location = new System.Drawing.Point(670, 67);
			this.TypeComboBox.Name = "TypeComboBox";
			this.TypeComboBox.OldIndex = 0;
			this.TypeComboBox.Required = false;
			this.TypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TypeComboBox.Size = new System.Drawing.Size(62, 21);
			this.TypeComboBox.TabIndex = 4;
			this.TypeComboBox.Visible = false;
			this.TypeComboBox.VItems = null;
			// 
			// AnalysisCodesTntTabSheet
			// 
			this.tTntActionList2.SetAction(this.AnalysisCodesTntTabSheet, null);
			this.tTntActionList3.SetAction(this.AnalysisCodesTntTabSheet, null);
			this.ActionList1.SetAction(this.AnalysisCodesTntTabSheet, null);
			this.tTntActionList1.SetAction(this.AnalysisCodesTntTabSheet, null);
			this.AnalysisCodesTntTabSheet.BackColor = System.Drawing.SystemColors.Control;
			this.AnalysisCodesTntTabSheet.Controls.Add(this.AnalysisFilterPanel1);
			this.AnalysisCodesTntTabSheet.Controls.Add(this.EnableAnalysecodeLabel);
			this.AnalysisCodesTntTabSheet.Controls.Add(this.EnableAnalysecodesCheckBox);
			this.AnalysisCodesTntTabSheet.ImageIndex = 13;
			this.AnalysisCodesTntTabSheet.Location = new System.Drawing.Point(4, 23);
			this.AnalysisCodesTntTabSheet.Name = "AnalysisCodesTntTabSheet";
			this.AnalysisCodesTntTabSheet.Size = new System.Drawing.Size(735, 101);
			this.AnalysisCodesTntTabSheet.TabIndex = 2;
			this.AnalysisCodesTntTabSheet.Text = "Analysis Codes";
			// 
			// AnalysisFilterPanel1
			// 
			this.AnalysisFilterPanel1.Controls.Add(this.ActionList1);
			this.AnalysisFilterPanel1.Controls.Add(this.tTntActionList1);
			this.AnalysisFilterPanel1.Controls.Add(this.tTntActionList2);
			this.AnalysisFilterPanel1.Controls.Add(this.tTntActionList3);
			this.AnalysisFilterPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AnalysisFilterPanel1.Location = new System.Drawing.Point(24, 8);
			this.AnalysisFilterPanel1.Name = "AnalysisFilterPanel1";
			this.AnalysisFilterPanel1.Size = new System.Drawing.Size(391, 86);
			this.AnalysisFilterPanel1.TabIndex = 0;
			// 
			// ActionList1
			// 
			this.ActionList1.ActionImages = null;
			this.ActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(120, 48);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
			this.ActionList1.Visible = false;
			// 
			// Panel2
			// 
			this.tTntActionList3.SetAction(this.Panel2, null);
			this.ActionList1.SetAction(this.Panel2, null);
			this.tTntActionList1.SetAction(this.Panel2, null);
			this.tTntActionList2.SetAction(this.Panel2, null);
			this.Panel2.Caption = null;
			this.Panel2.Controls.Add(this.tvLabel1);
			this.Panel2.Controls.Add(this.CountNumberField);
			this.Panel2.Controls.Add(this.Translator);
			this.Panel2.Controls.Add(this.button2);
			this.Panel2.Controls.Add(this.Panel3);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Panel2.Location = new System.Drawing.Point(0, 445);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(1005, 37);
			this.Panel2.TabIndex = 2;
			this.Panel2.Text = null;
			// 
			// tvLabel1
			// 
			this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tvLabel1.AutoTruncate = true;
			this.tvLabel1.BackColor = System.Drawing.Color.Transparent;
			this.tvLabel1.CheckBox = null;
			this.tvLabel1.FocusControl = null;
			this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tvLabel1.Location = new System.Drawing.Point(301, 9);
			this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
			this.tvLabel1.Name = "tvLabel1";
			this.tvLabel1.Size = new System.Drawing.Size(105, 13);
			this.tvLabel1.TabIndex = 6;
			this.tvLabel1.Text = "Anzahl Kostenträger";
			this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CountNumberField
			// 
			this.CountNumberField.DecimalPlaces = 0;
			this.CountNumberField.EmptyValueAllowed = false;
			this.CountNumberField.IntegerOnly = false;
			this.CountNumberField.Location = new System.Drawing.Point(419, 6);
			this.CountNumberField.MinDigits = 0;
			this.CountNumberField.Name = "CountNumberField";
			this.CountNumberField.PositiveValuesOnly = true;
			this.CountNumberField.ReadOnly = true;
			this.CountNumberField.Required = false;
			this.CountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CountNumberField.ShowThousandSeparator = true;
			this.CountNumberField.ShowZero = false;
			this.CountNumberField.Size = new System.Drawing.Size(150, 21);
			this.CountNumberField.TabIndex = 5;
			// 
			// Translator
			// 
			this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
			this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Translator.DifferentParent = null;
			this.Translator.Location = new System.Drawing.Point(12, 20);
			this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
			this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
			this.Translator.Module = "TinyCUDlg";
			this.Translator.Name = "Translator";
			this.Translator.ParentControl = this;
			this.Translator.Size = new System.Drawing.Size(26, 26);
			this.Translator.TabIndex = 4;
			// 
			// button2
			// 
			this.tTntActionList2.SetAction(this.button2, null);
			this.ActionList1.SetAction(this.button2, null);
			this.tTntActionList1.SetAction(this.button2, null);
			this.tTntActionList3.SetAction(this.button2, null);
			this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button2.Location = new System.Drawing.Point(3, 6);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(126, 25);
			this.button2.TabIndex = 1;
			this.button2.Tag = "4160";
			this.button2.Text = "<-- Hierarchy Dialog";
			this.button2.Visible = false;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// Panel3
			// 
			this.tTntActionList3.SetAction(this.Panel3, null);
			this.ActionList1.SetAction(this.Panel3, null);
			this.tTntActionList1.SetAction(this.Panel3, null);
			this.tTntActionList2.SetAction(this.Panel3, null);
			this.Panel3.Caption = null;
			this.Panel3.Controls.Add(this.OkButton);
			this.Panel3.Controls.Add(this.Cancel_Button);
			this.Panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.Panel3.Location = new System.Drawing.Point(838, 0);
			this.Panel3.Name = "Panel3";
			this.Panel3.ShouldTranslate = true;
			this.Panel3.Size = new System.Drawing.Size(167, 37);
			this.Panel3.TabIndex = 0;
			this.Panel3.Text = null;
			// 
			// OkButton
			// 
			this.tTntActionList2.SetAction(this.OkButton, null);
			this.ActionList1.SetAction(this.OkButton, null);
			this.tTntActionList1.SetAction(this.OkButton, null);
			this.tTntActionList3.SetAction(this.OkButton, null);
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(0, 6);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 25);
			this.OkButton.TabIndex = 0;
			this.OkButton.Tag = "4160";
			this.OkButton.Text = "OK";
			// 
			// Cancel_Button
			// 
			this.tTntActionList2.SetAction(this.Cancel_Button, null);
			this.ActionList1.SetAction(this.Cancel_Button, null);
			this.tTntActionList1.SetAction(this.Cancel_Button, null);
			this.tTntActionList3.SetAction(this.Cancel_Button, null);
			this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_Button.Location = new System.Drawing.Point(81, 6);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new System.Drawing.Size(75, 25);
			this.Cancel_Button.TabIndex = 1;
			this.Cancel_Button.Tag = "4162";
			this.Cancel_Button.Text = "Cancel";
			this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
			// 
			// tTntActionList1
			// 
			this.tTntActionList1.ActionImages = null;
			this.tTntActionList1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tTntActionList1.BackgroundImage")));
			this.tTntActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.tTntActionList1.Location = new System.Drawing.Point(120, 48);
			this.tTntActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.tTntActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.tTntActionList1.Name = "tTntActionList1";
			this.tTntActionList1.Size = new System.Drawing.Size(26, 26);
			this.tTntActionList1.TabIndex = 2;
			this.tTntActionList1.Visible = false;
			// 
			// tTntActionList2
			// 
			this.tTntActionList2.ActionImages = null;
			this.tTntActionList2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tTntActionList2.BackgroundImage")));
			this.tTntActionList2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.tTntActionList2.Location = new System.Drawing.Point(120, 48);
			this.tTntActionList2.MaximumSize = new System.Drawing.Size(26, 26);
			this.tTntActionList2.MinimumSize = new System.Drawing.Size(26, 26);
			this.tTntActionList2.Name = "tTntActionList2";
			this.tTntActionList2.Size = new System.Drawing.Size(26, 26);
			this.tTntActionList2.TabIndex = 2;
			this.tTntActionList2.Visible = false;
			// 
			// tTntActionList3
			// 
			this.tTntActionList3.ActionImages = null;
			this.tTntActionList3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tTntActionList3.BackgroundImage")));
			this.tTntActionList3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.tTntActionList3.Location = new System.Drawing.Point(120, 48);
			this.tTntActionList3.MaximumSize = new System.Drawing.Size(26, 26);
			this.tTntActionList3.MinimumSize = new System.Drawing.Size(26, 26);
			this.tTntActionList3.Name = "tTntActionList3";
			this.tTntActionList3.Size = new System.Drawing.Size(26, 26);
			this.tTntActionList3.TabIndex = 2;
			this.tTntActionList3.Visible = false;
			// 
			// EnableAnalysecodeLabel
			// 
			this.EnableAnalysecodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.EnableAnalysecodeLabel.AutoTruncate = true;
			this.EnableAnalysecodeLabel.BackColor = System.Drawing.Color.Transparent;
			this.EnableAnalysecodeLabel.CheckBox = this.EnableAnalysecodesCheckBox;
			this.EnableAnalysecodeLabel.FocusControl = null;
			this.EnableAnalysecodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.EnableAnalysecodeLabel.Location = new System.Drawing.Point(430, 9);
			this.EnableAnalysecodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.EnableAnalysecodeLabel.Name = "EnableAnalysecodeLabel";
			this.EnableAnalysecodeLabel.Size = new System.Drawing.Size(108, 13);
			this.EnableAnalysecodeLabel.TabIndex = 13;
			this.EnableAnalysecodeLabel.Tag = "6059";
			this.EnableAnalysecodeLabel.Text = "Enable Analysecodes";
			this.EnableAnalysecodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// EnableAnalysecodesCheckBox
			// 
			this.tTntActionList3.SetAction(this.EnableAnalysecodesCheckBox, null);
			this.tTntActionList1.SetAction(this.EnableAnalysecodesCheckBox, null);
			this.tTntActionList2.SetAction(this.EnableAnalysecodesCheckBox, null);
			this.ActionList1.SetAction(this.EnableAnalysecodesCheckBox, null);
			this.EnableAnalysecodesCheckBox.AutoSize = true;
			this.EnableAnalysecodesCheckBox.Checked = true;
			this.EnableAnalysecodesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.EnableAnalysecodesCheckBox.Location = new System.Drawing.Point(550, 9);
			this.EnableAnalysecodesCheckBox.Name = "EnableAnalysecodesCheckBox";
			this.EnableAnalysecodesCheckBox.Size = new System.Drawing.Size(15, 14);
			this.EnableAnalysecodesCheckBox.TabIndex = 4;
			this.EnableAnalysecodesCheckBox.UseVisualStyleBackColor = true;
			this.EnableAnalysecodesCheckBox.VLabel = this.EnableAnalysecodeLabel;
			this.EnableAnalysecodesCheckBox.Click += new System.EventHandler(this.EnableAnalysecodesCheckBox_Click);
			// 
			// TVTinyCUForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.Cancel_Button;
			this.ClientSize = new System.Drawing.Size(1005, 482);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.Panel2);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ID = "TVTinyCUForm";
			this.Location = new System.Drawing.Point(287, 290);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(575, 399);
			this.Name = "TVTinyCUForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "4150";
			this.Text = "Kostenträger auswählen";
			this.Load += new System.EventHandler(this.TVTinyCUForm_Load);
			this.Shown += new System.EventHandler(this.FormShow);
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.PanelSearch.ResumeLayout(false);
			this.tvPanel1.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.DetailsTntTabSheet.ResumeLayout(false);
			this.DetailsTntTabSheet.PerformLayout();
			this.TabSheet1.ResumeLayout(false);
			this.TabSheet1.PerformLayout();
			this.AnalysisCodesTntTabSheet.ResumeLayout(false);
			this.AnalysisCodesTntTabSheet.PerformLayout();
			this.AnalysisFilterPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.Panel2.ResumeLayout(false);
			this.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
			this.Panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tTntActionList1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tTntActionList2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tTntActionList3)).EndInit();
			this.ResumeLayout(false);
        }
        #endregion // Designer generated code

        #region Events
        private void FormShow(object sender, System.EventArgs e)
        {
            ItemsGrid.Focus();
        }

        private void ItemsGridKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && mBos.Count > 0)
            {
                e.Handled = true;
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void ItemsGridDblClick(object sender, System.EventArgs e)
        {
            if (mBos.Count > 0)
            {
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void ItemsGridCanEditCell(object sender, int ACol, int ARow, ref bool CanEdit)
        {
            CanEdit = false;
        }
        #endregion // Events

        #region Overrides
        private void TVTinyCUForm_Load(object sender, System.EventArgs e)
        {
            this.Icon = Application.OpenForms[0].Icon;
        }
        private void Button1_Click(object sender, System.EventArgs e)
        {
            Search();
        }

        private void FillData()
        {
            ItemsGrid.SetDataSource(ref mBos,
                nameof(TinyCostUnit.Code),
                nameof(TinyCostUnit.ShortName),
                nameof(TinyCostUnit.Description),
                nameof(TinyCostUnit.OrderNumber),
                nameof(TinyCostUnit.CodeDebitor),
                nameof(TinyCostUnit.DBValidDates));
        }
        #endregion // Overrides

        #region Methods
        private void Search()
        {
            var waitCursor = new VWaitCursor();
            try
            {
                CostUnitFilter cuFilter = new CostUnitFilter();
                cuFilter.OidFirma = CompanyOid;
                cuFilter.FromCode = CodeFrom;
                cuFilter.UntilCode = CodeTo;
                cuFilter.ExtOrder = OrderNumber;
                cuFilter.ShortName = ShortName;
                cuFilter.State = State;
                cuFilter.Type = CUType;
                var _ValidFrom = ValidFrom;
                cuFilter.ValidPeriod.ValidFrom = _ValidFrom;
                var _ValidTo = ValidTo;
                cuFilter.ValidPeriod.ValidUntil = _ValidTo;
                if (EnableAnalysecodesCheckBox.Checked)
                    cuFilter.AnalysisCodes = new List<string>(AnalysisFilterPanel1.GetAnalysisCodesStringList());

                cuFilter.OptionalCostUnitCarryoverFilter = OptionalCostUnitCarryOverFilterEnum.OCUCOF_NONE;

                LocalizedString locStr = new LocalizedString();
                locStr.SetString(Description);
                cuFilter.Description = new LocalizedString(locStr);

                KoreCustomerShort selectedCustomer = mSelectCustomer.GetSelectedCustomer();
                if (selectedCustomer != null && !string.IsNullOrEmpty(CustomerEditPanel.Text))
                    cuFilter.OidCustomer = selectedCustomer.ObjectID;
                else
                    cuFilter.OidCustomer = "";

                cuFilter.IsWithDebitor = WithDebitor;
                cuFilter.IsWithDescription = WithDescriptionCheckBox.Checked;
                cuFilter.IsOnlyValid = WithValid;
                cuFilter.IsOnlyWithValues = WithValues;
                cuFilter.IsOnlyOpenCostUnits = OnlyOpen;
                var _ClosingDate = ClosingDate;
                cuFilter.EndDate = _ClosingDate;
                mBos.Clear();
                CountNumberField.SetInt(mBos.Count);
                if (string.IsNullOrEmpty(mOidHierarchy))
                {
                    try
                    {
                        SetBos(TinyCostUnit.GetTinyCostUnitsWithFilter(cuFilter));
                    }
                    catch (VException e)
                    {
                        TVMessageForm.ShowException(e);
                    }
                }
                else
                {
                    try
                    {
                        SetBos(TinyCostUnit.GetTinyCostUnitsWithoutGroups(cuFilter, mOidHierarchy));
                    }
                    catch (VException e)
                    {
                        TVMessageForm.ShowException(e);
                    }
                }
                UpdateButtons();
            }
            finally
            {
                waitCursor.Dispose();
            }
        }

        private void UpdateButtons()
        {
            if (mBos != null && mBos.Count > 0 && this.Visible)
            {
                ItemsGrid.Focus();
            }
            OkButton.Enabled = (!mCanStop && mBos != null && mBos.Count > 0);
            Cancel_Button.Enabled = !mCanStop;
        }

        private CostUnitShort GetCUPos(int pos)
        {
            try
            {
                return new CostUnitShort(CostUnitShort.GetCostUnitShort(mBos[pos].OidCostUnit));
            }
            catch (VException e)
            {
                TVMessageForm.ShowException(e);
                return new CostUnitShort();
            }
        }

        private void SetBos(List<TinyCostUnit> tinys)
        {
            foreach (TinyCostUnit tiny in tinys)
            {
                if (this.AlreadySelectedItems != null)
                {
                    if (mAlreadySelectedItems.IndexOf(tiny.OidCostUnit) == -1)
                        mBos.Add(tiny);
                }
                else
                    mBos.Add(tiny);
            }
            FillData();
            CountNumberField.SetInt(mBos.Count);
        }

        public DialogResult ShowForm(bool mustShow)
        {
            mMustShow = mustShow;
            CustomerEditPanel.Text = "";
            CustomerVEdit.Text = "";
            bool checkBoxVal = !mUserSettings.GetSettingForUserAsBool("Init", "DisableAnalysecodes");
            EnableAnalysecodesCheckBox.Checked = checkBoxVal;
            EnableAnalysecodesCheckBox_Click(null, null);
            CustomerEditPanel.Enabled = WithDebitorCheckBox.Checked;
            CustomerVEdit.Enabled = WithDebitorCheckBox.Checked;
            DescriptionEdit.Enabled = WithDescriptionCheckBox.Checked;
            ValidFromDateField.Enabled = WithValidCheckBox.Checked;
            if (!mMustShow && !string.IsNullOrEmpty(CodeFrom))
            {
                Search();
                if (mBos.Count == 1)
                {
                    ItemsGrid.Rows[0].Selected = true;
                    return DialogResult.OK;
                }
                else
                {
                    return ShowDialog();
                }
            }
            else
            {
                mBos.Clear();
                CountNumberField.SetInt(mBos.Count);
                return ShowDialog();
            }
        }

        public void DefaultParameter(string code, string oidCompany) // KTR etc.
        {
            this.HierarchyOid = "";
            this.IsCallHierarchyDialog = false;
            this.CodeFrom = code;
            this.CodeTo = "";
            this.CompanyOid = oidCompany;
            this.WithDebitor = true;
            this.WithValid = false;
            this.WithValues = false;
            this.MultiSelect = false;
            this.OnlyOpen = false;
            this.AlreadySelectedItems = null;
            this.ClosingDate = Defines.EMPTYDATE;
        }

        public TinyCostUnit ConvertToTiny(CostUnitShort c)
        {
            TinyCostUnit tiny = new TinyCostUnit();
            tiny.OidCostUnit = c.ObjectID;
            tiny.Code = c.Code;
            tiny.ShortName = c.ShortName;
            tiny.Description = c.Description.GetString();
            tiny.State = c.State;
            tiny.Type = c.Type;
            tiny.OrderNumber = c.Order;
            tiny.CodeDebitor = c.Customer.Code;
            var dt = c.ValidPeriod.ValidFrom;
            tiny.ValidFrom = dt;
            dt = c.ValidPeriod.ValidUntil;
            tiny.ValidTo = dt;
            return tiny;
        }

        public CostUnitShort GetSelectedCU()
        {
            if (mBos.Count == 1 ||
                 (ItemsGrid.SelectedRows.Count == 0 &&
                 mBos.Count > 0))
            {
                return GetCUPos(0);
            }
            else if (ItemsGrid.SelectedRows.Count > 0)
            {
                return GetCUPos(ItemsGrid.SelectedRows[0].Index);
            }
            else
            {
                return new CostUnitShort();
            }
        }

        public TinyCostUnit GetSelectedTiny()
        {
            if (mBos.Count == 1 ||
                 (ItemsGrid.SelectedRows.Count == 0 &&
                 mBos.Count > 0))
            {
                return mBos[0];
            }
            else if (ItemsGrid.SelectedRows.Count > 0)
            {
                return mBos[ItemsGrid.SelectedRows[0].Index];
            }
            else
            {
                return new TinyCostUnit();
            }
        }

        public List<TinyCostUnit> GetSelectedTinies()
        {
            List<TinyCostUnit> selectedItems = new List<TinyCostUnit>();

            if (mBos.Count == 0)
            {
                return selectedItems;
            }

            if (ItemsGrid.SelectedRows.Count == 0)
            {
                return selectedItems;
            }

            foreach (DataGridViewRow dbgRow in ItemsGrid.SelectedRows)
            {
                try
                {
                    selectedItems.Add(new TinyCostUnit(mBos[dbgRow.Index]));
                }
                catch (VException e)
                {
                    TVMessageForm.ShowException(e);
                }
            }
            return selectedItems;
        }

        public List<CostUnitShort> GetSelectedCUs()
        {
            List<CostUnitShort> selectedItems = new List<CostUnitShort>();

            if (mBos.Count == 0)
            {
                return selectedItems;
            }

            if (ItemsGrid.SelectedRows.Count == 0)
            {
                return selectedItems;
            }

            foreach (DataGridViewRow dbgRow in ItemsGrid.SelectedRows)
            {
                try
                {
                    selectedItems.Add(new CostUnitShort(CostUnitShort.GetCostUnitShort(mBos[dbgRow.Index].OidCostUnit)));
                }
                catch (VException e)
                {
                    TVMessageForm.ShowException(e);
                }
            }
            return selectedItems;
        }

        public void SaveUserSettings()
        {
            mUserSettings.ClearSettings();

            mUserSettings.AddSetting("Init", "ShowDescriptions", WithDescriptionCheckBox.Checked);
            bool settingVal = !EnableAnalysecodesCheckBox.Checked;
            mUserSettings.AddSetting("Init", "DisableAnalysecodes", settingVal);

            mUserSettings.SaveSettings("SelectCostUnit");
        }

        public void OnCustomerEditPanel(bool showForced)
        {
            if (!showForced && string.IsNullOrEmpty(CustomerEditPanel.Text))
            {
                CustomerVEdit.Text = "";
            }
            else
            {
                DialogResult DR = DialogResult.Cancel;
                KoreCustomerFilter filter = new KoreCustomerFilter();
                filter.OidFirma = this.CompanyOid;
                filter.FromCode = CustomerEditPanel.Text;
                var comp = CompanyShort.GetCompanyShort(this.CompanyOid);
                try
                {
                    DR = mSelectCustomer.ShowForm(filter, comp, showForced);
                }
                catch (VException e)
                {
                    TVMessageForm.ShowException(e);
                }
                if (DR == System.Windows.Forms.DialogResult.OK)
                {
                    KoreCustomerShort tempCustomer1 = mSelectCustomer.GetSelectedCustomer();
                    mSearchCustomer = tempCustomer1;
                    if ((mSearchCustomer != null) && !mSearchCustomer.IsNew())
                    {
                        CustomerEditPanel.Text = mSearchCustomer.Code;
                        CustomerVEdit.Text = mSearchCustomer.Description;
                    }
                }
                else if (!showForced)
                {
                    mSearchCustomer = null;
                    CustomerEditPanel.Text = "";
                    CustomerVEdit.Text = "";
                }
            }
        }
        #endregion // Methods

        private void Cancel_Button_Click(object sender, System.EventArgs e)
        {
            this.ItemsGrid.ClearSelection();
        }
        private void button2_Click(object sender, System.EventArgs e)
        {
            this.IsCallHierarchyDialog = true;
            base.DialogResult = DialogResult.Cancel;
        }

        #region Properties

        public string HierarchyOid
        {
            get { return this.mOidHierarchy; }
            set { this.mOidHierarchy = value; }
        }
        public List<CostUnitShort> AlreadySelectedCostUnitShorts
        {
            set
            {
                mAlreadySelectedItems = new List<string>();
                foreach (CostUnitShort c in value)
                {
                    mAlreadySelectedItems.Add(c.ObjectID);
                }
            }
        }

        public List<TinyCostUnit> AlreadySelectedTinies
        {
            set
            {
                mAlreadySelectedItems = new List<string>();
                foreach (TinyCostUnit t in value)
                {
                    mAlreadySelectedItems.Add(t.OidCostUnit);
                }
            }
        }
        public List<string> AlreadySelectedItems
        {
            get { return mAlreadySelectedItems; }
            set { mAlreadySelectedItems = value; }
        }
        public string CompanyOid
        {
            get { return mOidCompany; }
            set { mOidCompany = value; }
        }

        public bool IsCallHierarchyDialog
        {
            get { return mIsCallHierarchyDlg; }
            set { mIsCallHierarchyDlg = value; }
        }
        public DateTime ClosingDate
        {
            get { return ClosingDateField.GetDate(); }
            set { ClosingDateField.SetDate(value); }
        }
        public string Description
        {
            get { return DescriptionEdit.Text; }
            set { DescriptionEdit.Text = value; }
        }
        public string CodeFrom
        {
            get { return CodeFromEdit.Text; }
            set { CodeFromEdit.Text = value.Trim(); }
        }
        public string CodeTo
        {
            get { return CodeToEdit.Text; }
            set { CodeToEdit.Text = value.Trim(); }
        }
        public string ShortName
        {
            get { return ShortNameEdit.Text; }
            set { ShortNameEdit.Text = value; }
        }
        public string OrderNumber
        {
            get { return OrderNumberEdit.Text; }
            set { this.OrderNumberEdit.Text = value; }
        }
        public DateTime ValidFrom
        {
            get { return ValidFromDateField.GetDate(); }
            set { ValidFromDateField.SetDate(value); }
        }
        public DateTime ValidTo
        {
            get { return ValidToDateField.GetDate(); }
            set { ValidToDateField.SetDate(value); }
        }
        public KtrStateEnum State
        {
            // The combo lacks entry 4 of the state list (removed in the constructor), so later
            // entries sit one place earlier there.
            get { return mKtrStateStringList.GetEnum(StateComboBox.SelectedIndex >= 4 ? StateComboBox.SelectedIndex + 1 : StateComboBox.SelectedIndex); }
            set { int index = mKtrStateStringList.GetIndex(value); StateComboBox.SelectedIndex = index > 4 ? index - 1 : index; }
        }

        public KtrTypEnum CUType
        {
            get { return mKtrTypStringList.GetEnum(TypeComboBox.SelectedIndex); }
            set { TypeComboBox.SelectedIndex = mKtrTypStringList.GetIndex(value); }
        }
        public bool WithValid
        {
            get { return WithValidCheckBox.Checked; }
            set { WithValidCheckBox.Checked = value; }
        }
        public bool WithValues
        {
            get { return WithValuesCheckBox.Checked; }
            set { WithValuesCheckBox.Checked = value; }
        }
        public bool WithDebitor
        {
            get { return WithDebitorCheckBox.Checked; }
            set { WithDebitorCheckBox.Checked = value; }
        }
        public bool MultiSelect
        {
            get { return ItemsGrid.MultiSelect; }
            set { ItemsGrid.MultiSelect = value; }
        }
        public bool OnlyOpen
        {
            get { return OnlyOpenCheckBox.Checked; }
            set { OnlyOpenCheckBox.Checked = value; }
        }
        #endregion // Properties

        #region Eventhandling
        private void CustomerEditPanel_OnPanelExit(object param0)
        {
            OnCustomerEditPanel(false);
        }
        private void CustomerEditPanel_OnButtonClick(object param0)
        {
            OnCustomerEditPanel(true);
        }

        private void WithDebitorCheckBox_Click(object sender, System.EventArgs e)
        {
            CustomerEditPanel.Enabled = WithDebitorCheckBox.Checked;
            CustomerVEdit.Enabled = WithDebitorCheckBox.Checked;
        }

        private void WithDescriptionCheckBox_Click(object sender, System.EventArgs e)
        {
            DescriptionEdit.Enabled = WithDescriptionCheckBox.Checked;
            SaveUserSettings();
        }

        private void WithValidCheckBox_Click(object sender, System.EventArgs e)
        {
            ValidFromDateField.Enabled = WithValidCheckBox.Checked;
        }

        /// <summary>
        /// The analysis-code filter is used only while enabled; a click by the user (not the call
        /// from ShowForm) keeps the choice in the user settings.
        /// </summary>
        private void EnableAnalysecodesCheckBox_Click(object sender, System.EventArgs e)
        {
            AnalysisFilterPanel1.Enabled = EnableAnalysecodesCheckBox.Checked;
            if (sender != null)
                SaveUserSettings();
        }
        #endregion // Eventhandling
    }
}
