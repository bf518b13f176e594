/*
 * A modal dialog that searches costing groups by code, depth, description and hierarchy, lists the
 * matches in a read-only grid and hands the chosen row or rows back to the caller. The caller sets
 * CompanyOid, HierarchyType and optionally CodeFrom and the already-selected lists, then calls
 * ShowForm. Search builds a CostingGroupFilter from the edit fields, SetBos drops the
 * already-selected ids into mBos, FillData binds mBos to the grid and UpdateButtons enables OK.
 * After the dialog closes, the GetSelected methods map grid row indexes back into mBos and load
 * the full objects. The description checkbox is kept in user settings between instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;

using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VWE.Framework.Base.Data;

namespace CostingEditDialogs
{
	/// <summary>
	/// Summary description for SelectGroupForm.
	/// </summary>
	public partial class TVSelectGroupForm : VarCom10.TVForm
	{
		public VarCom10.TVPanel Panel1;
		public VarCom10.TVPanel Panel2;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Ids of groups to leave out of every search result, read by SetBos. Null means nothing is
		/// excluded.
		/// </summary>
		public System.Collections.Generic.List<string> AlreadySelectedItems
		{
			get { return mAlreadySelectedItems ; }
			set { mAlreadySelectedItems = value; }
		}

		public System.Collections.Generic.List<CostingGroup> AlreadySelectedCostingGroups
		{
			set
			{
				// This always replaces the previous list and stores only the ObjectIDs. A null
				// value throws in the foreach.
				mAlreadySelectedItems = new System.Collections.Generic.List<string>();
				foreach (CostingGroup CostGrp in value)
				{
					mAlreadySelectedItems.Add(CostGrp.ObjectID);
				}
			}
		}

		/// <summary>
		/// Holds the user settings store, which the constructor loads and SaveUserSettings
		/// rewrites, both under the key "SelectCostingGroup".
		/// </summary>
		private readonly MAComponents.MATVFormHelper mFormHelper;
		/// <summary>
		/// Rows of the current search, and the grid's data source. Every selection getter indexes
		/// this list with a grid row index, so the list and the grid rows must stay in the same
		/// order. It is created even in design mode.
		/// </summary>
		private VWE.Framework.Base.Data.SortableBindingList<TinyCostingGroup> mBos;

		public VWE.Framework.Base.Controls.DBGrid ItemsGrid;
		/// <summary>
		/// Only the constructor sets this, to false. When true, UpdateButtons would disable both OK
		/// and Cancel.
		/// </summary>
		private bool mCanStop;
		/// <summary>
		/// Set by ShowForm. When true, the dialog opens even if a code is already filled in.
		/// </summary>
		private bool mMustShow;
		private System.Collections.Generic.List<TinyCostingGroup> SelectedItems = null ;
		/// <summary>
		/// Holds three titles, filled in the constructor and registered with the translator under
		/// "Titles". It stays null in design mode.
		/// </summary>
		public VarCom10.TTntStringList mTitle = null;
		private System.Collections.Generic.List<string> mAlreadySelectedItems = null ;

		/// <summary>
		/// Rebuilt by every ShowForm from the company and type. Before the first ShowForm it is
		/// null, so HierarchyOid returns "".
		/// </summary>
		public CostingStringLists.HierarchyStringList mHierarchyStringList = null ;
		private string mOidCompany = null ;

		/// <summary>
		/// Passed both to the hierarchy list and to the search filter. It starts as NotDefined
		/// until a caller sets it.
		/// </summary>
		private HierarchyTypeEnum mHierarchyType = HierarchyTypeEnum.NotDefined ;
		/// <summary>
		/// Only button2 sets this to true. The constructor resets it to false, so each new dialog
		/// starts without a hand-over.
		/// </summary>
		private bool mIsCallHierarchyDlg = false;

		/// <summary>
		/// Must be set before ShowForm, which builds the hierarchy list from it. Search also copies
		/// it into the filter.
		/// </summary>
		public string CompanyOid {
			get {
				return mOidCompany ;
			}
			set {
				mOidCompany = value ;
			}
		}

		/// <summary>
		/// The hierarchy chosen in the hierarchy combo, "" for all hierarchies.
		/// </summary>
		public string HierarchyOid {
			get {
				int index = HierarchyComboBox.SelectedIndex;
				// The combo index is passed by ref to GetObject. A null result, as for the leading
				// empty entry, turns into "", and Search then leaves the hierarchy open.
				CostingHierarchy hierarchy = mHierarchyStringList == null ? null : mHierarchyStringList.GetObject(ref index);
				return hierarchy == null ? "" : hierarchy.ObjectID;
			}
		}

		public HierarchyTypeEnum HierarchyType {
			get {
				return mHierarchyType ;
			}
			set {
				mHierarchyType = value ;
			}
		}

		public bool IsCallHierarchyDialog {
			get {
				return mIsCallHierarchyDlg ;
			}
			set {
				mIsCallHierarchyDlg = value ;
			}
		}

		public TVSelectGroupForm()
		{
			mFormHelper = new MAComponents.MATVFormHelper();
			bool success = false;
			try
			{
				InitializeComponent();

				// einige Spezial Properties
				mBos = new SortableBindingList<TinyCostingGroup>() ;
				IsCallHierarchyDialog = false ;

                // In the designer the constructor stops here, so mTitle stays null, the settings
                // are not loaded and MultiSelect keeps its designer value.
                if (DesignMode)
                {
                    success = true;
                    return;
                }

                if (VarCom10.NetHelpers.Designing())
                {
                    success = true;
                    return;
                }

                mCanStop = false;
                mMustShow = true;
				// Forwards to the grid. A caller that wants several rows back from
				// GetSelectedHierarchies or GetSelectedCostingGroups sets MultiSelect after
				// construction and before ShowForm.
				MultiSelect = false;
				mTitle = new VarCom10.TTntStringList();

				mTitle.Add("Auswahl Kostenartenbreiche");
				mTitle.Add("Auswahl Kostenstellenbereiche");
				mTitle.Add("Auswahl Kostenträgergruppen");
				Translator.Register(mTitle, "Titles");

				Priravio.Instance().IsWritingTranslation();
				VarCom10.GuiHelper.TranslateComponent( this );

				// Restores the checkbox from "ShowDescriptions". DescriptionEdit.Enabled is
				// brought in line with it only later, in ShowForm and in the click handler.
				mFormHelper.UserSettings.LoadSettings("SelectCostingGroup");
				WithDescription = mFormHelper.UserSettings.GetSettingForUserAsBool("Init", "ShowDescriptions");

				success = true;
			}
			finally
			{
				// If anything in the constructor throws, the base form is disposed before the
				// exception leaves, so a half-built dialog does not hold its components.
				if (!success) base.Dispose(true);
			}

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			// Releases the designer container. Dispose calls this before the base form is
			// disposed.
			if (components != null)
			{
				components.Dispose();
			}
		}

        /// <summary>
        /// Runs on Shown. Moving focus into the grid lets Enter and double-click choose a row at
        /// once.
        /// </summary>
        private void FormShow(object sender, EventArgs e)
        {
            ItemsGrid.Focus();
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVSelectGroupForm));
            this.Panel1 = new VarCom10.TVPanel();
            this.ItemsGrid = new VWE.Framework.Base.Controls.DBGrid();
            this.column_0 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_1 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_2 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_3 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_4 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_5 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.column_6 = new VWE.Framework.Base.Controls.DBGridViewTextBoxColumn();
            this.contextMenuStrip1 = new VWE.Framework.Base.Controls.DBGridDefaultMenuStrip(this.components);
            this.toolStripMenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.Panel2 = new VarCom10.TVPanel();
            this.tvLabel5 = new VarCom10.TVLabel();
            this.CountNumberField = new VarCom10.TVNumberField();
            this.button2 = new System.Windows.Forms.Button();
            this.Panel3 = new VarCom10.TVPanel();
            this.OkButton = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.Panel4 = new VarCom10.TVPanel();
            this.Panel5 = new VarCom10.TVPanel();
            this.Button1 = new System.Windows.Forms.Button();
            this.Panel6 = new VarCom10.TVPanel();
            this.tvLabel4 = new VarCom10.TVLabel();
            this.HierarchyComboBox = new VarCom10.TVComboBox();
            this.tvLabel3 = new VarCom10.TVLabel();
            this.LeaderEdit = new VarCom10.TVEdit();
            this.DescriptionEdit = new VarCom10.TVEdit();
            this.tvLabel2 = new VarCom10.TVLabel();
            this.NoteEdit = new VarCom10.TVEdit();
            this.tvLabel1 = new VarCom10.TVLabel();
            this.DepthEdit = new VarCom10.TVEdit();
            this.Translator = new VarCom10.TVTranslator();
            this.RoundLabel = new VarCom10.TVLabel();
            this.IsLongDescriptionCheckBox = new VarCom10.TVCheckBox();
            this.SelectCodeLabel = new VarCom10.TVLabel();
            this.CodeFromEdit = new VarCom10.TVEdit();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, ((VarCom10.SharedImageList1)(this.sharedImageList11.GetSharedImageLists())).BaseImageListSmall);
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.Panel4.SuspendLayout();
            this.Panel5.SuspendLayout();
            this.Panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Caption = null;
            this.Panel1.Controls.Add(this.ItemsGrid);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 91);
            this.Panel1.Name = "Panel1";
            this.Panel1.ShouldTranslate = true;
            this.Panel1.Size = new System.Drawing.Size(933, 359);
            this.Panel1.TabIndex = 1;
            this.Panel1.Text = null;
            // 
            // ItemsGrid
            // 
            this.ItemsGrid.AdditionalExcelInfo = null;
            this.ItemsGrid.AllowUserToAddRows = false;
            this.ItemsGrid.AllowUserToDeleteRows = false;
            this.ItemsGrid.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.ItemsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ItemsGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.ItemsGrid.CanSaveSettings = false;
            this.ItemsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.column_0,
            this.column_1,
            this.column_2,
            this.column_3,
            this.column_4,
            this.column_5,
            this.column_6});
            this.ItemsGrid.ContextMenuStrip = this.contextMenuStrip1;
            this.ItemsGrid.DetailHandled = false;
            this.ItemsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.ItemsGrid.EnterPressed = false;
            this.ItemsGrid.IsUsedByMA = false;
            this.ItemsGrid.Location = new System.Drawing.Point(0, 0);
            this.ItemsGrid.Name = "ItemsGrid";
            this.ItemsGrid.ReadOnly = true;
            this.ItemsGrid.RowTemplate.Height = 21;
            this.ItemsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ItemsGrid.Size = new System.Drawing.Size(933, 359);
            this.ItemsGrid.TabIndex = 0;
            this.ItemsGrid.DoubleClick += new System.EventHandler(this.ItemsGridDblClick);
            this.ItemsGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ItemsGridKeyPress);
            // 
            // column_0
            // 
            this.column_0.HeaderText = "Hierarchie";
            this.column_0.MinimumWidth = 50;
            this.column_0.Name = "column_0";
            this.column_0.ReadOnly = true;
            // 
            // column_1
            // 
            this.column_1.HeaderText = "Code";
            this.column_1.MinimumWidth = 50;
            this.column_1.Name = "column_1";
            this.column_1.ReadOnly = true;
            this.column_1.Width = 150;
            // 
            // column_2
            // 
            this.column_2.HeaderText = "Description";
            this.column_2.MinimumWidth = 50;
            this.column_2.Name = "column_2";
            this.column_2.ReadOnly = true;
            this.column_2.Width = 200;
            // 
            // column_3
            // 
            this.column_3.HeaderText = "Ebene";
            this.column_3.MinimumWidth = 50;
            this.column_3.Name = "column_3";
            this.column_3.ReadOnly = true;
            // 
            // column_4
            // 
            this.column_4.HeaderText = "Notiz";
            this.column_4.MinimumWidth = 200;
            this.column_4.Name = "column_4";
            this.column_4.ReadOnly = true;
            this.column_4.Width = 200;
            // 
            // column_5
            // 
            this.column_5.HeaderText = "Leiter";
            this.column_5.MinimumWidth = 150;
            this.column_5.Name = "column_5";
            this.column_5.ReadOnly = true;
            this.column_5.Width = 150;
            // 
            // column_6
            // 
            this.column_6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.column_6.HeaderText = "überg. Grp";
            this.column_6.MinimumWidth = 50;
            this.column_6.Name = "column_6";
            this.column_6.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.EnableSaveSettings = false;
            this.contextMenuStrip1.EnableShowHideColumns = false;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSearch});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(245, 186);
            // 
            // toolStripMenuItemSearch
            // 
            this.toolStripMenuItemSearch.Name = "toolStripMenuItemSearch";
            this.toolStripMenuItemSearch.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.toolStripMenuItemSearch.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItemSearch.Text = "suchen";
            this.toolStripMenuItemSearch.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Panel2
            // 
            this.Panel2.Caption = null;
            this.Panel2.Controls.Add(this.tvLabel5);
            this.Panel2.Controls.Add(this.CountNumberField);
            this.Panel2.Controls.Add(this.button2);
            this.Panel2.Controls.Add(this.Panel3);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 450);
            this.Panel2.Name = "Panel2";
            this.Panel2.ShouldTranslate = true;
            this.Panel2.Size = new System.Drawing.Size(933, 31);
            this.Panel2.TabIndex = 2;
            this.Panel2.Text = null;
            // 
            // tvLabel5
            // 
            this.tvLabel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel5.AutoTruncate = true;
            this.tvLabel5.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel5.CheckBox = null;
            this.tvLabel5.FocusControl = null;
            this.tvLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel5.Location = new System.Drawing.Point(332, 8);
            this.tvLabel5.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel5.Name = "tvLabel5";
            this.tvLabel5.Size = new System.Drawing.Size(82, 13);
            this.tvLabel5.TabIndex = 10;
            this.tvLabel5.Text = "Anzahl Einträge";
            this.tvLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CountNumberField
            // 
            this.CountNumberField.DecimalPlaces = 0;
            this.CountNumberField.EmptyValueAllowed = false;
            this.CountNumberField.IntegerOnly = false;
            this.CountNumberField.Location = new System.Drawing.Point(417, 5);
            this.CountNumberField.MinDigits = 0;
            this.CountNumberField.Name = "CountNumberField";
            this.CountNumberField.PositiveValuesOnly = true;
            this.CountNumberField.ReadOnly = true;
            this.CountNumberField.Required = false;
            this.CountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CountNumberField.ShowThousandSeparator = true;
            this.CountNumberField.ShowZero = false;
            this.CountNumberField.Size = new System.Drawing.Size(150, 21);
            this.CountNumberField.TabIndex = 9;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(3, 2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(126, 25);
            this.button2.TabIndex = 1;
            this.button2.Tag = "4160";
            this.button2.Text = "<-- Hierarchy Dialog";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Panel3
            // 
            this.Panel3.Caption = null;
            this.Panel3.Controls.Add(this.OkButton);
            this.Panel3.Controls.Add(this.Cancel_Button);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel3.Location = new System.Drawing.Point(766, 0);
            this.Panel3.Name = "Panel3";
            this.Panel3.ShouldTranslate = true;
            this.Panel3.Size = new System.Drawing.Size(167, 31);
            this.Panel3.TabIndex = 0;
            this.Panel3.Text = null;
            // 
            // OkButton
            // 
            this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(0, 2);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(75, 25);
            this.OkButton.TabIndex = 0;
            this.OkButton.Tag = "4160";
            this.OkButton.Text = "OK";
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(85, 2);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 25);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.Tag = "4162";
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            // 
            // Panel4
            // 
            this.Panel4.Caption = null;
            this.Panel4.Controls.Add(this.Panel5);
            this.Panel4.Controls.Add(this.Panel6);
            this.Panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel4.Location = new System.Drawing.Point(0, 0);
            this.Panel4.Name = "Panel4";
            this.Panel4.ShouldTranslate = true;
            this.Panel4.Size = new System.Drawing.Size(933, 91);
            this.Panel4.TabIndex = 0;
            this.Panel4.Text = null;
            // 
            // Panel5
            // 
            this.Panel5.Caption = null;
            this.Panel5.Controls.Add(this.Button1);
            this.Panel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.Panel5.Location = new System.Drawing.Point(839, 0);
            this.Panel5.Name = "Panel5";
            this.Panel5.ShouldTranslate = true;
            this.Panel5.Size = new System.Drawing.Size(94, 91);
            this.Panel5.TabIndex = 1;
            this.Panel5.Text = null;
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(13, 12);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(75, 25);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "Search";
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Panel6
            // 
            this.Panel6.Caption = null;
            this.Panel6.Controls.Add(this.tvLabel4);
            this.Panel6.Controls.Add(this.HierarchyComboBox);
            this.Panel6.Controls.Add(this.tvLabel3);
            this.Panel6.Controls.Add(this.LeaderEdit);
            this.Panel6.Controls.Add(this.DescriptionEdit);
            this.Panel6.Controls.Add(this.tvLabel2);
            this.Panel6.Controls.Add(this.NoteEdit);
            this.Panel6.Controls.Add(this.tvLabel1);
            this.Panel6.Controls.Add(this.DepthEdit);
            this.Panel6.Controls.Add(this.Translator);
            this.Panel6.Controls.Add(this.RoundLabel);
            this.Panel6.Controls.Add(this.IsLongDescriptionCheckBox);
            this.Panel6.Controls.Add(this.SelectCodeLabel);
            this.Panel6.Controls.Add(this.CodeFromEdit);
            this.Panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel6.Location = new System.Drawing.Point(0, 0);
            this.Panel6.Name = "Panel6";
            this.Panel6.ShouldTranslate = true;
            this.Panel6.Size = new System.Drawing.Size(933, 91);
            this.Panel6.TabIndex = 0;
            this.Panel6.Text = null;
            // 
            // tvLabel4
            // 
            this.tvLabel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel4.AutoTruncate = true;
            this.tvLabel4.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel4.CheckBox = null;
            this.tvLabel4.FocusControl = null;
            this.tvLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel4.Location = new System.Drawing.Point(52, 67);
            this.tvLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel4.Name = "tvLabel4";
            this.tvLabel4.Size = new System.Drawing.Size(55, 13);
            this.tvLabel4.TabIndex = 22;
            this.tvLabel4.Tag = "6059";
            this.tvLabel4.Text = "Hierarchie";
            this.tvLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HierarchyComboBox
            // 
            this.HierarchyComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
            this.HierarchyComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.HierarchyComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.HierarchyComboBox.Delimiter = '|';
            this.HierarchyComboBox.DropDownColumns = 1;
            this.HierarchyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HierarchyComboBox.ItemHeight = 13;
            this.HierarchyComboBox.ItemIndex = -1;
            this.HierarchyComboBox.LicenseCode = null;
            this.HierarchyComboBox.Location = new System.Drawing.Point(123, 64);
            this.HierarchyComboBox.Name = "HierarchyComboBox";
            this.HierarchyComboBox.Required = false;
            this.HierarchyComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.HierarchyComboBox.Size = new System.Drawing.Size(158, 21);
            this.HierarchyComboBox.TabIndex = 21;
            this.HierarchyComboBox.VItems = null;
            // 
            // tvLabel3
            // 
            this.tvLabel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel3.AutoTruncate = true;
            this.tvLabel3.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel3.CheckBox = null;
            this.tvLabel3.FocusControl = null;
            this.tvLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel3.Location = new System.Drawing.Point(436, 43);
            this.tvLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel3.Name = "tvLabel3";
            this.tvLabel3.Size = new System.Drawing.Size(34, 13);
            this.tvLabel3.TabIndex = 20;
            this.tvLabel3.Tag = "6059";
            this.tvLabel3.Text = "Leiter";
            this.tvLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tvLabel3.Visible = false;
            // 
            // LeaderEdit
            // 
            this.LeaderEdit.Location = new System.Drawing.Point(486, 38);
            this.LeaderEdit.Name = "LeaderEdit";
            this.LeaderEdit.Required = false;
            this.LeaderEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.LeaderEdit.Size = new System.Drawing.Size(158, 21);
            this.LeaderEdit.TabIndex = 19;
            this.LeaderEdit.Visible = false;
            // 
            // DescriptionEdit
            // 
            this.DescriptionEdit.Location = new System.Drawing.Point(144, 40);
            this.DescriptionEdit.Name = "DescriptionEdit";
            this.DescriptionEdit.Required = false;
            this.DescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DescriptionEdit.Size = new System.Drawing.Size(263, 21);
            this.DescriptionEdit.TabIndex = 17;
            // 
            // tvLabel2
            // 
            this.tvLabel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel2.AutoTruncate = true;
            this.tvLabel2.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel2.CheckBox = null;
            this.tvLabel2.FocusControl = null;
            this.tvLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel2.Location = new System.Drawing.Point(436, 16);
            this.tvLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel2.Name = "tvLabel2";
            this.tvLabel2.Size = new System.Drawing.Size(31, 13);
            this.tvLabel2.TabIndex = 16;
            this.tvLabel2.Tag = "6059";
            this.tvLabel2.Text = "Notiz";
            this.tvLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tvLabel2.Visible = false;
            // 
            // NoteEdit
            // 
            this.NoteEdit.Location = new System.Drawing.Point(486, 11);
            this.NoteEdit.Name = "NoteEdit";
            this.NoteEdit.Required = false;
            this.NoteEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.NoteEdit.Size = new System.Drawing.Size(158, 21);
            this.NoteEdit.TabIndex = 15;
            this.NoteEdit.Visible = false;
            // 
            // tvLabel1
            // 
            this.tvLabel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tvLabel1.AutoTruncate = true;
            this.tvLabel1.BackColor = System.Drawing.Color.Transparent;
            this.tvLabel1.CheckBox = null;
            this.tvLabel1.FocusControl = null;
            this.tvLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvLabel1.Location = new System.Drawing.Point(313, 16);
            this.tvLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.tvLabel1.Name = "tvLabel1";
            this.tvLabel1.Size = new System.Drawing.Size(37, 13);
            this.tvLabel1.TabIndex = 14;
            this.tvLabel1.Tag = "6059";
            this.tvLabel1.Text = "Ebene";
            this.tvLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DepthEdit
            // 
            this.DepthEdit.Location = new System.Drawing.Point(363, 11);
            this.DepthEdit.Name = "DepthEdit";
            this.DepthEdit.Required = false;
            this.DepthEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.DepthEdit.Size = new System.Drawing.Size(44, 21);
            this.DepthEdit.TabIndex = 13;
            // 
            // Translator
            // 
            this.Translator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Translator.BackgroundImage")));
            this.Translator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Translator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Translator.DifferentParent = null;
            this.Translator.Location = new System.Drawing.Point(765, 45);
            this.Translator.MaximumSize = new System.Drawing.Size(26, 26);
            this.Translator.MinimumSize = new System.Drawing.Size(26, 26);
            this.Translator.Module = "GroupDlg";
            this.Translator.Name = "Translator";
            this.Translator.ParentControl = this;
            this.Translator.Size = new System.Drawing.Size(26, 26);
            this.Translator.TabIndex = 3;
            // 
            // RoundLabel
            // 
            this.RoundLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RoundLabel.AutoTruncate = true;
            this.RoundLabel.BackColor = System.Drawing.Color.Transparent;
            this.RoundLabel.CheckBox = this.IsLongDescriptionCheckBox;
            this.RoundLabel.FocusControl = null;
            this.RoundLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RoundLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RoundLabel.Location = new System.Drawing.Point(38, 43);
            this.RoundLabel.Margin = new System.Windows.Forms.Padding(0);
            this.RoundLabel.Name = "RoundLabel";
            this.RoundLabel.Size = new System.Drawing.Size(67, 13);
            this.RoundLabel.TabIndex = 12;
            this.RoundLabel.Text = "Bezeichnung";
            this.RoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IsLongDescriptionCheckBox
            // 
            this.IsLongDescriptionCheckBox.AutoSize = true;
            this.IsLongDescriptionCheckBox.Location = new System.Drawing.Point(123, 43);
            this.IsLongDescriptionCheckBox.Name = "IsLongDescriptionCheckBox";
            this.IsLongDescriptionCheckBox.Size = new System.Drawing.Size(15, 14);
            this.IsLongDescriptionCheckBox.TabIndex = 11;
            this.IsLongDescriptionCheckBox.UseVisualStyleBackColor = true;
            this.IsLongDescriptionCheckBox.VLabel = this.RoundLabel;
            this.IsLongDescriptionCheckBox.Click += new System.EventHandler(this.IsLongDescriptionCheckBox_Click);
            // 
            // SelectCodeLabel
            // 
            this.SelectCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SelectCodeLabel.AutoTruncate = true;
            this.SelectCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectCodeLabel.CheckBox = null;
            this.SelectCodeLabel.FocusControl = null;
            this.SelectCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectCodeLabel.Location = new System.Drawing.Point(73, 18);
            this.SelectCodeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.SelectCodeLabel.Name = "SelectCodeLabel";
            this.SelectCodeLabel.Size = new System.Drawing.Size(32, 13);
            this.SelectCodeLabel.TabIndex = 1;
            this.SelectCodeLabel.Tag = "6059";
            this.SelectCodeLabel.Text = "Code";
            this.SelectCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CodeFromEdit
            // 
            this.CodeFromEdit.Location = new System.Drawing.Point(123, 13);
            this.CodeFromEdit.Name = "CodeFromEdit";
            this.CodeFromEdit.Required = false;
            this.CodeFromEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
            this.CodeFromEdit.Size = new System.Drawing.Size(153, 21);
            this.CodeFromEdit.TabIndex = 0;
            // 
            // TVSelectGroupForm
            // 
            this.AcceptButton = this.OkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(933, 481);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Panel2);
            this.Controls.Add(this.Panel4);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ID = "VSelectGroupForm";
            this.Location = new System.Drawing.Point(287, 290);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(575, 399);
            this.Name = "TVSelectGroupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "4150";
            this.Text = "Gruppe auswählen";
            this.Load += new System.EventHandler(this.TVSelectGroupForm_Load);
            this.Shown += new System.EventHandler(this.FormShow);
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemsGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.Panel3.ResumeLayout(false);
            this.Panel4.ResumeLayout(false);
            this.Panel5.ResumeLayout(false);
            this.Panel6.ResumeLayout(false);
            this.Panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Translator)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_0;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_1;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_2;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_3;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_4;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_5;
		private VWE.Framework.Base.Controls.DBGridViewTextBoxColumn column_6;

		public VarCom10.TVLabel RoundLabel;
		public System.Windows.Forms.Button button2;
		public VarCom10.TVLabel tvLabel1;
		public VarCom10.TVEdit DepthEdit;
		public VarCom10.TVLabel tvLabel2;
		public VarCom10.TVEdit NoteEdit;
		public VarCom10.TVEdit DescriptionEdit;
		public VarCom10.TVLabel tvLabel3;
		public VarCom10.TVEdit LeaderEdit;
		public VarCom10.TVLabel tvLabel4;
		public VarCom10.TVCheckBox IsLongDescriptionCheckBox;
		private VWE.Framework.Base.Controls.DBGridDefaultMenuStrip contextMenuStrip1;
		public VarCom10.TVPanel Panel4;
		public VarCom10.TVPanel Panel5;
		public VarCom10.TVLabel SelectCodeLabel;
		public VarCom10.TVEdit CodeFromEdit;
		public VarCom10.TVPanel Panel6;
		public VarCom10.TVLabel tvLabel5;
		private VarCom10.TVNumberField CountNumberField;
		public VarCom10.TVPanel Panel3;
		public System.Windows.Forms.Button OkButton;
		public System.Windows.Forms.Button Cancel_Button;
		public System.Windows.Forms.Button Button1;
		public VarCom10.TVTranslator Translator;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSearch;
		public VarCom10.TVComboBox HierarchyComboBox;
		private VarCom10.SharedImageList1 sharedImageList11;

		protected internal System.Windows.Forms.ImageList BaseImageListSmall = null;

		private void ItemsGridKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Setting DialogResult on a modal form closes it. Handled stops the grid from also
			// acting on the Enter key. With an empty list, Enter is left alone here.
			if( (e.KeyChar == '\r') && ( mBos.Count > 0) )
			{
				e.Handled = true;
				this.DialogResult = DialogResult.OK;
			}
		}

		private void ItemsGridDblClick(object sender, System.EventArgs e)
		{
			// Same rule as Enter: a double-click closes with OK only when rows are listed.
			if (mBos.Count > 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		private void ItemsGridCanEditCell(object sender, int ACol, int ARow, ref Boolean CanEdit)
		{
			CanEdit = false;
		}

		private void TVSelectGroupForm_Load(object sender, System.EventArgs e)
		{
			// The icon is taken from the first open form of the application, so at least one form
			// must already be open.
			this.Icon = System.Windows.Forms.Application.OpenForms[0].Icon;
		}

		/// <summary>
		/// Both the Search button and the F5 menu item are wired to this handler.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			Search();
		}

		private void FillData()
		{
			// The property names are bound in the same order as column_0 to column_6. Search
			// toggles Columns[0], which relies on CodeHierarchy being the first name.
			ItemsGrid.SetDataSource(
				ref mBos
				, "CodeHierarchy", "Code", "Description", "Depth", "Note", "Leader"
				, "CodeParentGroup");
		}

		/// <summary>
		/// führt die Suche aus
		/// </summary>
		private void Search()
		{
			// The wait cursor is disposed in finally, so it is restored even when an exception
			// other than VException escapes the search.
			VarCom10.VWaitCursor waitCursor = null ;

			try {
				waitCursor = new VarCom10.VWaitCursor();

				var filter = new CostingGroupFilter();
				filter.CodeOfGroup = CodeFrom;
				filter.OidCostingCompany = mOidCompany ;
				filter.Type = mHierarchyType ;
				filter.OidCostingHierarchy = HierarchyOid ;
				// The filter carries the object id of the locale manager's current language.
				filter.OidClientLanguage = BaseWrapper.LocaleManager.Instance().GetCurrentLanguage().ObjectID;
				filter.IsWithDescriptions = WithDescription;

				// Depth and Description go in as the raw edit text. Description is sent even when
				// the checkbox is off, since a disabled edit keeps its text.
				filter.Depth = Depth;
				filter.Description = Description;

				// The hierarchy column is shown only when no hierarchy filter is set.
				ItemsGrid.Columns[0].Visible = string.IsNullOrEmpty( HierarchyOid ) ;

				// The list and the counter are emptied before the fetch. If the fetch throws a
				// VException, the grid shows no rows and a count of 0 rather than the previous
				// results.
				mBos.Clear();
				CountNumberField.SetInt(mBos.Count);
				try
				{
					SetBos(TinyCostingGroup.GetHierarchyGroupsWithFilter(filter));

				}
				catch (VException ex)
				{
					VarCom10.TVMessageForm.ShowException(ex);
				}

				// This also runs after a failed fetch, which leaves OK disabled because the list
				// is empty.
				UpdateButtons();
			} finally {
				waitCursor?.Dispose();
			}
		}

		/// <summary>
		/// Einen/Beide Button(s) für ok / ende enablen oder nicht
		/// </summary>
		private void UpdateButtons()
		{
			// Focus is moved only when the form is visible. During the immediate search in
			// ShowForm, the form has not been shown yet.
			if (mBos != null && mBos.Count > 0 && this.Visible)
				ItemsGrid.Focus();

			// OK stays disabled until at least one row is listed. Enter and double-click in the
			// grid follow the same rule.
			OkButton.Enabled = ! mCanStop && mBos != null && mBos.Count > 0;
			Cancel_Button.Enabled = !mCanStop;
		}

		/// <summary>
		///  Setzen der Objektlisten
		///  und im Anschluß Daten in das Set und den Grid füllen
		/// </summary>
		/// <param name="tinys"></param>
		private void SetBos(List<TinyCostingGroup> tinys)
		{
			// SetBos appends to mBos and never clears it, so the caller must clear it first. A
			// null list throws here.
			foreach (TinyCostingGroup tiny in tinys)
			{
				// Groups whose id is in the already-selected list are left out. With a null list
				// every row is kept. For example, 5 groups with 2 already selected give a count of
				// 3.
				if (AlreadySelectedItems != null)
				{
					// IndexOf compares ids with ordinary string equality, one linear scan per row.
					if (mAlreadySelectedItems.IndexOf(tiny.GroupObjectID) == -1)
						mBos.Add(tiny);
				}
				else
					mBos.Add(tiny);
			}
			FillData();
			// The count is refreshed after binding, so it shows the rows left after the exclusion.
			CountNumberField.SetInt(mBos.Count);
		}

		/// <summary>
		/// Anzeigen der Form, falls der Code und der Name schon gefüllt sind wird der
		/// entsprechende Eintrag auch gleich selektiert
		/// </summary>
		/// <param name="mustShow"></param>
		/// <returns></returns>
		public System.Windows.Forms.DialogResult ShowForm(bool mustShow)
		{
			mMustShow = mustShow;
			// The hierarchy combo lists the company's hierarchies of the type after an empty entry,
			// which stands for all of them.
			mHierarchyStringList = new CostingStringLists.HierarchyStringList(mOidCompany, mHierarchyType);
			HierarchyComboBox.VItems = mHierarchyStringList;
			// Index 0 is the empty entry, so each ShowForm starts with all hierarchies selected.
			HierarchyComboBox.SelectedIndex = 0;
			// Brings the description edit in line with the checkbox state restored by the
			// constructor.
			DescriptionEdit.Enabled = this.IsLongDescriptionCheckBox.Checked;
			// Without a forced show and with a code entered, the search runs at once. A single
			// match is selected and returned as OK without the dialog ever appearing. Zero or
			// several matches open the dialog.
			if ( (mMustShow == false) && !string.IsNullOrEmpty(CodeFrom) )
			{
				Search();
				if (mBos.Count == 1)
				{
					// Marks the only row so that the getters reading SelectedRows also find it,
					// even though the form is never shown.
					ItemsGrid.Rows[0].Selected = true;
					return DialogResult.OK;
				}
				else
				{
					return base.ShowDialog();
				}
			}
			else
			{
				// On a normal show the grid opens empty, and the user has to start the search with
				// the button or F5.
				mBos.Clear();
				CountNumberField.SetInt(mBos.Count);
				return base.ShowDialog();
			}
		}

		/// <summary>
		/// Read by Search for the filter and by ShowForm to decide whether to search at once.
		/// </summary>
		public string CodeFrom
		{
			get
			{
				return CodeFromEdit.Text;
			}
			set
			{
				// The value is trimmed, so it must not be null.
				CodeFromEdit.Text = value.Trim();
			}
		}

		public string Depth
		{
			get
			{
				return DepthEdit.Text;
			}
			set
			{
				DepthEdit.Text = value;
			}
		}

		public string Note
		{
			get
			{
				return NoteEdit.Text;
			}
			set
			{
				NoteEdit.Text = value;
			}
		}

		public string Leader
		{
			get
			{
				return LeaderEdit.Text;
			}
			set
			{
				LeaderEdit.Text = value;
			}
		}

		/// <summary>
		/// Kept in user settings under "Init"/"ShowDescriptions", and passed to the filter as
		/// IsWithDescriptions.
		/// </summary>
		private bool WithDescription
		{
			get
			{
				return IsLongDescriptionCheckBox.Checked;
			}
			set
			{
				IsLongDescriptionCheckBox.Checked = value;
			}
		}

		public string Description
		{
			get
			{
				return DescriptionEdit.Text;
			}
			set
			{
				DescriptionEdit.Text = value;
			}
		}

		public bool MultiSelect
		{
			get
			{
				return ItemsGrid.MultiSelect;
			}
			set
			{
				ItemsGrid.MultiSelect = value;
			}
		}

		/// <summary>
		/// liefert das Hierarchieobjekt an der Stelle Pos
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public HierarchyGroup GetGroupPos(int pos)
		{
			// Loads the full group by id and wraps it in a new HierarchyGroup. Only VException is
			// caught, so a pos outside mBos throws to the caller.
			HierarchyGroup HGroup = null ;
			try
			{
				// The grid row index is used directly as the position in mBos.
				HGroup = new HierarchyGroup(HierarchyGroup.GetHierarchyGroup(mBos[pos].GroupObjectID));
			}
			catch (VException ex)
			{
				VarCom10.TVMessageForm.ShowException(ex);
				// When loading fails, an empty HierarchyGroup is returned instead of null, after
				// the error has been shown.
				HGroup = new HierarchyGroup();
			}

			return HGroup;
		}

		public HierarchyGroup GetSelectedHierarchy()
		{
			// With one row, that row is returned even when nothing is selected, for example after
			// Cancel cleared the selection. With 3 rows and row 2 selected, the result is
			// GetGroupPos(2). With 3 rows and none selected, it is row 0.
			if (mBos.Count == 1)
				return GetGroupPos(0 );

			// No selection and no rows gives an empty group. A selection gives the first selected
			// row. No selection but rows present falls through to the first row.
			if (ItemsGrid.SelectedRows.Count != 0 || mBos.Count <= 0)
			{
				if (ItemsGrid.SelectedRows.Count != 0)
					return GetGroupPos(ItemsGrid.SelectedRows[0].Index);
				else
					return new HierarchyGroup();
			}

			// Es wurde nichts ausgewählt, aber es sind doch Einträge vorhanden,
			// das kann nur bedeuten, der erste Eintrag ist der Gesuchte
			return GetGroupPos(0);
		}

		/// <summary>
		/// Loads one HierarchyGroup per selected row. The order follows the grid's SelectedRows
		/// collection, which need not match row order.
		/// </summary>
		public List<HierarchyGroup> GetSelectedHierarchies()
		{
			var erg = new List<HierarchyGroup>();
			if (mBos.Count == 0)
				return erg ;
			if (ItemsGrid.SelectedRows.Count == 0)
				return erg ;
			foreach (System.Windows.Forms.DataGridViewRow selRow in ItemsGrid.SelectedRows)
			{
				try
				{
					// A group that fails to load is reported and skipped, so the result can be
					// shorter than the selection.
					erg.Add(
						new HierarchyGroup(HierarchyGroup.GetHierarchyGroup(mBos[selRow.Index].GroupObjectID)));
				}
				catch (BaseWrapper.VException ex)
				{
					VarCom10.TVMessageForm.ShowException(ex);
				}
			}

			return erg ;
		}

		/// <summary>
		/// Works like GetSelectedHierarchies but loads CostingGroup objects. Unlike the single-row
		/// getters, it has no one-row or first-row fallback.
		/// </summary>
		public List<CostingGroup> GetSelectedCostingGroups()
		{
			var erg = new List<CostingGroup>();
			if (mBos.Count == 0)
				return erg ;
			if (ItemsGrid.SelectedRows.Count == 0)
				return erg ;
			foreach (System.Windows.Forms.DataGridViewRow selRow in ItemsGrid.SelectedRows)
			{
				try
				{
					// A group that fails to load is reported and skipped, so the result can be
					// shorter than the selection.
					erg.Add(new CostingGroup(CostingGroup.GetCostingGroup(mBos[selRow.Index].GroupObjectID)));
				}
				catch (BaseWrapper.VException ex)
				{
					VarCom10.TVMessageForm.ShowException(ex);
				}
			}

			return erg ;
		}

		/// <summary>
		/// Returns the group id of the first entry in SelectedRows. It has no single-row fallback,
		/// so after Cancel it returns "" even when only one row is listed.
		/// </summary>
		public string GetSelectedHierarchyOid()
		{
			// An empty string, not null, means nothing is selected.
			if (mBos.Count == 0)
				return "" ;
			if (ItemsGrid.SelectedRows.Count == 0)
				return "" ;

			return mBos[ItemsGrid.SelectedRows[0].Index].GroupObjectID ;
		}

		public void SaveUserSettings()
		{
			// The settings are cleared before saving, so only ShowDescriptions is written under
			// this key.
			mFormHelper.UserSettings.ClearSettings();
			mFormHelper.UserSettings.AddSetting("Init", "ShowDescriptions", WithDescription);
			mFormHelper.UserSettings.SaveSettings("SelectCostingGroup");
		}

		/// <summary>
		/// liefert das Tiny zur auswahlberechtigten Zeile
		/// </summary>
		public BasicCostingWrapper.TinyCostingGroup GetSelectedTiny()
		{
			// Uses the same choice of row as GetSelectedHierarchy, but returns the list entry
			// itself without loading anything. With no rows, it returns a new, empty
			// TinyCostingGroup.
			if (mBos.Count == 1)
				return mBos[0];

			if (ItemsGrid.SelectedRows.Count != 0 || mBos.Count <= 0)
			{
				if (ItemsGrid.SelectedRows.Count != 0)
					return mBos[ItemsGrid.SelectedRows[0].Index];
				else
					return new TinyCostingGroup();
			}

			// Es wurde nichts ausgewählt, aber es sind doch Einträge vorhanden,
			// das kann nur bedeuten, der erste Eintrag ist der Gesuchte
			return mBos[0];
		}

		/// <summary>
		/// Builds a TinyCostingGroup from a full group, copying its fields one by one. Position
		/// goes into PositionInGroup. A null argument throws at the first access.
		/// </summary>
		public BasicCostingWrapper.TinyCostingGroup ConvertToTiny(CostingGroup c)
		{
			TinyCostingGroup erg = new TinyCostingGroup();

			erg.GroupObjectID = c.ObjectID;
			erg.Code = c.Code;
			// Description is stored as its plain string form.
			erg.Description = c.Description.GetString();
			erg.Type = c.Type;
			erg.Note = c.Note;
			erg.PositionInGroup = c.Position;
			erg.Depth = c.Depth;
			// Leader is filled from EMailManager.
			erg.Leader = c.EMailManager;

			return erg;
		}

		/// <summary>
		/// Runs alongside the button's Cancel result and clears the grid selection.
		/// </summary>
		private void Cancel_Button_Click(object sender, System.EventArgs e)
		{
			// Clearing the selection makes the getters that read SelectedRows return nothing. When
			// exactly one row is listed, GetSelectedTiny and GetSelectedHierarchy still return
			// that row because they check the count first.
			ItemsGrid.ClearSelection();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// button2 is declared with DialogResult.OK in the designer, but this handler runs
			// after the button has set that result and replaces it with Cancel. Callers tell a
			// hand-over to the hierarchy dialog from a real cancel by reading
			// IsCallHierarchyDialog.
			mIsCallHierarchyDlg = true ;
			this.DialogResult = DialogResult.Cancel ;
		}

		private void IsLongDescriptionCheckBox_Click(object sender, System.EventArgs e)
		{
			DescriptionEdit.Enabled = this.IsLongDescriptionCheckBox.Checked;
			// The choice is saved on every click, so it is in effect the next time the dialog is
			// constructed.
			SaveUserSettings();
		}

        /// <summary>
        /// Allen Speicherplatz freigeben ...
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // With disposing true, the designer components are released first. The base form is
            // disposed in finally even if that step throws. With false, it goes straight to the
            // base.
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

	}
}
