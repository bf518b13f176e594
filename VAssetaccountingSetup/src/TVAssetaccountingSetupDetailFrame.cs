/*
 * Builds the fixed-asset settings screen with four tab pages (details, settings, number range and
 * notes) and routes every control event to an AssetaccountingSetupDetailState. InitializeComponent
 * creates and lays out the controls and subscribes each event to a handler here. Each handler
 * tests mState and then calls one state method, so nothing reacts until SetState has attached a
 * state. Plain edits go through FieldChange, which only calls EnableSave, while controls with
 * their own logic call dedicated state methods. Components owned by this.components are released
 * from Dispose through DisposeComponents.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Burkovsky.Controls;
using ForwardSoftware.Windows.Forms;
using VarCom10;

namespace VAssetaccountingSetup
{
    /// <summary>
    /// Settings frame for fixed-asset bookkeeping. It only wires controls to events; every decision
    /// is delegated to mState, so the frame does nothing until SetState has been called.
    /// </summary>
    public class TVAssetaccountingSetupDetailFrame : ImageListUserControl
    {
        public TVPageControl PageControl1;

        public TabPage NumberRangeTabSheet;

        public TVLabel AllocationLabel;

        public TVLabel PrefixLabel;

        public TVLabel StartNumberLabel;

        public TVLabel IncrementLabel;

        public TVLabel ToNumberLabel;

        public TVLabel LastNumberLabel;

        public TVLabel DigitsLabel;

        public TVLabel ZerosLabel;

        public TVComboBox AllocationComboBox;

        public TVEdit PrefixEdit;

        public TVNumberField StartNumberNumberField;

        public TVNumberField IncrementNumberField;

        public TVNumberField ToNumberNumberField;

        /// <summary>
        /// Created disabled and with no TextChanged handler, so the user cannot type in it and
        /// nothing here marks it as changed.
        /// </summary>
        public TVNumberField LastNumberNumberField;

        /// <summary>
        /// MaxLength is 2, so at most two characters can be typed.
        /// </summary>
        public TVNumberField DigitsNumberField;

        public TVCheckBox LeadingZerosCheckBox;

        /// <summary>
        /// Bound to ResetLastNumberAction through ActionList1, so a click runs
        /// ResetLastNumberActionExecute.
        /// </summary>
        public Button BitBtn1;

        public TabPage DetailTabSheet;

        public TVLabel BaseCurrencyLabel;

        public TVLabel OtherCurrenciesLabel;

        public TVLabel ConversionTableLabel;

        public TVLabel NominalLedgerLabel;

        public TVLabel AccountsForAcquLabel;

        public TVLabel AccountsForDispLabel;

        public TVLabel AcquisitionAccountsLabel;

        public TVLabel DisposalAccountsLabel;

        public TVLabel AssetTransferAccLabel;

        public TVEditPanel NominalLedgerEditPanel;

        /// <summary>
        /// Right-click opens CurrenciesPopupMenu, and the Delete key is handled by
        /// OtherCurrenciesListBoxKeyDown.
        /// </summary>
        public ListBox OtherCurrenciesListBox;

        public TVCheckBox AccountsForAcquCheckBox;

        public TVCheckBox AccountsForDispCheckBox;

        public TVComboBox BaseCurrencyComboBox;

        public TVComboBox ConversionTableComboBox;

        public TVEditPanel AssetTransferAccEditPanel;

        /// <summary>
        /// Created disabled; it sits beside AssetTransferAccEditPanel and has no event handler in
        /// this class.
        /// </summary>
        public TVEdit AssetTransferAccShortEdit;

        public TabPage SettingsTabSheet;

        public TVLabel IndirDeprValuationAccLabel;

        public TVLabel SpecialDeprLabel;

        public TVLabel PerformanceDeprLabel;

        public TVLabel ImputedInterestLabel;

        public TVLabel CheckCostCentreLabel;

        public TVLabel AssetCodeChangableLabel;

        public TVLabel InventoryCompanyLabel;

        public TVLabel AnalysisCodeSplitLabel;

        public TVLabel SplitAnalysisCodeLabel;

        public TVLabel InventoryLabel;

        public TVCheckBox IndirDeprValuationAccCheckBox;

        public TVCheckBox SpecialDeprCheckBox;

        public TVCheckBox PerformanceDeprCheckBox;

        public TVCheckBox ImputedInterestCheckBox;

        public TVCheckBox CheckCostCentreCheckBox;

        public TVCheckBox AssetCodeChangableCheckBox;

        /// <summary>
        /// Required, integer only and limited to five characters; each keystroke reaches
        /// FieldChange through TextChanged.
        /// </summary>
        public TVNumberField InventoryCompanyNumberField;

        public TVCheckBox AnalysisCodeSplitCheckBox;

        public TVComboBox SplitAnalysisCodeComboBox;

        public TVCheckBox InventoryCheckBox;

        /// <summary>
        /// Three columns (Code, Name, Standard). Its popup menu items use the same AddAccountAction
        /// and RemoveAccountAction as DisposalAccountsGrid.
        /// </summary>
        public VGrid AcquisitionAccountsGrid;

        public VGrid DisposalAccountsGrid;

        public TabPage NoteTabSheet;

        public TVMemo NoteMemo;

        public TVTranslator DetailTranslator;

        public TTntActionList ActionList1;

        public TTntAction AddAccountAction;

        public TTntAction RemoveAccountAction;

        public TTntAction AddCurrencyAction;

        public TTntAction RemoveCurrencyAction;

        public TTntAction ResetLastNumberAction;

        public ContextMenuStrip AcquisitionAccountsPopupMenu;

        public ToolStripMenuItem AddAccount1;

        public ToolStripMenuItem RemoveAccount1;

        public ContextMenuStrip CurrenciesPopupMenu;

        public ToolStripMenuItem AddCurrency1;

        private VDataGridEditColumn AcquisitionAccountsGrid_column_0;

        private VDataGridEditColumn AcquisitionAccountsGrid_column_1;

        private VDataGridEditColumn AcquisitionAccountsGrid_column_2;

        private VDataGridEditColumn DisposalAccountsGrid_column_0;

        private VDataGridEditColumn DisposalAccountsGrid_column_1;

        private VDataGridEditColumn DisposalAccountsGrid_column_2;

        public ContextMenuStrip DisposalAccountsPopupMenu;

        /// <summary>
        /// The disposal grid's Add Account item. It is bound to the same AddAccountAction as
        /// AddAccount1, and toolStripMenuItem2 likewise shares RemoveAccountAction.
        /// </summary>
        public ToolStripMenuItem toolStripMenuItem1;

        public ToolStripMenuItem toolStripMenuItem2;

        public TVLabel CCValidationLabel;

        public TVComboBox CCValidationComboBox;

        public TVLabel CaseInsensitiveLabel;

        public TVCheckBox CaseInsensitiveCheckBox;

        /// <summary>
        /// Caption of PostTextToAssetCheckBox; clicking it focuses that checkbox.
        /// </summary>
        public TVLabel tvLabel1;

        public TVCheckBox PostTextToAssetCheckBox;

        public ToolStripMenuItem RemoveCurrency1;

        /// <summary>
        /// Stays null until SetState runs. Every handler checks it first, so events raised while
        /// the designer builds the controls, or before a state is attached, are ignored instead of
        /// throwing.
        /// </summary>
        protected AssetaccountingSetupDetailState mState;

        private VarCom10.SharedImageList1 sharedImageList11;

        /// <summary>
        /// Image list for the actions of ActionList1. It is made from the shared small image list
        /// with this.components as owner.
        /// </summary>
        protected internal ImageList BaseImageListSmall;

        /// <summary>
        /// Owner container for the popup menus, ActionList1 and the shared image list. It is
        /// created at the start of InitializeComponent and released by DisposeComponents.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// If InitializeComponent throws, flag stays false and the partly built control is disposed
        /// here. Otherwise the components it already created would never be released.
        /// </summary>
        public TVAssetaccountingSetupDetailFrame()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Replaces the state that every handler forwards to. Passing null turns all handlers into
        /// no-ops.
        /// </summary>
        public void SetState(AssetaccountingSetupDetailState state)
        {
            this.mState = state;
        }

        /// <summary>
        /// Releases the container that owns the popup menus, the action list and the shared image
        /// list. Those were created with this.components as owner, so they are disposed here rather
        /// than through the control tree.
        /// </summary>
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                IDisposable disposable = this.components;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Layout of the page control, tab sheets, grids and popup menus is suspended at the start
        /// and resumed at the end, so the controls are arranged once rather than after every
        /// property set. Events are subscribed here while mState is still null, so anything raised
        /// during setup is ignored by the handlers. PageControl1 is first given SettingsTabSheet as
        /// active page and later has SelectedIndex 0, which is DetailTabSheet because that sheet is
        /// added first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentResourceManager = null;
            DataGridViewColumn[] dataGridViewColumnArray;
            DataGridViewColumn[] dataGridViewColumnArray2 = null;
            ToolStripItem[] toolStripItemArray;
            ToolStripItem[] toolStripItemArray2 = null;
            dataGridViewColumnArray = null;
            toolStripItemArray = null;
            toolStripItemArray2 = null;
            this.components = new Container();
            componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TVAssetaccountingSetupDetailFrame));
            this.PageControl1 = new VarCom10.TVPageControl();
            this.SettingsTabSheet = new System.Windows.Forms.TabPage();
            this.tvLabel1 = new VarCom10.TVLabel();
            this.PostTextToAssetCheckBox = new VarCom10.TVCheckBox();
            this.CaseInsensitiveLabel = new VarCom10.TVLabel();
            this.CaseInsensitiveCheckBox = new VarCom10.TVCheckBox();
            this.CCValidationLabel = new VarCom10.TVLabel();
            this.CCValidationComboBox = new VarCom10.TVComboBox();
            this.IndirDeprValuationAccLabel = new VarCom10.TVLabel();
            this.IndirDeprValuationAccCheckBox = new VarCom10.TVCheckBox();
            this.SpecialDeprLabel = new VarCom10.TVLabel();
            this.SpecialDeprCheckBox = new VarCom10.TVCheckBox();
            this.PerformanceDeprLabel = new VarCom10.TVLabel();
            this.PerformanceDeprCheckBox = new VarCom10.TVCheckBox();
            this.ImputedInterestLabel = new VarCom10.TVLabel();
            this.ImputedInterestCheckBox = new VarCom10.TVCheckBox();
            this.CheckCostCentreLabel = new VarCom10.TVLabel();
            this.CheckCostCentreCheckBox = new VarCom10.TVCheckBox();
            this.AssetCodeChangableLabel = new VarCom10.TVLabel();
            this.AssetCodeChangableCheckBox = new VarCom10.TVCheckBox();
            this.InventoryCompanyLabel = new VarCom10.TVLabel();
            this.AnalysisCodeSplitLabel = new VarCom10.TVLabel();
            this.AnalysisCodeSplitCheckBox = new VarCom10.TVCheckBox();
            this.SplitAnalysisCodeLabel = new VarCom10.TVLabel();
            this.InventoryLabel = new VarCom10.TVLabel();
            this.InventoryCheckBox = new VarCom10.TVCheckBox();
            this.InventoryCompanyNumberField = new VarCom10.TVNumberField();
            this.SplitAnalysisCodeComboBox = new VarCom10.TVComboBox();
            this.DetailTabSheet = new System.Windows.Forms.TabPage();
            this.BaseCurrencyLabel = new VarCom10.TVLabel();
            this.OtherCurrenciesLabel = new VarCom10.TVLabel();
            this.ConversionTableLabel = new VarCom10.TVLabel();
            this.NominalLedgerLabel = new VarCom10.TVLabel();
            this.AccountsForAcquLabel = new VarCom10.TVLabel();
            this.AccountsForAcquCheckBox = new VarCom10.TVCheckBox();
            this.AccountsForDispLabel = new VarCom10.TVLabel();
            this.AccountsForDispCheckBox = new VarCom10.TVCheckBox();
            this.AcquisitionAccountsLabel = new VarCom10.TVLabel();
            this.DisposalAccountsLabel = new VarCom10.TVLabel();
            this.AssetTransferAccLabel = new VarCom10.TVLabel();
            this.NominalLedgerEditPanel = new VarCom10.TVEditPanel();
            this.AcquisitionAccountsGrid = new VarCom10.VGrid();
            this.AcquisitionAccountsGrid_column_0 = new VarCom10.VDataGridEditColumn();
            this.AcquisitionAccountsGrid_column_1 = new VarCom10.VDataGridEditColumn();
            this.AcquisitionAccountsGrid_column_2 = new VarCom10.VDataGridEditColumn();
            this.AcquisitionAccountsPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddAccount1 = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveAccount1 = new System.Windows.Forms.ToolStripMenuItem();
            this.DisposalAccountsGrid = new VarCom10.VGrid();
            this.DisposalAccountsGrid_column_0 = new VarCom10.VDataGridEditColumn();
            this.DisposalAccountsGrid_column_1 = new VarCom10.VDataGridEditColumn();
            this.DisposalAccountsGrid_column_2 = new VarCom10.VDataGridEditColumn();
            this.DisposalAccountsPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.OtherCurrenciesListBox = new System.Windows.Forms.ListBox();
            this.CurrenciesPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddCurrency1 = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoveCurrency1 = new System.Windows.Forms.ToolStripMenuItem();
            this.BaseCurrencyComboBox = new VarCom10.TVComboBox();
            this.ConversionTableComboBox = new VarCom10.TVComboBox();
            this.AssetTransferAccEditPanel = new VarCom10.TVEditPanel();
            this.AssetTransferAccShortEdit = new VarCom10.TVEdit();
            this.NumberRangeTabSheet = new System.Windows.Forms.TabPage();
            this.AllocationLabel = new VarCom10.TVLabel();
            this.PrefixLabel = new VarCom10.TVLabel();
            this.StartNumberLabel = new VarCom10.TVLabel();
            this.IncrementLabel = new VarCom10.TVLabel();
            this.ToNumberLabel = new VarCom10.TVLabel();
            this.LastNumberLabel = new VarCom10.TVLabel();
            this.DigitsLabel = new VarCom10.TVLabel();
            this.ZerosLabel = new VarCom10.TVLabel();
            this.AllocationComboBox = new VarCom10.TVComboBox();
            this.PrefixEdit = new VarCom10.TVEdit();
            this.StartNumberNumberField = new VarCom10.TVNumberField();
            this.IncrementNumberField = new VarCom10.TVNumberField();
            this.ToNumberNumberField = new VarCom10.TVNumberField();
            this.LastNumberNumberField = new VarCom10.TVNumberField();
            this.DigitsNumberField = new VarCom10.TVNumberField();
            this.LeadingZerosCheckBox = new VarCom10.TVCheckBox();
            this.BitBtn1 = new System.Windows.Forms.Button();
            this.NoteTabSheet = new System.Windows.Forms.TabPage();
            this.NoteMemo = new VarCom10.TVMemo();
            this.DetailTranslator = new VarCom10.TVTranslator();
            this.ActionList1 = new VarCom10.TTntActionList(this.components);
            this.AddAccountAction = new Burkovsky.Controls.TTntAction();
            this.RemoveAccountAction = new Burkovsky.Controls.TTntAction();
            this.AddCurrencyAction = new Burkovsky.Controls.TTntAction();
            this.RemoveCurrencyAction = new Burkovsky.Controls.TTntAction();
            this.ResetLastNumberAction = new Burkovsky.Controls.TTntAction();
            this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
            this.BaseImageListSmall = ((ForwardSoftware.Windows.Forms.SharedImageLists)this.sharedImageList11).NewImageList(this.components, ((VarCom10.SharedImageList1)(object)this.sharedImageList11.GetSharedImageLists()).BaseImageListSmall);
            this.PageControl1.SuspendLayout();
            this.SettingsTabSheet.SuspendLayout();
            this.DetailTabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AcquisitionAccountsGrid)).BeginInit();
            this.AcquisitionAccountsPopupMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DisposalAccountsGrid)).BeginInit();
            this.DisposalAccountsPopupMenu.SuspendLayout();
            this.CurrenciesPopupMenu.SuspendLayout();
            this.NumberRangeTabSheet.SuspendLayout();
            this.NoteTabSheet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
            base.SuspendLayout();
            this.PageControl1.ActivePage = this.SettingsTabSheet;
            this.PageControl1.ActivePageIndex = 1;
            ((Control)this.PageControl1).Controls.Add(this.DetailTabSheet);
            ((Control)this.PageControl1).Controls.Add(this.SettingsTabSheet);
            ((Control)this.PageControl1).Controls.Add(this.NumberRangeTabSheet);
            ((Control)this.PageControl1).Controls.Add(this.NoteTabSheet);
            ((Control)this.PageControl1).Dock = DockStyle.Fill;
            ((Control)this.PageControl1).Location = new Point(0, 0);
            ((Control)this.PageControl1).Name = "PageControl1";
            ((TabControl)this.PageControl1).SelectedIndex = 0;
            ((Control)this.PageControl1).Size = new Size(787, 517);
            ((Control)this.PageControl1).TabIndex = 0;
            ((ActionListProvider)this.ActionList1).SetAction(this.SettingsTabSheet, null);
            this.SettingsTabSheet.Controls.Add(this.tvLabel1);
            this.SettingsTabSheet.Controls.Add(this.PostTextToAssetCheckBox);
            this.SettingsTabSheet.Controls.Add(this.CaseInsensitiveLabel);
            this.SettingsTabSheet.Controls.Add(this.CaseInsensitiveCheckBox);
            this.SettingsTabSheet.Controls.Add(this.CCValidationLabel);
            this.SettingsTabSheet.Controls.Add(this.CCValidationComboBox);
            this.SettingsTabSheet.Controls.Add(this.IndirDeprValuationAccLabel);
            this.SettingsTabSheet.Controls.Add(this.SpecialDeprLabel);
            this.SettingsTabSheet.Controls.Add(this.PerformanceDeprLabel);
            this.SettingsTabSheet.Controls.Add(this.ImputedInterestLabel);
            this.SettingsTabSheet.Controls.Add(this.CheckCostCentreLabel);
            this.SettingsTabSheet.Controls.Add(this.AssetCodeChangableLabel);
            this.SettingsTabSheet.Controls.Add(this.InventoryCompanyLabel);
            this.SettingsTabSheet.Controls.Add(this.AnalysisCodeSplitLabel);
            this.SettingsTabSheet.Controls.Add(this.SplitAnalysisCodeLabel);
            this.SettingsTabSheet.Controls.Add(this.InventoryLabel);
            this.SettingsTabSheet.Controls.Add(this.IndirDeprValuationAccCheckBox);
            this.SettingsTabSheet.Controls.Add(this.SpecialDeprCheckBox);
            this.SettingsTabSheet.Controls.Add(this.PerformanceDeprCheckBox);
            this.SettingsTabSheet.Controls.Add(this.ImputedInterestCheckBox);
            this.SettingsTabSheet.Controls.Add(this.CheckCostCentreCheckBox);
            this.SettingsTabSheet.Controls.Add(this.AssetCodeChangableCheckBox);
            this.SettingsTabSheet.Controls.Add(this.InventoryCompanyNumberField);
            this.SettingsTabSheet.Controls.Add(this.AnalysisCodeSplitCheckBox);
            this.SettingsTabSheet.Controls.Add(this.SplitAnalysisCodeComboBox);
            this.SettingsTabSheet.Controls.Add(this.InventoryCheckBox);
            this.SettingsTabSheet.ImageIndex = 1;
            this.SettingsTabSheet.Location = new Point(4, 22);
            this.SettingsTabSheet.Name = "SettingsTabSheet";
            this.SettingsTabSheet.Size = new Size(779, 491);
            this.SettingsTabSheet.TabIndex = 1;
            this.SettingsTabSheet.Text = "Settings";
            this.tvLabel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tvLabel1.AutoTruncate = false;
            ((Control)this.tvLabel1).BackColor = Color.Transparent;
            this.tvLabel1.CheckBox = this.PostTextToAssetCheckBox;
            this.tvLabel1.FocusControl = (Control)this.PostTextToAssetCheckBox;
            ((Control)this.tvLabel1).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.tvLabel1).Location = new Point(39, 266);
            ((Control)this.tvLabel1).Margin = new Padding(0);
            ((Control)this.tvLabel1).Name = "tvLabel1";
            ((Control)this.tvLabel1).Size = new Size(244, 13);
            ((Control)this.tvLabel1).TabIndex = 17;
            ((Label)this.tvLabel1).Text = "Übernahme Buchungstext in Anlagenbezeichnung";
            ((Label)this.tvLabel1).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.PostTextToAssetCheckBox, null);
            ((Control)this.PostTextToAssetCheckBox).Location = new Point(287, 265);
            ((Control)this.PostTextToAssetCheckBox).Name = "PostTextToAssetCheckBox";
            ((Control)this.PostTextToAssetCheckBox).Size = new Size(25, 17);
            ((Control)this.PostTextToAssetCheckBox).TabIndex = 16;
            this.PostTextToAssetCheckBox.VLabel = this.tvLabel1;
            ((Control)this.PostTextToAssetCheckBox).Click += new EventHandler(FieldChange);
            this.CaseInsensitiveLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CaseInsensitiveLabel.AutoTruncate = false;
            ((Control)this.CaseInsensitiveLabel).BackColor = Color.Transparent;
            this.CaseInsensitiveLabel.CheckBox = this.CaseInsensitiveCheckBox;
            this.CaseInsensitiveLabel.FocusControl = (Control)this.CaseInsensitiveCheckBox;
            ((Control)this.CaseInsensitiveLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.CaseInsensitiveLabel).Location = new Point(99, 243);
            ((Control)this.CaseInsensitiveLabel).Margin = new Padding(0);
            ((Control)this.CaseInsensitiveLabel).Name = "CaseInsensitiveLabel";
            ((Control)this.CaseInsensitiveLabel).Size = new Size(184, 13);
            ((Control)this.CaseInsensitiveLabel).TabIndex = 15;
            ((Label)this.CaseInsensitiveLabel).Text = "Search Fixed Assets Case insensitive";
            ((Label)this.CaseInsensitiveLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.CaseInsensitiveCheckBox, null);
            ((Control)this.CaseInsensitiveCheckBox).Location = new Point(287, 242);
            ((Control)this.CaseInsensitiveCheckBox).Name = "CaseInsensitiveCheckBox";
            ((Control)this.CaseInsensitiveCheckBox).Size = new Size(25, 17);
            ((Control)this.CaseInsensitiveCheckBox).TabIndex = 14;
            this.CaseInsensitiveCheckBox.VLabel = this.CaseInsensitiveLabel;
            ((Control)this.CaseInsensitiveCheckBox).Click += new EventHandler(FieldChange);
            this.CCValidationLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CCValidationLabel.AutoTruncate = false;
            ((Control)this.CCValidationLabel).BackColor = Color.Transparent;
            this.CCValidationLabel.CheckBox = null;
            this.CCValidationLabel.FocusControl = null;
            ((Control)this.CCValidationLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.CCValidationLabel).Location = new Point(151, 220);
            ((Control)this.CCValidationLabel).Margin = new Padding(0);
            ((Control)this.CCValidationLabel).Name = "CCValidationLabel";
            ((Control)this.CCValidationLabel).Size = new Size(132, 13);
            ((Control)this.CCValidationLabel).TabIndex = 12;
            ((Label)this.CCValidationLabel).Text = "Validation of Cost Centres";
            ((Label)this.CCValidationLabel).TextAlign = ContentAlignment.MiddleRight;
            Color additionalColor = SystemColors.Info;
            this.CCValidationComboBox.AdditionalColor = additionalColor;
            ((ComboBox)this.CCValidationComboBox).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ((ComboBox)this.CCValidationComboBox).AutoCompleteSource = AutoCompleteSource.ListItems;
            this.CCValidationComboBox.Delimiter = '|';
            this.CCValidationComboBox.DropDownColumns = 1;
            ((ComboBox)this.CCValidationComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            ((ComboBox)this.CCValidationComboBox).ItemHeight = 13;
            this.CCValidationComboBox.ItemIndex = -1;
            this.CCValidationComboBox.LicenseCode = (string)null;
            ((Control)this.CCValidationComboBox).Location = new Point(287, 216);
            ((Control)this.CCValidationComboBox).Name = "CCValidationComboBox";
            this.CCValidationComboBox.Required = false;
            Color requiredColor = SystemColors.ActiveCaption;
            this.CCValidationComboBox.RequiredColor = requiredColor;
            ((Control)this.CCValidationComboBox).Size = new Size(274, 21);
            ((Control)this.CCValidationComboBox).TabIndex = 13;
            this.CCValidationComboBox.VItems = (VStringList)null;
            ((ComboBox)this.CCValidationComboBox).SelectionChangeCommitted += new EventHandler(FieldChange);
            this.IndirDeprValuationAccLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.IndirDeprValuationAccLabel.AutoTruncate = false;
            ((Control)this.IndirDeprValuationAccLabel).BackColor = Color.Transparent;
            this.IndirDeprValuationAccLabel.CheckBox = this.IndirDeprValuationAccCheckBox;
            this.IndirDeprValuationAccLabel.FocusControl = null;
            ((Control)this.IndirDeprValuationAccLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.IndirDeprValuationAccLabel).Location = new Point(59, 13);
            ((Control)this.IndirDeprValuationAccLabel).Margin = new Padding(0);
            ((Control)this.IndirDeprValuationAccLabel).Name = "IndirDeprValuationAccLabel";
            ((Control)this.IndirDeprValuationAccLabel).Size = new Size(224, 13);
            ((Control)this.IndirDeprValuationAccLabel).TabIndex = 0;
            ((Label)this.IndirDeprValuationAccLabel).Text = "Indirect Depreciation with Valuation Accounts";
            ((Label)this.IndirDeprValuationAccLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.IndirDeprValuationAccCheckBox, null);
            ((Control)this.IndirDeprValuationAccCheckBox).Location = new Point(287, 12);
            ((Control)this.IndirDeprValuationAccCheckBox).Name = "IndirDeprValuationAccCheckBox";
            ((Control)this.IndirDeprValuationAccCheckBox).Size = new Size(23, 17);
            ((Control)this.IndirDeprValuationAccCheckBox).TabIndex = 0;
            this.IndirDeprValuationAccCheckBox.VLabel = this.IndirDeprValuationAccLabel;
            ((Control)this.IndirDeprValuationAccCheckBox).Click += new EventHandler(FieldChange);
            this.SpecialDeprLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.SpecialDeprLabel.AutoTruncate = false;
            ((Control)this.SpecialDeprLabel).BackColor = Color.Transparent;
            this.SpecialDeprLabel.CheckBox = this.SpecialDeprCheckBox;
            this.SpecialDeprLabel.FocusControl = null;
            ((Control)this.SpecialDeprLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.SpecialDeprLabel).Location = new Point(180, 36);
            ((Control)this.SpecialDeprLabel).Margin = new Padding(0);
            ((Control)this.SpecialDeprLabel).Name = "SpecialDeprLabel";
            ((Control)this.SpecialDeprLabel).Size = new Size(103, 13);
            ((Control)this.SpecialDeprLabel).TabIndex = 1;
            ((Label)this.SpecialDeprLabel).Text = "Special Depreciation";
            ((Label)this.SpecialDeprLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.SpecialDeprCheckBox, null);
            ((Control)this.SpecialDeprCheckBox).Location = new Point(287, 35);
            ((Control)this.SpecialDeprCheckBox).Name = "SpecialDeprCheckBox";
            ((Control)this.SpecialDeprCheckBox).Size = new Size(25, 17);
            ((Control)this.SpecialDeprCheckBox).TabIndex = 1;
            this.SpecialDeprCheckBox.VLabel = this.SpecialDeprLabel;
            ((Control)this.SpecialDeprCheckBox).Click += new EventHandler(FieldChange);
            this.PerformanceDeprLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PerformanceDeprLabel.AutoTruncate = false;
            ((Control)this.PerformanceDeprLabel).BackColor = Color.Transparent;
            this.PerformanceDeprLabel.CheckBox = this.PerformanceDeprCheckBox;
            this.PerformanceDeprLabel.FocusControl = null;
            ((Control)this.PerformanceDeprLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.PerformanceDeprLabel).Location = new Point(114, 59);
            ((Control)this.PerformanceDeprLabel).Margin = new Padding(0);
            ((Control)this.PerformanceDeprLabel).Name = "PerformanceDeprLabel";
            ((Control)this.PerformanceDeprLabel).Size = new Size(169, 13);
            ((Control)this.PerformanceDeprLabel).TabIndex = 2;
            ((Label)this.PerformanceDeprLabel).Text = "Performance-related Depreciation";
            ((Label)this.PerformanceDeprLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.PerformanceDeprCheckBox, null);
            ((Control)this.PerformanceDeprCheckBox).Location = new Point(287, 58);
            ((Control)this.PerformanceDeprCheckBox).Name = "PerformanceDeprCheckBox";
            ((Control)this.PerformanceDeprCheckBox).Size = new Size(25, 17);
            ((Control)this.PerformanceDeprCheckBox).TabIndex = 2;
            this.PerformanceDeprCheckBox.VLabel = this.PerformanceDeprLabel;
            ((Control)this.PerformanceDeprCheckBox).Click += new EventHandler(FieldChange);
            this.ImputedInterestLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ImputedInterestLabel.AutoTruncate = false;
            ((Control)this.ImputedInterestLabel).BackColor = Color.Transparent;
            this.ImputedInterestLabel.CheckBox = this.ImputedInterestCheckBox;
            this.ImputedInterestLabel.FocusControl = null;
            ((Control)this.ImputedInterestLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.ImputedInterestLabel).Location = new Point(194, 82);
            ((Control)this.ImputedInterestLabel).Margin = new Padding(0);
            ((Control)this.ImputedInterestLabel).Name = "ImputedInterestLabel";
            ((Control)this.ImputedInterestLabel).Size = new Size(89, 13);
            ((Control)this.ImputedInterestLabel).TabIndex = 3;
            ((Label)this.ImputedInterestLabel).Text = "Imputed Interest";
            ((Label)this.ImputedInterestLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.ImputedInterestCheckBox, null);
            ((Control)this.ImputedInterestCheckBox).Location = new Point(287, 81);
            ((Control)this.ImputedInterestCheckBox).Name = "ImputedInterestCheckBox";
            ((Control)this.ImputedInterestCheckBox).Size = new Size(25, 17);
            ((Control)this.ImputedInterestCheckBox).TabIndex = 3;
            this.ImputedInterestCheckBox.VLabel = this.ImputedInterestLabel;
            ((Control)this.ImputedInterestCheckBox).Click += new EventHandler(FieldChange);
            this.CheckCostCentreLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CheckCostCentreLabel.AutoTruncate = false;
            ((Control)this.CheckCostCentreLabel).BackColor = Color.Transparent;
            this.CheckCostCentreLabel.CheckBox = this.CheckCostCentreCheckBox;
            this.CheckCostCentreLabel.FocusControl = (Control)this.CheckCostCentreCheckBox;
            ((Control)this.CheckCostCentreLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.CheckCostCentreLabel).Location = new Point(163, 105);
            ((Control)this.CheckCostCentreLabel).Margin = new Padding(0);
            ((Control)this.CheckCostCentreLabel).Name = "CheckCostCentreLabel";
            ((Control)this.CheckCostCentreLabel).Size = new Size(120, 13);
            ((Control)this.CheckCostCentreLabel).TabIndex = 4;
            ((Label)this.CheckCostCentreLabel).Text = "Mandatory Cost Centre";
            ((Label)this.CheckCostCentreLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.CheckCostCentreCheckBox, null);
            ((Control)this.CheckCostCentreCheckBox).Location = new Point(287, 104);
            ((Control)this.CheckCostCentreCheckBox).Name = "CheckCostCentreCheckBox";
            ((Control)this.CheckCostCentreCheckBox).Size = new Size(25, 17);
            ((Control)this.CheckCostCentreCheckBox).TabIndex = 4;
            this.CheckCostCentreCheckBox.VLabel = this.CheckCostCentreLabel;
            ((Control)this.CheckCostCentreCheckBox).Click += new EventHandler(FieldChange);
            this.AssetCodeChangableLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AssetCodeChangableLabel.AutoTruncate = false;
            ((Control)this.AssetCodeChangableLabel).BackColor = Color.Transparent;
            this.AssetCodeChangableLabel.CheckBox = this.AssetCodeChangableCheckBox;
            this.AssetCodeChangableLabel.FocusControl = (Control)this.AssetCodeChangableCheckBox;
            ((Control)this.AssetCodeChangableLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AssetCodeChangableLabel).Location = new Point(165, 128);
            ((Control)this.AssetCodeChangableLabel).Margin = new Padding(0);
            ((Control)this.AssetCodeChangableLabel).Name = "AssetCodeChangableLabel";
            ((Control)this.AssetCodeChangableLabel).Size = new Size(118, 13);
            ((Control)this.AssetCodeChangableLabel).TabIndex = 5;
            ((Label)this.AssetCodeChangableLabel).Text = "Asset code changeable";
            ((Label)this.AssetCodeChangableLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.AssetCodeChangableCheckBox, null);
            ((Control)this.AssetCodeChangableCheckBox).Location = new Point(287, 127);
            ((Control)this.AssetCodeChangableCheckBox).Name = "AssetCodeChangableCheckBox";
            ((Control)this.AssetCodeChangableCheckBox).Size = new Size(25, 17);
            ((Control)this.AssetCodeChangableCheckBox).TabIndex = 5;
            this.AssetCodeChangableCheckBox.VLabel = this.AssetCodeChangableLabel;
            ((Control)this.AssetCodeChangableCheckBox).Click += new EventHandler(FieldChange);
            this.InventoryCompanyLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.InventoryCompanyLabel.AutoTruncate = false;
            ((Control)this.InventoryCompanyLabel).BackColor = Color.Transparent;
            this.InventoryCompanyLabel.CheckBox = null;
            this.InventoryCompanyLabel.FocusControl = null;
            ((Control)this.InventoryCompanyLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.InventoryCompanyLabel).Location = new Point(180, 175);
            ((Control)this.InventoryCompanyLabel).Margin = new Padding(0);
            ((Control)this.InventoryCompanyLabel).Name = "InventoryCompanyLabel";
            ((Control)this.InventoryCompanyLabel).Size = new Size(103, 13);
            ((Control)this.InventoryCompanyLabel).TabIndex = 6;
            ((Label)this.InventoryCompanyLabel).Text = "Inventory Company";
            ((Label)this.InventoryCompanyLabel).TextAlign = ContentAlignment.MiddleRight;
            this.AnalysisCodeSplitLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AnalysisCodeSplitLabel.AutoTruncate = false;
            ((Control)this.AnalysisCodeSplitLabel).BackColor = Color.Transparent;
            this.AnalysisCodeSplitLabel.CheckBox = this.AnalysisCodeSplitCheckBox;
            this.AnalysisCodeSplitLabel.FocusControl = (Control)this.AnalysisCodeSplitCheckBox;
            ((Control)this.AnalysisCodeSplitLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AnalysisCodeSplitLabel).Location = new Point(186, 197);
            ((Control)this.AnalysisCodeSplitLabel).Margin = new Padding(0);
            ((Control)this.AnalysisCodeSplitLabel).Name = "AnalysisCodeSplitLabel";
            ((Control)this.AnalysisCodeSplitLabel).Size = new Size(97, 13);
            ((Control)this.AnalysisCodeSplitLabel).TabIndex = 7;
            ((Label)this.AnalysisCodeSplitLabel).Text = "Analysis Code Split";
            ((Label)this.AnalysisCodeSplitLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.AnalysisCodeSplitCheckBox, null);
            ((Control)this.AnalysisCodeSplitCheckBox).Location = new Point(287, 196);
            ((Control)this.AnalysisCodeSplitCheckBox).Name = "AnalysisCodeSplitCheckBox";
            ((Control)this.AnalysisCodeSplitCheckBox).Size = new Size(25, 17);
            ((Control)this.AnalysisCodeSplitCheckBox).TabIndex = 8;
            this.AnalysisCodeSplitCheckBox.VLabel = this.AnalysisCodeSplitLabel;
            ((Control)this.AnalysisCodeSplitCheckBox).Click += new EventHandler(AnalysisCodeSplitCheckBoxClick);
            this.SplitAnalysisCodeLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.SplitAnalysisCodeLabel.AutoTruncate = false;
            ((Control)this.SplitAnalysisCodeLabel).BackColor = Color.Transparent;
            this.SplitAnalysisCodeLabel.CheckBox = null;
            this.SplitAnalysisCodeLabel.FocusControl = null;
            ((Control)this.SplitAnalysisCodeLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.SplitAnalysisCodeLabel).Location = new Point(362, 197);
            ((Control)this.SplitAnalysisCodeLabel).Margin = new Padding(0);
            ((Control)this.SplitAnalysisCodeLabel).Name = "SplitAnalysisCodeLabel";
            ((Control)this.SplitAnalysisCodeLabel).Size = new Size(74, 13);
            ((Control)this.SplitAnalysisCodeLabel).TabIndex = 8;
            ((Label)this.SplitAnalysisCodeLabel).Text = "Analysis Code";
            ((Label)this.SplitAnalysisCodeLabel).TextAlign = ContentAlignment.MiddleRight;
            this.InventoryLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.InventoryLabel.AutoTruncate = false;
            ((Control)this.InventoryLabel).BackColor = Color.Transparent;
            this.InventoryLabel.CheckBox = this.InventoryCheckBox;
            this.InventoryLabel.FocusControl = (Control)this.InventoryCheckBox;
            ((Control)this.InventoryLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.InventoryLabel).Location = new Point(186, 151);
            ((Control)this.InventoryLabel).Margin = new Padding(0);
            ((Control)this.InventoryLabel).Name = "InventoryLabel";
            ((Control)this.InventoryLabel).Size = new Size(97, 13);
            ((Control)this.InventoryLabel).TabIndex = 11;
            ((Label)this.InventoryLabel).Text = "Scanner Inventory";
            ((Label)this.InventoryLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.InventoryCheckBox, null);
            ((Control)this.InventoryCheckBox).Location = new Point(287, 150);
            ((Control)this.InventoryCheckBox).Name = "InventoryCheckBox";
            ((Control)this.InventoryCheckBox).Size = new Size(25, 17);
            ((Control)this.InventoryCheckBox).TabIndex = 6;
            this.InventoryCheckBox.VLabel = this.InventoryLabel;
            ((Control)this.InventoryCheckBox).Click += new EventHandler(InventoryCheckBoxClick);
            this.InventoryCompanyNumberField.DecimalPlaces = 0;
            this.InventoryCompanyNumberField.EmptyValueAllowed = false;
            this.InventoryCompanyNumberField.IntegerOnly = true;
            ((Control)this.InventoryCompanyNumberField).Location = new Point(287, 171);
            ((TextBoxBase)this.InventoryCompanyNumberField).MaxLength = 5;
            this.InventoryCompanyNumberField.MinDigits = 0;
            ((Control)this.InventoryCompanyNumberField).Name = "InventoryCompanyNumberField";
            ((TVEdit)this.InventoryCompanyNumberField).Required = true;
            Color color = SystemColors.ActiveCaption;
            ((TVEdit)this.InventoryCompanyNumberField).RequiredColor = color;
            this.InventoryCompanyNumberField.ShowThousandSeparator = false;
            this.InventoryCompanyNumberField.ShowZero = false;
            ((Control)this.InventoryCompanyNumberField).Size = new Size(70, 21);
            ((Control)this.InventoryCompanyNumberField).TabIndex = 7;
            ((TextBox)this.InventoryCompanyNumberField).TextAlign = HorizontalAlignment.Right;
            ((Control)this.InventoryCompanyNumberField).TextChanged += new EventHandler(FieldChange);
            Color color1 = SystemColors.Info;
            this.SplitAnalysisCodeComboBox.AdditionalColor = color1;
            ((ComboBox)this.SplitAnalysisCodeComboBox).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ((ComboBox)this.SplitAnalysisCodeComboBox).AutoCompleteSource = AutoCompleteSource.ListItems;
            this.SplitAnalysisCodeComboBox.Delimiter = '|';
            this.SplitAnalysisCodeComboBox.DropDownColumns = 1;
            ((ComboBox)this.SplitAnalysisCodeComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            ((ComboBox)this.SplitAnalysisCodeComboBox).ItemHeight = 13;
            this.SplitAnalysisCodeComboBox.ItemIndex = -1;
            this.SplitAnalysisCodeComboBox.LicenseCode = (string)null;
            ((Control)this.SplitAnalysisCodeComboBox).Location = new Point(440, 193);
            ((Control)this.SplitAnalysisCodeComboBox).Name = "SplitAnalysisCodeComboBox";
            this.SplitAnalysisCodeComboBox.Required = true;
            Color color2 = SystemColors.ActiveCaption;
            this.SplitAnalysisCodeComboBox.RequiredColor = color2;
            ((Control)this.SplitAnalysisCodeComboBox).Size = new Size(121, 21);
            ((Control)this.SplitAnalysisCodeComboBox).TabIndex = 9;
            this.SplitAnalysisCodeComboBox.VItems = (VStringList)null;
            ((ComboBox)this.SplitAnalysisCodeComboBox).SelectionChangeCommitted += new EventHandler(FieldChange);
            ((ActionListProvider)this.ActionList1).SetAction(this.DetailTabSheet, null);
            this.DetailTabSheet.Controls.Add(this.BaseCurrencyLabel);
            this.DetailTabSheet.Controls.Add(this.OtherCurrenciesLabel);
            this.DetailTabSheet.Controls.Add(this.ConversionTableLabel);
            this.DetailTabSheet.Controls.Add(this.NominalLedgerLabel);
            this.DetailTabSheet.Controls.Add(this.AccountsForAcquLabel);
            this.DetailTabSheet.Controls.Add(this.AccountsForDispLabel);
            this.DetailTabSheet.Controls.Add(this.AcquisitionAccountsLabel);
            this.DetailTabSheet.Controls.Add(this.DisposalAccountsLabel);
            this.DetailTabSheet.Controls.Add(this.AssetTransferAccLabel);
            this.DetailTabSheet.Controls.Add(this.NominalLedgerEditPanel);
            this.DetailTabSheet.Controls.Add(this.AcquisitionAccountsGrid);
            this.DetailTabSheet.Controls.Add(this.DisposalAccountsGrid);
            this.DetailTabSheet.Controls.Add(this.OtherCurrenciesListBox);
            this.DetailTabSheet.Controls.Add(this.AccountsForAcquCheckBox);
            this.DetailTabSheet.Controls.Add(this.AccountsForDispCheckBox);
            this.DetailTabSheet.Controls.Add(this.BaseCurrencyComboBox);
            this.DetailTabSheet.Controls.Add(this.ConversionTableComboBox);
            this.DetailTabSheet.Controls.Add(this.AssetTransferAccEditPanel);
            this.DetailTabSheet.Controls.Add(this.AssetTransferAccShortEdit);
            this.DetailTabSheet.ImageIndex = 2;
            this.DetailTabSheet.Location = new Point(4, 22);
            this.DetailTabSheet.Name = "DetailTabSheet";
            this.DetailTabSheet.Size = new Size(779, 491);
            this.DetailTabSheet.TabIndex = 0;
            this.DetailTabSheet.Text = "Details";
            this.BaseCurrencyLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BaseCurrencyLabel.AutoTruncate = false;
            ((Control)this.BaseCurrencyLabel).BackColor = Color.Transparent;
            this.BaseCurrencyLabel.CheckBox = null;
            this.BaseCurrencyLabel.FocusControl = null;
            ((Control)this.BaseCurrencyLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.BaseCurrencyLabel).Location = new Point(101, 14);
            ((Control)this.BaseCurrencyLabel).Margin = new Padding(0);
            ((Control)this.BaseCurrencyLabel).Name = "BaseCurrencyLabel";
            ((Control)this.BaseCurrencyLabel).Size = new Size(77, 13);
            ((Control)this.BaseCurrencyLabel).TabIndex = 0;
            ((Label)this.BaseCurrencyLabel).Text = "Base Currency";
            ((Label)this.BaseCurrencyLabel).TextAlign = ContentAlignment.MiddleRight;
            this.OtherCurrenciesLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.OtherCurrenciesLabel.AutoTruncate = false;
            ((Control)this.OtherCurrenciesLabel).BackColor = Color.Transparent;
            this.OtherCurrenciesLabel.CheckBox = null;
            this.OtherCurrenciesLabel.FocusControl = null;
            ((Control)this.OtherCurrenciesLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.OtherCurrenciesLabel).Location = new Point(89, 37);
            ((Control)this.OtherCurrenciesLabel).Margin = new Padding(0);
            ((Control)this.OtherCurrenciesLabel).Name = "OtherCurrenciesLabel";
            ((Control)this.OtherCurrenciesLabel).Size = new Size(89, 13);
            ((Control)this.OtherCurrenciesLabel).TabIndex = 1;
            ((Label)this.OtherCurrenciesLabel).Text = "Other Currencies";
            ((Label)this.OtherCurrenciesLabel).TextAlign = ContentAlignment.MiddleRight;
            this.ConversionTableLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ConversionTableLabel.AutoTruncate = false;
            ((Control)this.ConversionTableLabel).BackColor = Color.Transparent;
            this.ConversionTableLabel.CheckBox = null;
            this.ConversionTableLabel.FocusControl = null;
            ((Control)this.ConversionTableLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.ConversionTableLabel).Location = new Point(88, 106);
            ((Control)this.ConversionTableLabel).Margin = new Padding(0);
            ((Control)this.ConversionTableLabel).Name = "ConversionTableLabel";
            ((Control)this.ConversionTableLabel).Size = new Size(90, 13);
            ((Control)this.ConversionTableLabel).TabIndex = 2;
            ((Label)this.ConversionTableLabel).Text = "Conversion Table";
            ((Label)this.ConversionTableLabel).TextAlign = ContentAlignment.MiddleRight;
            this.NominalLedgerLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.NominalLedgerLabel.AutoTruncate = false;
            ((Control)this.NominalLedgerLabel).BackColor = Color.Transparent;
            this.NominalLedgerLabel.CheckBox = null;
            this.NominalLedgerLabel.FocusControl = null;
            ((Control)this.NominalLedgerLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.NominalLedgerLabel).Location = new Point(98, 129);
            ((Control)this.NominalLedgerLabel).Margin = new Padding(0);
            ((Control)this.NominalLedgerLabel).Name = "NominalLedgerLabel";
            ((Control)this.NominalLedgerLabel).Size = new Size(80, 13);
            ((Control)this.NominalLedgerLabel).TabIndex = 3;
            ((Label)this.NominalLedgerLabel).Text = "Nominal Ledger";
            ((Label)this.NominalLedgerLabel).TextAlign = ContentAlignment.MiddleRight;
            this.AccountsForAcquLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AccountsForAcquLabel.AutoTruncate = false;
            ((Control)this.AccountsForAcquLabel).BackColor = Color.Transparent;
            this.AccountsForAcquLabel.CheckBox = this.AccountsForAcquCheckBox;
            this.AccountsForAcquLabel.FocusControl = null;
            ((Control)this.AccountsForAcquLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AccountsForAcquLabel).Location = new Point(22, 159);
            ((Control)this.AccountsForAcquLabel).Margin = new Padding(0);
            ((Control)this.AccountsForAcquLabel).Name = "AccountsForAcquLabel";
            ((Control)this.AccountsForAcquLabel).Size = new Size(156, 13);
            ((Control)this.AccountsForAcquLabel).TabIndex = 4;
            ((Label)this.AccountsForAcquLabel).Text = "Offset Accounts for Acquisition";
            ((Label)this.AccountsForAcquLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.AccountsForAcquCheckBox, null);
            ((Control)this.AccountsForAcquCheckBox).Location = new Point(182, 158);
            ((Control)this.AccountsForAcquCheckBox).Name = "AccountsForAcquCheckBox";
            ((Control)this.AccountsForAcquCheckBox).Size = new Size(27, 17);
            ((Control)this.AccountsForAcquCheckBox).TabIndex = 4;
            this.AccountsForAcquCheckBox.VLabel = this.AccountsForAcquLabel;
            ((Control)this.AccountsForAcquCheckBox).Click += new EventHandler(AccountsForAcquCheckBoxClick);
            this.AccountsForDispLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AccountsForDispLabel.AutoTruncate = false;
            ((Control)this.AccountsForDispLabel).BackColor = Color.Transparent;
            this.AccountsForDispLabel.CheckBox = this.AccountsForDispCheckBox;
            this.AccountsForDispLabel.FocusControl = null;
            ((Control)this.AccountsForDispLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AccountsForDispLabel).Location = new Point(34, 276);
            ((Control)this.AccountsForDispLabel).Margin = new Padding(0);
            ((Control)this.AccountsForDispLabel).Name = "AccountsForDispLabel";
            ((Control)this.AccountsForDispLabel).Size = new Size(144, 13);
            ((Control)this.AccountsForDispLabel).TabIndex = 5;
            ((Label)this.AccountsForDispLabel).Text = "Offset Accounts for Disposal";
            ((Label)this.AccountsForDispLabel).TextAlign = ContentAlignment.MiddleRight;
            ((ActionListProvider)this.ActionList1).SetAction(this.AccountsForDispCheckBox, null);
            ((Control)this.AccountsForDispCheckBox).Location = new Point(182, 275);
            ((Control)this.AccountsForDispCheckBox).Name = "AccountsForDispCheckBox";
            ((Control)this.AccountsForDispCheckBox).Size = new Size(27, 17);
            ((Control)this.AccountsForDispCheckBox).TabIndex = 6;
            this.AccountsForDispCheckBox.VLabel = this.AccountsForDispLabel;
            ((Control)this.AccountsForDispCheckBox).Click += new EventHandler(AccountsForDispCheckBoxClick);
            this.AcquisitionAccountsLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AcquisitionAccountsLabel.AutoTruncate = false;
            ((Control)this.AcquisitionAccountsLabel).BackColor = Color.Transparent;
            this.AcquisitionAccountsLabel.CheckBox = null;
            this.AcquisitionAccountsLabel.FocusControl = null;
            ((Control)this.AcquisitionAccountsLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AcquisitionAccountsLabel).Location = new Point(271, 160);
            ((Control)this.AcquisitionAccountsLabel).Margin = new Padding(0);
            ((Control)this.AcquisitionAccountsLabel).Name = "AcquisitionAccountsLabel";
            ((Control)this.AcquisitionAccountsLabel).Size = new Size(85, 13);
            ((Control)this.AcquisitionAccountsLabel).TabIndex = 6;
            ((Label)this.AcquisitionAccountsLabel).Text = "Offset Accounts";
            ((Label)this.AcquisitionAccountsLabel).TextAlign = ContentAlignment.MiddleRight;
            this.DisposalAccountsLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DisposalAccountsLabel.AutoTruncate = false;
            ((Control)this.DisposalAccountsLabel).BackColor = Color.Transparent;
            this.DisposalAccountsLabel.CheckBox = null;
            this.DisposalAccountsLabel.FocusControl = null;
            ((Control)this.DisposalAccountsLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.DisposalAccountsLabel).Location = new Point(271, 277);
            ((Control)this.DisposalAccountsLabel).Margin = new Padding(0);
            ((Control)this.DisposalAccountsLabel).Name = "DisposalAccountsLabel";
            ((Control)this.DisposalAccountsLabel).Size = new Size(85, 13);
            ((Control)this.DisposalAccountsLabel).TabIndex = 7;
            ((Label)this.DisposalAccountsLabel).Text = "Offset Accounts";
            ((Label)this.DisposalAccountsLabel).TextAlign = ContentAlignment.MiddleRight;
            this.AssetTransferAccLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AssetTransferAccLabel.AutoTruncate = false;
            ((Control)this.AssetTransferAccLabel).BackColor = Color.Transparent;
            this.AssetTransferAccLabel.CheckBox = null;
            this.AssetTransferAccLabel.FocusControl = null;
            ((Control)this.AssetTransferAccLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AssetTransferAccLabel).Location = new Point(-6, 393);
            ((Control)this.AssetTransferAccLabel).Margin = new Padding(0);
            ((Control)this.AssetTransferAccLabel).Name = "AssetTransferAccLabel";
            ((Control)this.AssetTransferAccLabel).Size = new Size(184, 13);
            ((Control)this.AssetTransferAccLabel).TabIndex = 8;
            ((Label)this.AssetTransferAccLabel).Text = "Intermediate Acc. for Asset Transfer";
            ((Label)this.AssetTransferAccLabel).TextAlign = ContentAlignment.MiddleRight;
            this.NominalLedgerEditPanel.Bitmap = (Image)null;
            ((Control)this.NominalLedgerEditPanel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.NominalLedgerEditPanel).Location = new Point(182, 125);
            this.NominalLedgerEditPanel.MaxLength = 32767;
            ((Control)this.NominalLedgerEditPanel).Name = "NominalLedgerEditPanel";
            this.NominalLedgerEditPanel.Required = false;
            Color color3 = SystemColors.ActiveCaption;
            this.NominalLedgerEditPanel.RequiredColor = color3;
            ((Control)this.NominalLedgerEditPanel).Size = new Size(121, 21);
            ((Control)this.NominalLedgerEditPanel).TabIndex = 3;
            this.NominalLedgerEditPanel.OnPanelExit += new PanelExitEventHandler(NominalLedgerEditPanelPanelExit);
            this.NominalLedgerEditPanel.OnButtonClick += new ButtonClickEventHandler(NominalLedgerEditPanelButtonClick);
            this.AcquisitionAccountsGrid.AdditionalExcelInfo = (string)null;
            this.AcquisitionAccountsGrid.AdvanceOnEnter = true;
            Color control = SystemColors.Control;
            ((DataGridView)this.AcquisitionAccountsGrid).BackgroundColor = control;
            this.AcquisitionAccountsGrid.ColumnHidden = (StringCollection)componentResourceManager.GetObject("AcquisitionAccountsGrid.ColumnHidden");
            this.AcquisitionAccountsGrid.ColumnHide = (StringCollection)componentResourceManager.GetObject("AcquisitionAccountsGrid.ColumnHide");
            dataGridViewColumnArray2 = new DataGridViewColumn[] { this.AcquisitionAccountsGrid_column_0, this.AcquisitionAccountsGrid_column_1, this.AcquisitionAccountsGrid_column_2 };
            ((DataGridView)this.AcquisitionAccountsGrid).Columns.AddRange(dataGridViewColumnArray2);
            ((Control)this.AcquisitionAccountsGrid).ContextMenuStrip = this.AcquisitionAccountsPopupMenu;
            ((DataGridView)this.AcquisitionAccountsGrid).EditMode = DataGridViewEditMode.EditOnEnter;
            this.AcquisitionAccountsGrid.EditorMode = false;
            this.AcquisitionAccountsGrid.FixedCols = 0;
            this.AcquisitionAccountsGrid.GridImages = (ImageList)null;
            ((Control)this.AcquisitionAccountsGrid).Location = new Point(360, 155);
            ((Control)this.AcquisitionAccountsGrid).Name = "AcquisitionAccountsGrid";
            this.AcquisitionAccountsGrid.RowsCount = 1;
            ((DataGridView)this.AcquisitionAccountsGrid).RowTemplate.Height = 21;
            ((DataGridView)this.AcquisitionAccountsGrid).SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.AcquisitionAccountsGrid.ShowMaxMinDate = false;
            this.AcquisitionAccountsGrid.ShowZero = false;
            ((Control)this.AcquisitionAccountsGrid).Size = new Size(345, 109);
            ((Control)this.AcquisitionAccountsGrid).TabIndex = 5;
            this.AcquisitionAccountsGrid.VFixedColumns = 0;
            this.AcquisitionAccountsGrid.VRowSelection = false;
            this.AcquisitionAccountsGrid.OnCheckBoxClick += new OnCheckBoxClickEvent(AcquisitionAccountsGridCheckBoxClick);
            this.AcquisitionAccountsGrid.OnCanEditCell += new OnCanEditCellEvent(AcquisitionAccountsGridVOnCanEditCell);
            this.AcquisitionAccountsGrid.OnGetFormatType += new OnGetFormatTypeEvent(AcquisitionAccountsGridGetFormatType);
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_0).HeaderText = "Code";
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_0).Name = "AcquisitionAccountsGrid_column_0";
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_0).Width = 65;
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_1).HeaderText = "Name";
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_1).Name = "AcquisitionAccountsGrid_column_1";
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_1).Width = 170;
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_2).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_2).HeaderText = "Standard";
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_2).MinimumWidth = 50;
            ((DataGridViewColumn)this.AcquisitionAccountsGrid_column_2).Name = "AcquisitionAccountsGrid_column_2";
            toolStripItemArray2 = new ToolStripItem[] { this.AddAccount1, this.RemoveAccount1 };
            this.AcquisitionAccountsPopupMenu.Items.AddRange(toolStripItemArray2);
            this.AcquisitionAccountsPopupMenu.Name = "AccountsPopupMenu";
            this.AcquisitionAccountsPopupMenu.Size = new Size(166, 48);
            this.AcquisitionAccountsPopupMenu.Opening += new CancelEventHandler(AcquisitionAccountsPopupMenuPopup);
            ((ActionListProvider)this.ActionList1).SetAction(this.AddAccount1, this.AddAccountAction);
            Color white = Color.White;
            this.AddAccount1.ImageTransparentColor = white;
            this.AddAccount1.Name = "AddAccount1";
            this.AddAccount1.Size = new Size(165, 22);
            this.AddAccount1.Text = "Add Account";
            ((ActionListProvider)this.ActionList1).SetAction(this.RemoveAccount1, this.RemoveAccountAction);
            Color color4 = Color.White;
            this.RemoveAccount1.ImageTransparentColor = color4;
            this.RemoveAccount1.Name = "RemoveAccount1";
            this.RemoveAccount1.Size = new Size(165, 22);
            this.RemoveAccount1.Text = "Remove Account";
            this.DisposalAccountsGrid.AdditionalExcelInfo = (string)null;
            this.DisposalAccountsGrid.AdvanceOnEnter = true;
            Color color5 = SystemColors.Control;
            ((DataGridView)this.DisposalAccountsGrid).BackgroundColor = color5;
            this.DisposalAccountsGrid.ColumnHidden = (StringCollection)componentResourceManager.GetObject("DisposalAccountsGrid.ColumnHidden");
            this.DisposalAccountsGrid.ColumnHide = (StringCollection)componentResourceManager.GetObject("DisposalAccountsGrid.ColumnHide");
            dataGridViewColumnArray = new DataGridViewColumn[] { this.DisposalAccountsGrid_column_0, this.DisposalAccountsGrid_column_1, this.DisposalAccountsGrid_column_2 };
            ((DataGridView)this.DisposalAccountsGrid).Columns.AddRange(dataGridViewColumnArray);
            ((Control)this.DisposalAccountsGrid).ContextMenuStrip = this.DisposalAccountsPopupMenu;
            ((DataGridView)this.DisposalAccountsGrid).EditMode = DataGridViewEditMode.EditOnEnter;
            this.DisposalAccountsGrid.EditorMode = false;
            this.DisposalAccountsGrid.FixedCols = 0;
            this.DisposalAccountsGrid.GridImages = (ImageList)null;
            ((Control)this.DisposalAccountsGrid).Location = new Point(360, 272);
            ((Control)this.DisposalAccountsGrid).Name = "DisposalAccountsGrid";
            this.DisposalAccountsGrid.RowsCount = 1;
            ((DataGridView)this.DisposalAccountsGrid).RowTemplate.Height = 21;
            ((DataGridView)this.DisposalAccountsGrid).SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DisposalAccountsGrid.ShowMaxMinDate = false;
            this.DisposalAccountsGrid.ShowZero = false;
            ((Control)this.DisposalAccountsGrid).Size = new Size(345, 109);
            ((Control)this.DisposalAccountsGrid).TabIndex = 7;
            this.DisposalAccountsGrid.VFixedColumns = 0;
            this.DisposalAccountsGrid.VRowSelection = false;
            this.DisposalAccountsGrid.OnCheckBoxClick += new OnCheckBoxClickEvent(DisposalAccountsGridCheckBoxClick);
            this.DisposalAccountsGrid.OnCanEditCell += new OnCanEditCellEvent(DisposalAccountsGridVOnCanEditCell);
            this.DisposalAccountsGrid.OnGetFormatType += new OnGetFormatTypeEvent(DisposalAccountsGridGetFormatType);
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_0).HeaderText = "Code";
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_0).Name = "DisposalAccountsGrid_column_0";
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_0).Width = 65;
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_1).HeaderText = "Name";
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_1).Name = "DisposalAccountsGrid_column_1";
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_1).Width = 170;
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_2).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_2).HeaderText = "Standard";
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_2).MinimumWidth = 50;
            ((DataGridViewColumn)this.DisposalAccountsGrid_column_2).Name = "DisposalAccountsGrid_column_2";
            toolStripItemArray = new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 };
            this.DisposalAccountsPopupMenu.Items.AddRange(toolStripItemArray);
            this.DisposalAccountsPopupMenu.Name = "AccountsPopupMenu";
            this.DisposalAccountsPopupMenu.Size = new Size(166, 48);
            this.DisposalAccountsPopupMenu.Opening += new CancelEventHandler(DisposalAccountsPopupMenuPopup);
            ((ActionListProvider)this.ActionList1).SetAction(this.toolStripMenuItem1, this.AddAccountAction);
            Color white1 = Color.White;
            this.toolStripMenuItem1.ImageTransparentColor = white1;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(165, 22);
            this.toolStripMenuItem1.Text = "Add Account";
            ((ActionListProvider)this.ActionList1).SetAction(this.toolStripMenuItem2, this.RemoveAccountAction);
            Color color6 = Color.White;
            this.toolStripMenuItem2.ImageTransparentColor = color6;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(165, 22);
            this.toolStripMenuItem2.Text = "Remove Account";
            this.OtherCurrenciesListBox.ContextMenuStrip = this.CurrenciesPopupMenu;
            this.OtherCurrenciesListBox.Location = new Point(182, 33);
            this.OtherCurrenciesListBox.Name = "OtherCurrenciesListBox";
            this.OtherCurrenciesListBox.Size = new Size(121, 56);
            this.OtherCurrenciesListBox.TabIndex = 1;
            this.OtherCurrenciesListBox.KeyDown += new KeyEventHandler(OtherCurrenciesListBoxKeyDown);
            toolStripItemArray = new ToolStripItem[] { this.AddCurrency1, this.RemoveCurrency1 };
            this.CurrenciesPopupMenu.Items.AddRange(toolStripItemArray);
            this.CurrenciesPopupMenu.Name = "CurrenciesPopupMenu";
            this.CurrenciesPopupMenu.Size = new Size(169, 48);
            this.CurrenciesPopupMenu.Opening += new CancelEventHandler(CurrenciesPopupMenuPopup);
            ((ActionListProvider)this.ActionList1).SetAction(this.AddCurrency1, this.AddCurrencyAction);
            Color color7 = Color.White;
            this.AddCurrency1.ImageTransparentColor = color7;
            this.AddCurrency1.Name = "AddCurrency1";
            this.AddCurrency1.Size = new Size(168, 22);
            this.AddCurrency1.Text = "Add Currency";
            ((ActionListProvider)this.ActionList1).SetAction(this.RemoveCurrency1, this.RemoveCurrencyAction);
            Color color8 = Color.White;
            this.RemoveCurrency1.ImageTransparentColor = color8;
            this.RemoveCurrency1.Name = "RemoveCurrency1";
            this.RemoveCurrency1.Size = new Size(168, 22);
            this.RemoveCurrency1.Text = "Remove Currency";
            Color additionalColor1 = SystemColors.Info;
            this.BaseCurrencyComboBox.AdditionalColor = additionalColor1;
            ((ComboBox)this.BaseCurrencyComboBox).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ((ComboBox)this.BaseCurrencyComboBox).AutoCompleteSource = AutoCompleteSource.ListItems;
            this.BaseCurrencyComboBox.Delimiter = '|';
            this.BaseCurrencyComboBox.DropDownColumns = 1;
            ((ComboBox)this.BaseCurrencyComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            ((ComboBox)this.BaseCurrencyComboBox).ItemHeight = 13;
            this.BaseCurrencyComboBox.ItemIndex = -1;
            this.BaseCurrencyComboBox.LicenseCode = (string)null;
            ((Control)this.BaseCurrencyComboBox).Location = new Point(182, 10);
            ((Control)this.BaseCurrencyComboBox).Name = "BaseCurrencyComboBox";
            this.BaseCurrencyComboBox.Required = false;
            Color requiredColor1 = SystemColors.ActiveCaption;
            this.BaseCurrencyComboBox.RequiredColor = requiredColor1;
            ((Control)this.BaseCurrencyComboBox).Size = new Size(121, 21);
            ((Control)this.BaseCurrencyComboBox).TabIndex = 0;
            this.BaseCurrencyComboBox.VItems = (VStringList)null;
            ((ComboBox)this.BaseCurrencyComboBox).SelectionChangeCommitted += new EventHandler(BaseCurrencyComboBoxChange);
            Color additionalColor2 = SystemColors.Info;
            this.ConversionTableComboBox.AdditionalColor = additionalColor2;
            ((ComboBox)this.ConversionTableComboBox).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ((ComboBox)this.ConversionTableComboBox).AutoCompleteSource = AutoCompleteSource.ListItems;
            this.ConversionTableComboBox.Delimiter = '|';
            this.ConversionTableComboBox.DropDownColumns = 1;
            ((ComboBox)this.ConversionTableComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            ((ComboBox)this.ConversionTableComboBox).ItemHeight = 13;
            this.ConversionTableComboBox.ItemIndex = -1;
            this.ConversionTableComboBox.LicenseCode = (string)null;
            ((Control)this.ConversionTableComboBox).Location = new Point(182, 102);
            ((Control)this.ConversionTableComboBox).Name = "ConversionTableComboBox";
            this.ConversionTableComboBox.Required = false;
            Color requiredColor2 = SystemColors.ActiveCaption;
            this.ConversionTableComboBox.RequiredColor = requiredColor2;
            ((Control)this.ConversionTableComboBox).Size = new Size(121, 21);
            ((Control)this.ConversionTableComboBox).TabIndex = 2;
            this.ConversionTableComboBox.VItems = (VStringList)null;
            ((ComboBox)this.ConversionTableComboBox).SelectionChangeCommitted += new EventHandler(FieldChange);
            this.AssetTransferAccEditPanel.Bitmap = (Image)null;
            ((Control)this.AssetTransferAccEditPanel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AssetTransferAccEditPanel).Location = new Point(182, 389);
            this.AssetTransferAccEditPanel.MaxLength = 32767;
            ((Control)this.AssetTransferAccEditPanel).Name = "AssetTransferAccEditPanel";
            this.AssetTransferAccEditPanel.Required = true;
            Color color9 = SystemColors.ActiveCaption;
            this.AssetTransferAccEditPanel.RequiredColor = color9;
            ((Control)this.AssetTransferAccEditPanel).Size = new Size(171, 21);
            ((Control)this.AssetTransferAccEditPanel).TabIndex = 8;
            this.AssetTransferAccEditPanel.OnPanelExit += new PanelExitEventHandler(AssetTransferAccEditPanelPanelExit);
            this.AssetTransferAccEditPanel.OnButtonClick += new ButtonClickEventHandler(AssetTransferAccEditPanelButtonClick);
            ((Control)this.AssetTransferAccShortEdit).Enabled = false;
            ((Control)this.AssetTransferAccShortEdit).Location = new Point(360, 389);
            ((Control)this.AssetTransferAccShortEdit).Name = "AssetTransferAccShortEdit";
            this.AssetTransferAccShortEdit.Required = false;
            Color color10 = SystemColors.ActiveCaption;
            this.AssetTransferAccShortEdit.RequiredColor = color10;
            ((Control)this.AssetTransferAccShortEdit).Size = new Size(345, 21);
            ((Control)this.AssetTransferAccShortEdit).TabIndex = 9;
            ((ActionListProvider)this.ActionList1).SetAction(this.NumberRangeTabSheet, null);
            this.NumberRangeTabSheet.Controls.Add(this.AllocationLabel);
            this.NumberRangeTabSheet.Controls.Add(this.PrefixLabel);
            this.NumberRangeTabSheet.Controls.Add(this.StartNumberLabel);
            this.NumberRangeTabSheet.Controls.Add(this.IncrementLabel);
            this.NumberRangeTabSheet.Controls.Add(this.ToNumberLabel);
            this.NumberRangeTabSheet.Controls.Add(this.LastNumberLabel);
            this.NumberRangeTabSheet.Controls.Add(this.DigitsLabel);
            this.NumberRangeTabSheet.Controls.Add(this.ZerosLabel);
            this.NumberRangeTabSheet.Controls.Add(this.AllocationComboBox);
            this.NumberRangeTabSheet.Controls.Add(this.PrefixEdit);
            this.NumberRangeTabSheet.Controls.Add(this.StartNumberNumberField);
            this.NumberRangeTabSheet.Controls.Add(this.IncrementNumberField);
            this.NumberRangeTabSheet.Controls.Add(this.ToNumberNumberField);
            this.NumberRangeTabSheet.Controls.Add(this.LastNumberNumberField);
            this.NumberRangeTabSheet.Controls.Add(this.DigitsNumberField);
            this.NumberRangeTabSheet.Controls.Add(this.LeadingZerosCheckBox);
            this.NumberRangeTabSheet.Controls.Add(this.BitBtn1);
            this.NumberRangeTabSheet.ImageIndex = 1;
            this.NumberRangeTabSheet.Location = new Point(4, 22);
            this.NumberRangeTabSheet.Name = "NumberRangeTabSheet";
            this.NumberRangeTabSheet.Size = new Size(779, 491);
            this.NumberRangeTabSheet.TabIndex = 2;
            this.NumberRangeTabSheet.Text = "Assets Number Range";
            this.AllocationLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.AllocationLabel.AutoTruncate = false;
            ((Control)this.AllocationLabel).BackColor = Color.Transparent;
            this.AllocationLabel.CheckBox = null;
            this.AllocationLabel.FocusControl = null;
            ((Control)this.AllocationLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.AllocationLabel).Location = new Point(-1, 14);
            ((Control)this.AllocationLabel).Margin = new Padding(0);
            ((Control)this.AllocationLabel).Name = "AllocationLabel";
            ((Control)this.AllocationLabel).Size = new Size(179, 13);
            ((Control)this.AllocationLabel).TabIndex = 0;
            ((Label)this.AllocationLabel).Text = "Autom. Allocation of Asset Numbers";
            ((Label)this.AllocationLabel).TextAlign = ContentAlignment.MiddleRight;
            this.PrefixLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.PrefixLabel.AutoTruncate = false;
            ((Control)this.PrefixLabel).BackColor = Color.Transparent;
            this.PrefixLabel.CheckBox = null;
            this.PrefixLabel.FocusControl = null;
            ((Control)this.PrefixLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.PrefixLabel).Location = new Point(85, 37);
            ((Control)this.PrefixLabel).Margin = new Padding(0);
            ((Control)this.PrefixLabel).Name = "PrefixLabel";
            ((Control)this.PrefixLabel).Size = new Size(93, 13);
            ((Control)this.PrefixLabel).TabIndex = 1;
            ((Label)this.PrefixLabel).Text = "Prefix of Numbers";
            ((Label)this.PrefixLabel).TextAlign = ContentAlignment.MiddleRight;
            this.StartNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.StartNumberLabel.AutoTruncate = false;
            ((Control)this.StartNumberLabel).BackColor = Color.Transparent;
            this.StartNumberLabel.CheckBox = null;
            this.StartNumberLabel.FocusControl = null;
            ((Control)this.StartNumberLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.StartNumberLabel).Location = new Point(77, 83);
            ((Control)this.StartNumberLabel).Margin = new Padding(0);
            ((Control)this.StartNumberLabel).Name = "StartNumberLabel";
            ((Control)this.StartNumberLabel).Size = new Size(101, 13);
            ((Control)this.StartNumberLabel).TabIndex = 2;
            ((Label)this.StartNumberLabel).Text = "Start Asset Number";
            ((Label)this.StartNumberLabel).TextAlign = ContentAlignment.MiddleRight;
            this.IncrementLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.IncrementLabel.AutoTruncate = false;
            ((Control)this.IncrementLabel).BackColor = Color.Transparent;
            this.IncrementLabel.CheckBox = null;
            this.IncrementLabel.FocusControl = null;
            ((Control)this.IncrementLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.IncrementLabel).Location = new Point(122, 106);
            ((Control)this.IncrementLabel).Margin = new Padding(0);
            ((Control)this.IncrementLabel).Name = "IncrementLabel";
            ((Control)this.IncrementLabel).Size = new Size(56, 13);
            ((Control)this.IncrementLabel).TabIndex = 3;
            ((Label)this.IncrementLabel).Text = "Increment";
            ((Label)this.IncrementLabel).TextAlign = ContentAlignment.MiddleRight;
            this.ToNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ToNumberLabel.AutoTruncate = false;
            ((Control)this.ToNumberLabel).BackColor = Color.Transparent;
            this.ToNumberLabel.CheckBox = null;
            this.ToNumberLabel.FocusControl = null;
            ((Control)this.ToNumberLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.ToNumberLabel).Location = new Point(425, 83);
            ((Control)this.ToNumberLabel).Margin = new Padding(0);
            ((Control)this.ToNumberLabel).Name = "ToNumberLabel";
            ((Control)this.ToNumberLabel).Size = new Size(89, 13);
            ((Control)this.ToNumberLabel).TabIndex = 4;
            ((Label)this.ToNumberLabel).Text = "To Asset Number";
            ((Label)this.ToNumberLabel).TextAlign = ContentAlignment.MiddleRight;
            this.LastNumberLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.LastNumberLabel.AutoTruncate = false;
            ((Control)this.LastNumberLabel).BackColor = Color.Transparent;
            this.LastNumberLabel.CheckBox = null;
            this.LastNumberLabel.FocusControl = null;
            ((Control)this.LastNumberLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.LastNumberLabel).Location = new Point(372, 106);
            ((Control)this.LastNumberLabel).Margin = new Padding(0);
            ((Control)this.LastNumberLabel).Name = "LastNumberLabel";
            ((Control)this.LastNumberLabel).Size = new Size(142, 13);
            ((Control)this.LastNumberLabel).TabIndex = 5;
            ((Label)this.LastNumberLabel).Text = "Last assigned Asset Number";
            ((Label)this.LastNumberLabel).TextAlign = ContentAlignment.MiddleRight;
            this.DigitsLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.DigitsLabel.AutoTruncate = false;
            ((Control)this.DigitsLabel).BackColor = Color.Transparent;
            this.DigitsLabel.CheckBox = null;
            this.DigitsLabel.FocusControl = null;
            ((Control)this.DigitsLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.DigitsLabel).Location = new Point(92, 60);
            ((Control)this.DigitsLabel).Margin = new Padding(0);
            ((Control)this.DigitsLabel).Name = "DigitsLabel";
            ((Control)this.DigitsLabel).Size = new Size(86, 13);
            ((Control)this.DigitsLabel).TabIndex = 6;
            ((Label)this.DigitsLabel).Text = "Number of Digits";
            ((Label)this.DigitsLabel).TextAlign = ContentAlignment.MiddleRight;
            this.ZerosLabel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ZerosLabel.AutoTruncate = false;
            ((Control)this.ZerosLabel).BackColor = Color.Transparent;
            this.ZerosLabel.CheckBox = null;
            this.ZerosLabel.FocusControl = null;
            ((Control)this.ZerosLabel).Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            ((Control)this.ZerosLabel).Location = new Point(440, 59);
            ((Control)this.ZerosLabel).Margin = new Padding(0);
            ((Control)this.ZerosLabel).Name = "ZerosLabel";
            ((Control)this.ZerosLabel).Size = new Size(74, 13);
            ((Control)this.ZerosLabel).TabIndex = 7;
            ((Label)this.ZerosLabel).Text = "Leading Zeros";
            ((Label)this.ZerosLabel).TextAlign = ContentAlignment.MiddleRight;
            Color color11 = SystemColors.Info;
            this.AllocationComboBox.AdditionalColor = color11;
            ((ComboBox)this.AllocationComboBox).AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            ((ComboBox)this.AllocationComboBox).AutoCompleteSource = AutoCompleteSource.ListItems;
            this.AllocationComboBox.Delimiter = '|';
            this.AllocationComboBox.DropDownColumns = 1;
            ((ComboBox)this.AllocationComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
            ((ComboBox)this.AllocationComboBox).ItemHeight = 13;
            this.AllocationComboBox.ItemIndex = -1;
            this.AllocationComboBox.LicenseCode = (string)null;
            ((Control)this.AllocationComboBox).Location = new Point(182, 10);
            ((Control)this.AllocationComboBox).Name = "AllocationComboBox";
            this.AllocationComboBox.Required = false;
            Color requiredColor3 = SystemColors.ActiveCaption;
            this.AllocationComboBox.RequiredColor = requiredColor3;
            ((Control)this.AllocationComboBox).Size = new Size(121, 21);
            ((Control)this.AllocationComboBox).TabIndex = 0;
            this.AllocationComboBox.VItems = (VStringList)null;
            ((ComboBox)this.AllocationComboBox).SelectionChangeCommitted += new EventHandler(AllocationComboBoxChange);
            ((Control)this.PrefixEdit).Location = new Point(182, 33);
            ((TextBoxBase)this.PrefixEdit).MaxLength = 10;
            ((Control)this.PrefixEdit).Name = "PrefixEdit";
            this.PrefixEdit.Required = false;
            Color color12 = SystemColors.ActiveCaption;
            this.PrefixEdit.RequiredColor = color12;
            ((Control)this.PrefixEdit).Size = new Size(121, 21);
            ((Control)this.PrefixEdit).TabIndex = 1;
            ((Control)this.PrefixEdit).TextChanged += new EventHandler(FieldChange);
            ((Control)this.PrefixEdit).Leave += new EventHandler(PrefixEditExit);
            this.StartNumberNumberField.DecimalPlaces = 0;
            this.StartNumberNumberField.EmptyValueAllowed = false;
            this.StartNumberNumberField.IntegerOnly = true;
            ((Control)this.StartNumberNumberField).Location = new Point(182, 79);
            ((TextBoxBase)this.StartNumberNumberField).MaxLength = 15;
            this.StartNumberNumberField.MinDigits = 0;
            ((Control)this.StartNumberNumberField).Name = "StartNumberNumberField";
            ((TVEdit)this.StartNumberNumberField).Required = false;
            Color color13 = SystemColors.ActiveCaption;
            ((TVEdit)this.StartNumberNumberField).RequiredColor = color13;
            this.StartNumberNumberField.ShowThousandSeparator = false;
            this.StartNumberNumberField.ShowZero = false;
            ((Control)this.StartNumberNumberField).Size = new Size(121, 21);
            ((Control)this.StartNumberNumberField).TabIndex = 4;
            ((TextBox)this.StartNumberNumberField).TextAlign = HorizontalAlignment.Right;
            ((Control)this.StartNumberNumberField).TextChanged += new EventHandler(FieldChange);
            ((Control)this.StartNumberNumberField).Leave += new EventHandler(StartNumberNumberFieldExit);
            this.IncrementNumberField.DecimalPlaces = 0;
            this.IncrementNumberField.EmptyValueAllowed = false;
            this.IncrementNumberField.IntegerOnly = true;
            ((Control)this.IncrementNumberField).Location = new Point(182, 102);
            ((TextBoxBase)this.IncrementNumberField).MaxLength = 15;
            this.IncrementNumberField.MinDigits = 0;
            ((Control)this.IncrementNumberField).Name = "IncrementNumberField";
            ((TVEdit)this.IncrementNumberField).Required = false;
            Color color14 = SystemColors.ActiveCaption;
            ((TVEdit)this.IncrementNumberField).RequiredColor = color14;
            this.IncrementNumberField.ShowThousandSeparator = false;
            this.IncrementNumberField.ShowZero = false;
            ((Control)this.IncrementNumberField).Size = new Size(121, 21);
            ((Control)this.IncrementNumberField).TabIndex = 6;
            ((TextBox)this.IncrementNumberField).TextAlign = HorizontalAlignment.Right;
            ((Control)this.IncrementNumberField).TextChanged += new EventHandler(FieldChange);
            ((Control)this.IncrementNumberField).Leave += new EventHandler(IncrementNumberFieldExit);
            this.ToNumberNumberField.DecimalPlaces = 0;
            this.ToNumberNumberField.EmptyValueAllowed = false;
            this.ToNumberNumberField.IntegerOnly = true;
            ((Control)this.ToNumberNumberField).Location = new Point(518, 79);
            ((TextBoxBase)this.ToNumberNumberField).MaxLength = 15;
            this.ToNumberNumberField.MinDigits = 0;
            ((Control)this.ToNumberNumberField).Name = "ToNumberNumberField";
            ((TVEdit)this.ToNumberNumberField).Required = false;
            Color color15 = SystemColors.ActiveCaption;
            ((TVEdit)this.ToNumberNumberField).RequiredColor = color15;
            this.ToNumberNumberField.ShowThousandSeparator = false;
            this.ToNumberNumberField.ShowZero = false;
            ((Control)this.ToNumberNumberField).Size = new Size(121, 21);
            ((Control)this.ToNumberNumberField).TabIndex = 5;
            ((TextBox)this.ToNumberNumberField).TextAlign = HorizontalAlignment.Right;
            ((Control)this.ToNumberNumberField).TextChanged += new EventHandler(FieldChange);
            ((Control)this.ToNumberNumberField).Leave += new EventHandler(ToNumberNumberFieldExit);
            this.LastNumberNumberField.DecimalPlaces = 0;
            this.LastNumberNumberField.EmptyValueAllowed = false;
            ((Control)this.LastNumberNumberField).Enabled = false;
            this.LastNumberNumberField.IntegerOnly = true;
            ((Control)this.LastNumberNumberField).Location = new Point(518, 102);
            this.LastNumberNumberField.MinDigits = 0;
            ((Control)this.LastNumberNumberField).Name = "LastNumberNumberField";
            ((TVEdit)this.LastNumberNumberField).Required = false;
            Color color16 = SystemColors.ActiveCaption;
            ((TVEdit)this.LastNumberNumberField).RequiredColor = color16;
            this.LastNumberNumberField.ShowThousandSeparator = false;
            this.LastNumberNumberField.ShowZero = false;
            ((Control)this.LastNumberNumberField).Size = new Size(121, 21);
            ((Control)this.LastNumberNumberField).TabIndex = 7;
            ((TextBox)this.LastNumberNumberField).TextAlign = HorizontalAlignment.Right;
            this.DigitsNumberField.DecimalPlaces = 0;
            this.DigitsNumberField.EmptyValueAllowed = false;
            this.DigitsNumberField.IntegerOnly = true;
            ((Control)this.DigitsNumberField).Location = new Point(182, 56);
            ((TextBoxBase)this.DigitsNumberField).MaxLength = 2;
            this.DigitsNumberField.MinDigits = 0;
            ((Control)this.DigitsNumberField).Name = "DigitsNumberField";
            ((TVEdit)this.DigitsNumberField).Required = false;
            Color color17 = SystemColors.ActiveCaption;
            ((TVEdit)this.DigitsNumberField).RequiredColor = color17;
            this.DigitsNumberField.ShowThousandSeparator = true;
            this.DigitsNumberField.ShowZero = false;
            ((Control)this.DigitsNumberField).Size = new Size(121, 21);
            ((Control)this.DigitsNumberField).TabIndex = 2;
            ((TextBox)this.DigitsNumberField).TextAlign = HorizontalAlignment.Right;
            ((Control)this.DigitsNumberField).TextChanged += new EventHandler(FieldChange);
            ((Control)this.DigitsNumberField).Leave += new EventHandler(DigitsNumberFieldExit);
            ((ActionListProvider)this.ActionList1).SetAction(this.LeadingZerosCheckBox, null);
            ((Control)this.LeadingZerosCheckBox).Location = new Point(518, 58);
            ((Control)this.LeadingZerosCheckBox).Name = "LeadingZerosCheckBox";
            ((Control)this.LeadingZerosCheckBox).Size = new Size(19, 17);
            ((Control)this.LeadingZerosCheckBox).TabIndex = 3;
            this.LeadingZerosCheckBox.VLabel = this.ZerosLabel;
            ((Control)this.LeadingZerosCheckBox).Click += new EventHandler(LeadingZerosCheckBoxClick);
            ((ActionListProvider)this.ActionList1).SetAction(this.BitBtn1, this.ResetLastNumberAction);
            this.BitBtn1.Image = (Image)componentResourceManager.GetObject("BitBtn1.Image");
            ((Control)this.BitBtn1).Location = new Point(640, 102);
            ((Control)this.BitBtn1).Name = "BitBtn1";
            ((Control)this.BitBtn1).Size = new Size(25, 21);
            ((Control)this.BitBtn1).TabIndex = 8;
            ((ActionListProvider)this.ActionList1).SetAction(this.NoteTabSheet, null);
            this.NoteTabSheet.Controls.Add(this.NoteMemo);
            this.NoteTabSheet.ImageIndex = 1;
            this.NoteTabSheet.Location = new Point(4, 22);
            this.NoteTabSheet.Name = "NoteTabSheet";
            this.NoteTabSheet.Size = new Size(779, 491);
            this.NoteTabSheet.TabIndex = 3;
            this.NoteTabSheet.Text = "Notes";
            ((Control)this.NoteMemo).Dock = DockStyle.Top;
            ((Control)this.NoteMemo).Location = new Point(0, 0);
            ((TextBoxBase)this.NoteMemo).MaxLength = 254;
            this.NoteMemo.MaxLines = -1;
            ((TextBox)this.NoteMemo).Multiline = true;
            ((Control)this.NoteMemo).Name = "NoteMemo";
            this.NoteMemo.Required = false;
            Color color18 = SystemColors.ActiveCaption;
            this.NoteMemo.RequiredColor = color18;
            ((Control)this.NoteMemo).Size = new Size(779, 105);
            ((Control)this.NoteMemo).TabIndex = 0;
            ((TextBoxBase)this.NoteMemo).WordWrap = false;
            ((Control)this.NoteMemo).TextChanged += new EventHandler(FieldChange);
            ((Control)this.DetailTranslator).BackgroundImage = (Image)componentResourceManager.GetObject("DetailTranslator.BackgroundImage");
            ((Control)this.DetailTranslator).BackgroundImageLayout = ImageLayout.Center;
            ((UserControl)this.DetailTranslator).BorderStyle = BorderStyle.FixedSingle;
            this.DetailTranslator.DifferentParent = (string)null;
            ((Control)this.DetailTranslator).Location = new Point(8, 31);
            ((Control)this.DetailTranslator).MaximumSize = new Size(26, 26);
            ((Control)this.DetailTranslator).MinimumSize = new Size(26, 26);
            this.DetailTranslator.Module = "AssetaccountingSetup";
            ((Control)this.DetailTranslator).Name = "DetailTranslator";
            this.DetailTranslator.ParentControl = this;
            ((Control)this.DetailTranslator).Size = new Size(26, 26);
            ((Control)this.DetailTranslator).TabIndex = 2;
            ((ActionListProvider)this.ActionList1).ActionImages = this.BaseImageListSmall;
            ((ActionListProvider)this.ActionList1).Actions.Add(this.ResetLastNumberAction);
            ((ActionListProvider)this.ActionList1).Actions.Add(this.RemoveCurrencyAction);
            ((ActionListProvider)this.ActionList1).Actions.Add(this.AddCurrencyAction);
            ((ActionListProvider)this.ActionList1).Actions.Add(this.RemoveAccountAction);
            ((ActionListProvider)this.ActionList1).Actions.Add(this.AddAccountAction);
            ((Control)this.ActionList1).BackgroundImage = (Image)componentResourceManager.GetObject("ActionList1.BackgroundImage");
            ((Control)this.ActionList1).BackgroundImageLayout = ImageLayout.Center;
            ((Control)this.ActionList1).Location = new Point(456, 24);
            ((Control)this.ActionList1).MaximumSize = new Size(26, 26);
            ((Control)this.ActionList1).MinimumSize = new Size(26, 26);
            ((Control)this.ActionList1).Name = "ActionList1";
            ((Control)this.ActionList1).Size = new Size(26, 26);
            ((Control)this.ActionList1).TabIndex = 3;
            ((Control)this.ActionList1).Visible = false;
            this.AddAccountAction.Category = "";
            this.AddAccountAction.Checked = false;
            this.AddAccountAction.ID = "AddAccountAction";
            this.AddAccountAction.ShortcutKeys = Keys.None;
            this.AddAccountAction.Text = "Add Account";
            this.AddAccountAction.ToolTipText = "";
            this.AddAccountAction.Execute += new EventHandler(AddAccountActionExecute);
            this.RemoveAccountAction.Category = "";
            this.RemoveAccountAction.Checked = false;
            this.RemoveAccountAction.ID = "RemoveAccountAction";
            this.RemoveAccountAction.ShortcutKeys = Keys.None;
            this.RemoveAccountAction.Text = "Remove Account";
            this.RemoveAccountAction.ToolTipText = "";
            this.RemoveAccountAction.Execute += new EventHandler(RemoveAccountActionExecute);
            this.AddCurrencyAction.Category = "";
            this.AddCurrencyAction.Checked = false;
            this.AddCurrencyAction.ID = "AddCurrencyAction";
            this.AddCurrencyAction.ShortcutKeys = Keys.None;
            this.AddCurrencyAction.Text = "Add Currency";
            this.AddCurrencyAction.ToolTipText = "";
            this.AddCurrencyAction.Execute += new EventHandler(AddCurrencyActionExecute);
            this.RemoveCurrencyAction.Category = "";
            this.RemoveCurrencyAction.Checked = false;
            this.RemoveCurrencyAction.ID = "RemoveCurrencyAction";
            this.RemoveCurrencyAction.ShortcutKeys = Keys.None;
            this.RemoveCurrencyAction.Text = "Remove Currency";
            this.RemoveCurrencyAction.ToolTipText = "";
            this.RemoveCurrencyAction.Execute += new EventHandler(RemoveCurrencyActionExecute);
            this.ResetLastNumberAction.Category = "";
            this.ResetLastNumberAction.Checked = false;
            this.ResetLastNumberAction.ID = "ResetLastNumberAction";
            this.ResetLastNumberAction.ImageIndex = 14;
            this.ResetLastNumberAction.ShortcutKeys = Keys.None;
            this.ResetLastNumberAction.Text = "";
            this.ResetLastNumberAction.ToolTipText = "Reset Last Asset Number";
            this.ResetLastNumberAction.Execute += new EventHandler(ResetLastNumberActionExecute);
            SizeF size = new SizeF(6f, 13f);
            base.AutoScaleDimensions = size;
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.PageControl1);
            base.Controls.Add(this.DetailTranslator);
            base.Controls.Add(this.ActionList1);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "TVAssetaccountingSetupDetailFrame";
            base.Size = new Size(787, 517);
            ((Control)this.PageControl1).ResumeLayout(false);
            this.SettingsTabSheet.ResumeLayout(false);
            this.SettingsTabSheet.PerformLayout();
            this.DetailTabSheet.ResumeLayout(false);
            this.DetailTabSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AcquisitionAccountsGrid)).EndInit();
            this.AcquisitionAccountsPopupMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DisposalAccountsGrid)).EndInit();
            this.DisposalAccountsPopupMenu.ResumeLayout(false);
            this.CurrenciesPopupMenu.ResumeLayout(false);
            this.NumberRangeTabSheet.ResumeLayout(false);
            this.NumberRangeTabSheet.PerformLayout();
            this.NoteTabSheet.ResumeLayout(false);
            this.NoteTabSheet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Refreshes the enabled state of the add and remove currency actions just before the menu
        /// shows. That way removal is offered only when the state allows it.
        /// </summary>
        private void CurrenciesPopupMenuPopup(object Sender, CancelEventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.CurrenciesActionsUpdate();
            }
        }

        /// <summary>
        /// Both account grids share one pair of add and remove actions. The account type tells the
        /// state which grid the menu was opened on.
        /// </summary>
        private void AcquisitionAccountsPopupMenuPopup(object Sender, CancelEventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AccountsActionsUpdate(Sender, ACCOUNT_TYPE.enAcquisitionAccount);
            }
        }

        /// <summary>
        /// Sender here is the disposal grid's ContextMenuStrip. The account type tells the state it
        /// is the disposal grid, as enAcquisitionAccount does for the other grid.
        /// </summary>
        private void DisposalAccountsPopupMenuPopup(object Sender, CancelEventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AccountsActionsUpdate(Sender, ACCOUNT_TYPE.enDisposalAccount);
            }
        }

        /// <summary>
        /// Reached through BitBtn1, which ActionList1 binds to ResetLastNumberAction.
        /// </summary>
        private void ResetLastNumberActionExecute(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.ResetLastNumberAction();
            }
        }

        /// <summary>
        /// Reached from RemoveCurrency1 through the action, and also from the Delete key in
        /// OtherCurrenciesListBox, which calls the state without the action's enabled check.
        /// </summary>
        private void RemoveCurrencyActionExecute(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.RemoveCurrencyAction();
            }
        }

        /// <summary>
        /// Reached from AddCurrency1 in CurrenciesPopupMenu. There is no keyboard shortcut, since
        /// ShortcutKeys is None.
        /// </summary>
        private void AddCurrencyActionExecute(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AddCurrencyAction();
            }
        }

        /// <summary>
        /// Sender is passed on so the state can tell which grid's menu item invoked the shared
        /// action.
        /// </summary>
        private void RemoveAccountActionExecute(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.RemoveAccountAction(Sender);
            }
        }

        /// <summary>
        /// Bound to both AddAccount1 and toolStripMenuItem1, so the state has to tell the grids
        /// apart from Sender, as in the remove handler.
        /// </summary>
        private void AddAccountActionExecute(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AddAccountAction(Sender);
            }
        }

        /// <summary>
        /// Marks the settings as changed before the state reacts to the checkbox. The click is not
        /// routed through FieldChange, so without this call the change would not be flagged for
        /// saving.
        /// </summary>
        private void LeadingZerosCheckBoxClick(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.EnableSave();
                this.mState.LeadingZerosCheckBoxClick();
            }
        }

        /// <summary>
        /// The exit handlers of the number-range fields run on Leave, not on every keystroke.
        /// Marking the settings as changed is done separately by FieldChange on TextChanged.
        /// </summary>
        private void DigitsNumberFieldExit(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.DigitsNumberFieldExit();
            }
        }

        /// <summary>
        /// Runs on Leave. TextChanged on the same field has already called EnableSave for each
        /// keystroke.
        /// </summary>
        private void ToNumberNumberFieldExit(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.ToNumberNumberFieldExit();
            }
        }

        /// <summary>
        /// Same pattern as the other number-range exits: validation runs once, when focus leaves
        /// the field.
        /// </summary>
        private void IncrementNumberFieldExit(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.IncrementNumberFieldExit();
            }
        }

        /// <summary>
        /// Runs when focus leaves StartNumberNumberField; marking the settings as changed happened
        /// earlier through FieldChange.
        /// </summary>
        private void StartNumberNumberFieldExit(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.StartNumberNumberFieldExit();
            }
        }

        /// <summary>
        /// PrefixEdit allows ten characters, and its TextChanged goes to FieldChange; this handler
        /// runs only when focus leaves.
        /// </summary>
        private void PrefixEditExit(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.PrefixEditExit();
            }
        }

        /// <summary>
        /// Wired to SelectionChangeCommitted, which fires only when the user commits a choice, not
        /// when code sets the selection. No EnableSave is called here, so that is left to the
        /// state.
        /// </summary>
        private void AllocationComboBoxChange(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AllocationComboBoxChange();
            }
        }

        /// <summary>
        /// The state handles this checkbox itself and no FieldChange is wired to it. Marking the
        /// settings as changed, if needed, depends on the state.
        /// </summary>
        private void InventoryCheckBoxClick(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.InventoryCheckBoxClick();
            }
        }

        /// <summary>
        /// No FieldChange is wired to AnalysisCodeSplitCheckBox either, so any save flag for it
        /// comes from the state.
        /// </summary>
        private void AnalysisCodeSplitCheckBoxClick(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AnalysisCodeSplitCheckBoxClick();
            }
        }

        /// <summary>
        /// Leaving the panel passes false and the button passes true to the same search. Keep the
        /// flag in line with NominalLedgerEditPanel, which uses the same convention.
        /// </summary>
        private void AssetTransferAccEditPanelPanelExit(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.SearchAssetTransferAccount(false);
            }
        }

        /// <summary>
        /// The button passes true where leaving the panel passes false.
        /// </summary>
        private void AssetTransferAccEditPanelButtonClick(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.SearchAssetTransferAccount(true);
            }
        }

        /// <summary>
        /// Shared handler for most edits. It only marks the settings as changed; controls with
        /// their own logic use dedicated handlers instead.
        /// </summary>
        private void FieldChange(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.EnableSave();
            }
        }

        /// <summary>
        /// Fires only on a user-committed choice, through SelectionChangeCommitted. Unlike
        /// ConversionTableComboBox, which goes to FieldChange, this combo does not call EnableSave
        /// here.
        /// </summary>
        private void BaseCurrencyComboBoxChange(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.BaseCurrencyComboBoxChange();
            }
        }

        /// <summary>
        /// AccountsForDispCheckBox has no FieldChange wiring, so the state decides whether the
        /// click marks the settings as changed.
        /// </summary>
        private void AccountsForDispCheckBoxClick(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AccountsForDispCheckBoxClick();
            }
        }

        /// <summary>
        /// Same as the disposal checkbox but for the acquisition offset accounts.
        /// </summary>
        private void AccountsForAcquCheckBoxClick(object Sender, EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.AccountsForAcquCheckBoxClick();
            }
        }

        /// <summary>
        /// The Delete key does the same as the Remove Currency menu item. It calls the state
        /// directly, without the action's enabled check that runs when the popup opens.
        /// </summary>
        private void OtherCurrenciesListBoxKeyDown(object Sender, KeyEventArgs e)
        {
            if (this.mState != null && e.KeyCode == Keys.Delete)
            {
                this.mState.RemoveCurrencyAction();
            }
        }

        /// <summary>
        /// Grid cell coordinates are mapped to data row and column indexes before the state is
        /// asked, so hidden columns or fixed rows do not shift the indexes. Note the order: row
        /// comes before column here, while the format and checkbox calls pass column first.
        /// </summary>
        private void DisposalAccountsGridVOnCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit)
        {
            if (this.mState != null)
            {
                this.mState.AccountsGridVOnCanEditCell(Sender, this.DisposalAccountsGrid.CellToDataRowIndex(ARow), this.DisposalAccountsGrid.CellToDataColumnIndex(ACol), ref CanEdit);
            }
        }

        /// <summary>
        /// Column is passed before row here, the reverse of AccountsGridVOnCanEditCell. Keep this
        /// order when editing either call.
        /// </summary>
        private void DisposalAccountsGridGetFormatType(int ACol, int Row, ref VFormatType vFormat, ref int DecimalPlaces)
        {
            if (this.mState != null)
            {
                this.mState.AccountsGridGetFormat(this.DisposalAccountsGrid.CellToDataColumnIndex(ACol), this.DisposalAccountsGrid.CellToDataRowIndex(Row), ref vFormat, ref DecimalPlaces);
            }
        }

        /// <summary>
        /// State is the checkbox value passed in by the grid. Column comes before row, as in the
        /// format call.
        /// </summary>
        private void DisposalAccountsGridCheckBoxClick(object Sender, int ACol, int ARow, [MarshalAs(UnmanagedType.U1)] bool State)
        {
            if (this.mState != null)
            {
                this.mState.AccountsGridCheckBoxClick(Sender, this.DisposalAccountsGrid.CellToDataColumnIndex(ACol), this.DisposalAccountsGrid.CellToDataRowIndex(ARow), State);
            }
        }

        /// <summary>
        /// Same mapping and argument order as the disposal grid: data row first, then data column.
        /// </summary>
        private void AcquisitionAccountsGridVOnCanEditCell(object Sender, int ACol, int ARow, ref bool CanEdit)
        {
            if (this.mState != null)
            {
                this.mState.AccountsGridVOnCanEditCell(Sender, this.AcquisitionAccountsGrid.CellToDataRowIndex(ARow), this.AcquisitionAccountsGrid.CellToDataColumnIndex(ACol), ref CanEdit);
            }
        }

        /// <summary>
        /// Column before row, matching DisposalAccountsGridGetFormatType.
        /// </summary>
        private void AcquisitionAccountsGridGetFormatType(int ACol, int Row, ref VFormatType vFormat, ref int DecimalPlaces)
        {
            if (this.mState != null)
            {
                this.mState.AccountsGridGetFormat(this.AcquisitionAccountsGrid.CellToDataColumnIndex(ACol), this.AcquisitionAccountsGrid.CellToDataRowIndex(Row), ref vFormat, ref DecimalPlaces);
            }
        }

        /// <summary>
        /// Column before row, with Sender passed so the state can tell which grid the checkbox
        /// belongs to.
        /// </summary>
        private void AcquisitionAccountsGridCheckBoxClick(object Sender, int ACol, int ARow, [MarshalAs(UnmanagedType.U1)] bool State)
        {
            if (this.mState != null)
            {
                this.mState.AccountsGridCheckBoxClick(Sender, this.AcquisitionAccountsGrid.CellToDataColumnIndex(ACol), this.AcquisitionAccountsGrid.CellToDataRowIndex(ARow), State);
            }
        }

        /// <summary>
        /// Leaving the panel passes false, the same flag value that AssetTransferAccEditPanel uses
        /// on exit.
        /// </summary>
        private void NominalLedgerEditPanelPanelExit(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.SelectLedger(false);
            }
        }

        /// <summary>
        /// The button passes true, as AssetTransferAccEditPanelButtonClick does.
        /// </summary>
        private void NominalLedgerEditPanelButtonClick(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.SelectLedger(true);
            }
        }

        /// <summary>
        /// When disposing is true, owned components are released and base
        /// disposal still runs, even if that release throws. When it is false, only the base
        /// finalizer path runs.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    // Runs in finally, so the base control is still disposed when releasing the
                    // owned components throws.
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
