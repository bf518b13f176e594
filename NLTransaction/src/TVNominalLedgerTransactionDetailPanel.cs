/*
 * Builds the header and detail editor for a nominal ledger transaction and passes user actions to
 * a separate state object that holds the behaviour. InitializeComponent creates the control tree:
 * a tabbed header with dates, reference, tax, currency, options and a note, a totals panel on the
 * right, and an account split panel filling the rest. Most edits are wired to Change, which
 * enables saving, while focus exits, button clicks and year or period changes go to named methods
 * on mState. A state is built by one of the two Get methods and attached with SetState. Until
 * then, every handler does nothing.
 */
using Nomledger;
using NomledgerComponents;
using NomledgerWrapper;
using System;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;

namespace NLTransaction
{
	/// <summary>
	/// The panel has no rules of its own beyond the null check on mState, so behaviour changes
	/// belong in the state classes rather than in these handlers.
	/// </summary>
	public class TVNominalLedgerTransactionDetailPanel : UserControl
	{
        #region Component Designer code

        /// <summary>
        /// Controls are public fields, so any code holding the panel can read or set them directly.
        /// </summary>
        public TVPanel  VBorderPanel1;
		public TVPageControl  PageControl1;
		public TabPage  TransactionDetailTabSheet;
		public TVPanel VPanel1;
		public TVPanel  VPanel3;
		public TVLabel  NominalLedgerDetailDocumentDateLabel;
		public TVLabel  NominalLedgerDetailReferenceLabel;
		public TVLabel  NominalLedgerDetailSequenceNumberLabel;
		public TVLabel  NominalLedgerDetailPresetLabel;
		public TVLabel  TaxPointLabel;
		public TVLabel  TaxTypeLabel;
		public TVLabel  CostingAlreadyPostedLabel;
		public TVLabel  CurrencyLabel;
		public TVDateField  DocumentDateField;
		public TVEdit  ReferenceEdit;
		public TVEdit  SequenceNumberEdit;
		/// <summary>
		/// The preset box has no change hook, so picking a preset does not itself enable saving;
		/// only its Leave event reaches the state.
		/// </summary>
		public TVComboBox  PresetComboBox;
		/// <summary>
		/// Empty dates are rejected here, unlike the other date fields, which keep their default.
		/// </summary>
		public TVDateField  TaxPointDateField;
		public TVComboBox  TaxTypeComboBox; 
		public TVTaxRegisterAndDocumentTypePanel VTaxRegisterAndDocumentTypePanel1;
		/// <summary>
		/// Created disabled and with no handler, so from this panel's side it only displays a
		/// value.
		/// </summary>
		public TVCheckBox  CostingAlreadyPostedCheckBox;
		/// <summary>
		/// Nine decimal places within a fifteen-character limit, and an empty value is not
		/// accepted.
		/// </summary>
		public TVNumberField  RateEdit;
		public TVComboBox  CurrencyComboBox;
	    /// <summary>
	    /// This panel, ValueDatePanel and CorrectionDocumentVPanel all start hidden; they show only
	    /// if other code sets Visible.
	    /// </summary>
	    public TVPanel  PuraIvaPanel;
	    public TVLabel  PuraIvaLabel;
	    public TVEditPanel  PuraIvaEditPanel;
	    public TVPanel  ValueDatePanel;
	    public TVLabel  ValueDateLabel;
	    public TVDateField  ValueDateDateField;
	    public TVPanel  CorrectionDocumentVPanel;
	    public TVLabel  CorrectionDocumentVLabel;
	    public TVLabel  HasCorrectionDocumentVLabel;
	    public TVEditPanel  CorrectionDocumentVEditPanel;
	    public TVCheckBox  HasCorrectionDocumentVCheckBox;
	    public TVPanel  VPanel2;
	    public TVTransactionDateFinancialYearPanel VTransactionDateFinancialYearPanel1;
	    public TabPage  OptionsTabSheet;
		public TVLabel  DirectAllocationLabel;
		/// <summary>
		/// Starts checked and has no event handler, so toggling it does not enable saving.
		/// </summary>
		public TVCheckBox  DirectAllocationCheckBox;
		public TabPage  NoteTabSheet;
		/// <summary>
		/// The note is capped at 254 characters, with word wrap off.
		/// </summary>
		public TVMemo  NoteMemo;
		public TVPanel  VBorderPanel3;
		public TVTransactionSumPanel  VTransactionSumPanel1;
	    public TVNominalLedgerSplitPanel NominalAccountSplitPanel1;
	    public TVTranslator  DetailTranslator;
		public TVPanel  OrderNumberPanel;
		public TVLabel OrderNumberLabel;
		public TVEdit OrderNumberEdit;
		/// <summary>
		/// Its OnReceiveMessage subscription is the one that Dispose removes by name before the
		/// container is released.
		/// </summary>
		public TVObjectDetails  SlaveObjectDetails;
		/// <summary>
		/// Container for non-control components, disposed in Dispose only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		

		/// <summary>
		/// Layouts are suspended before children are configured and resumed afterwards, and the
		/// translator is bracketed by BeginInit and EndInit. NominalAccountSplitPanel1 is added
		/// before VBorderPanel1, so the top-docked panel claims its 201 pixels first. The
		/// fill-docked split panel then gets the remaining 347 of the 548-pixel height.
		/// </summary>
		private void  InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TVNominalLedgerTransactionDetailPanel));
			this.VBorderPanel1 = new VarCom10.TVPanel();
			this.PageControl1 = new VarCom10.TVPageControl();
			this.TransactionDetailTabSheet = new System.Windows.Forms.TabPage();
			this.VPanel1 = new VarCom10.TVPanel();
			this.ValueDatePanel = new VarCom10.TVPanel();
			this.ValueDateLabel = new VarCom10.TVLabel();
			this.ValueDateDateField = new VarCom10.TVDateField();
			this.VPanel3 = new VarCom10.TVPanel();
			this.OrderNumberPanel = new VarCom10.TVPanel();
			this.OrderNumberLabel = new VarCom10.TVLabel();
			this.OrderNumberEdit = new VarCom10.TVEdit();
			this.NominalLedgerDetailDocumentDateLabel = new VarCom10.TVLabel();
			this.NominalLedgerDetailSequenceNumberLabel = new VarCom10.TVLabel();
			this.NominalLedgerDetailReferenceLabel = new VarCom10.TVLabel();
			this.NominalLedgerDetailPresetLabel = new VarCom10.TVLabel();
			this.TaxPointLabel = new VarCom10.TVLabel();
			this.CostingAlreadyPostedLabel = new VarCom10.TVLabel();
			this.CostingAlreadyPostedCheckBox = new VarCom10.TVCheckBox();
			this.TaxTypeLabel = new VarCom10.TVLabel();
			this.CurrencyLabel = new VarCom10.TVLabel();
			this.DocumentDateField = new VarCom10.TVDateField();
			this.ReferenceEdit = new VarCom10.TVEdit();
			this.SequenceNumberEdit = new VarCom10.TVEdit();
			this.PresetComboBox = new VarCom10.TVComboBox();
			this.TaxPointDateField = new VarCom10.TVDateField();
			this.TaxTypeComboBox = new VarCom10.TVComboBox();
			this.VTaxRegisterAndDocumentTypePanel1 = new NomledgerComponents.TVTaxRegisterAndDocumentTypePanel();
			this.RateEdit = new VarCom10.TVNumberField();
			this.CurrencyComboBox = new VarCom10.TVComboBox();
			this.PuraIvaPanel = new VarCom10.TVPanel();
			this.PuraIvaLabel = new VarCom10.TVLabel();
			this.PuraIvaEditPanel = new VarCom10.TVEditPanel();
			this.CorrectionDocumentVPanel = new VarCom10.TVPanel();
			this.HasCorrectionDocumentVLabel = new VarCom10.TVLabel();
			this.HasCorrectionDocumentVCheckBox = new VarCom10.TVCheckBox();
			this.CorrectionDocumentVLabel = new VarCom10.TVLabel();
			this.CorrectionDocumentVEditPanel = new VarCom10.TVEditPanel();
			this.VPanel2 = new VarCom10.TVPanel();
			this.VTransactionDateFinancialYearPanel1 = new NomledgerComponents.TVTransactionDateFinancialYearPanel();
			this.OptionsTabSheet = new System.Windows.Forms.TabPage();
			this.DirectAllocationLabel = new VarCom10.TVLabel();
			this.DirectAllocationCheckBox = new VarCom10.TVCheckBox();
			this.NoteTabSheet = new System.Windows.Forms.TabPage();
			this.NoteMemo = new VarCom10.TVMemo();
			this.VBorderPanel3 = new VarCom10.TVPanel();
			this.VTransactionSumPanel1 = new NomledgerComponents.TVTransactionSumPanel();
			this.NominalAccountSplitPanel1 = new Nomledger.TVNominalLedgerSplitPanel();
			this.DetailTranslator = new VarCom10.TVTranslator();
			this.SlaveObjectDetails = new VarCom10.TVObjectDetails();
			this.VBorderPanel1.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.TransactionDetailTabSheet.SuspendLayout();
			this.VPanel1.SuspendLayout();
			this.ValueDatePanel.SuspendLayout();
			this.VPanel3.SuspendLayout();
			this.OrderNumberPanel.SuspendLayout();
			this.PuraIvaPanel.SuspendLayout();
			this.CorrectionDocumentVPanel.SuspendLayout();
			this.VPanel2.SuspendLayout();
			this.OptionsTabSheet.SuspendLayout();
			this.NoteTabSheet.SuspendLayout();
			this.VBorderPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).BeginInit();
			this.SuspendLayout();
			// 
			// VBorderPanel1
			// 
			this.VBorderPanel1.Controls.Add(this.PageControl1);
			this.VBorderPanel1.Controls.Add(this.VBorderPanel3);
			this.VBorderPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.VBorderPanel1.Location = new System.Drawing.Point(0, 0);
			this.VBorderPanel1.Name = "VBorderPanel1";
			this.VBorderPanel1.ShouldTranslate = true;
			this.VBorderPanel1.Size = new System.Drawing.Size(808, 201);
			this.VBorderPanel1.TabIndex = 0;
			this.VBorderPanel1.Text = null;
			// 
			// PageControl1
			// 
			this.PageControl1.ActivePage = this.TransactionDetailTabSheet;
			this.PageControl1.ActivePageIndex = 0;
			this.PageControl1.Controls.Add(this.TransactionDetailTabSheet);
			this.PageControl1.Controls.Add(this.OptionsTabSheet);
			this.PageControl1.Controls.Add(this.NoteTabSheet);
			this.PageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0, 0);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(629, 201);
			this.PageControl1.TabIndex = 0;
			// 
			// TransactionDetailTabSheet
			// 
			this.TransactionDetailTabSheet.Controls.Add(this.VPanel1);
			this.TransactionDetailTabSheet.Controls.Add(this.VPanel2);
			this.TransactionDetailTabSheet.ImageIndex = 1;
			this.TransactionDetailTabSheet.Location = new System.Drawing.Point(4, 22);
			this.TransactionDetailTabSheet.Name = "TransactionDetailTabSheet";
			this.TransactionDetailTabSheet.Size = new System.Drawing.Size(621, 175);
			this.TransactionDetailTabSheet.TabIndex = 0;
			this.TransactionDetailTabSheet.Tag = "6017";
			this.TransactionDetailTabSheet.Text = "Detail";
			// 
			// VPanel1
			// 
			this.VPanel1.Controls.Add(this.ValueDatePanel);
			this.VPanel1.Controls.Add(this.PuraIvaPanel);
			this.VPanel1.Controls.Add(this.VPanel3);
			this.VPanel1.Controls.Add(this.CorrectionDocumentVPanel);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPanel1.Location = new System.Drawing.Point(0, 33);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(621, 142);
			this.VPanel1.TabIndex = 1;
			this.VPanel1.Text = null;
			// 
			// ValueDatePanel
			// 
			this.ValueDatePanel.Controls.Add(this.ValueDateLabel);
			this.ValueDatePanel.Controls.Add(this.ValueDateDateField);
			this.ValueDatePanel.Location = new System.Drawing.Point(0, 0);
			this.ValueDatePanel.Name = "ValueDatePanel";
			this.ValueDatePanel.ShouldTranslate = true;
			this.ValueDatePanel.Size = new System.Drawing.Size(281, 21);
			this.ValueDatePanel.TabIndex = 2;
			this.ValueDatePanel.Text = null;
			this.ValueDatePanel.Visible = false;
			// 
			// ValueDateLabel
			// 
			this.ValueDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ValueDateLabel.AutoTruncate = true;
			this.ValueDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.ValueDateLabel.CheckBox = null;
			this.ValueDateLabel.FocusControl = null;
			this.ValueDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ValueDateLabel.Location = new System.Drawing.Point(78, 4);
			this.ValueDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ValueDateLabel.Name = "ValueDateLabel";
			this.ValueDateLabel.Size = new System.Drawing.Size(59, 13);
			this.ValueDateLabel.TabIndex = 1;
			this.ValueDateLabel.Text = "Value Date";
			this.ValueDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ValueDateDateField
			// 
			this.ValueDateDateField.Location = new System.Drawing.Point(140, 1);
			this.ValueDateDateField.Name = "ValueDateDateField";
			this.ValueDateDateField.Required = false;
			this.ValueDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ValueDateDateField.Size = new System.Drawing.Size(121, 21);
			this.ValueDateDateField.TabIndex = 0;
			this.ValueDateDateField.TextChanged += new System.EventHandler(this.Change);
			// 
			// VPanel3
			// 
			this.VPanel3.Controls.Add(this.OrderNumberPanel);
			this.VPanel3.Controls.Add(this.NominalLedgerDetailDocumentDateLabel);
			this.VPanel3.Controls.Add(this.NominalLedgerDetailSequenceNumberLabel);
			this.VPanel3.Controls.Add(this.NominalLedgerDetailReferenceLabel);
			this.VPanel3.Controls.Add(this.NominalLedgerDetailPresetLabel);
			this.VPanel3.Controls.Add(this.TaxPointLabel);
			this.VPanel3.Controls.Add(this.CostingAlreadyPostedLabel);
			this.VPanel3.Controls.Add(this.TaxTypeLabel);
			this.VPanel3.Controls.Add(this.CurrencyLabel);
			this.VPanel3.Controls.Add(this.DocumentDateField);
			this.VPanel3.Controls.Add(this.ReferenceEdit);
			this.VPanel3.Controls.Add(this.SequenceNumberEdit);
			this.VPanel3.Controls.Add(this.PresetComboBox);
			this.VPanel3.Controls.Add(this.TaxPointDateField);
			this.VPanel3.Controls.Add(this.TaxTypeComboBox);
			this.VPanel3.Controls.Add(this.VTaxRegisterAndDocumentTypePanel1);
			this.VPanel3.Controls.Add(this.CostingAlreadyPostedCheckBox);
			this.VPanel3.Controls.Add(this.RateEdit);
			this.VPanel3.Controls.Add(this.CurrencyComboBox);
			this.VPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel3.Location = new System.Drawing.Point(0, 0);
			this.VPanel3.Name = "VPanel3";
			this.VPanel3.ShouldTranslate = true;
			this.VPanel3.Size = new System.Drawing.Size(621, 117);
			this.VPanel3.TabIndex = 0;
			this.VPanel3.Text = null;
			// 
			// OrderNumberPanel
			// 
			this.OrderNumberPanel.Controls.Add(this.OrderNumberLabel);
			this.OrderNumberPanel.Controls.Add(this.OrderNumberEdit);
			this.OrderNumberPanel.Location = new System.Drawing.Point(318, 1);
			this.OrderNumberPanel.Name = "OrderNumberPanel";
			this.OrderNumberPanel.ShouldTranslate = true;
			this.OrderNumberPanel.Size = new System.Drawing.Size(267, 21);
			this.OrderNumberPanel.TabIndex = 1;
			this.OrderNumberPanel.Text = null;
			// 
			// OrderNumberLabel
			// 
			this.OrderNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OrderNumberLabel.AutoTruncate = true;
			this.OrderNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.OrderNumberLabel.CheckBox = null;
			this.OrderNumberLabel.FocusControl = null;
			this.OrderNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OrderNumberLabel.Location = new System.Drawing.Point(45, 5);
			this.OrderNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OrderNumberLabel.Name = "OrderNumberLabel";
			this.OrderNumberLabel.Size = new System.Drawing.Size(75, 13);
			this.OrderNumberLabel.TabIndex = 5;
			this.OrderNumberLabel.Text = "Order Number";
			this.OrderNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// OrderNumberEdit
			// 
			this.OrderNumberEdit.Location = new System.Drawing.Point(122, 1);
			this.OrderNumberEdit.MaxLength = 40;
			this.OrderNumberEdit.Name = "OrderNumberEdit";
			this.OrderNumberEdit.Required = false;
			this.OrderNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OrderNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.OrderNumberEdit.TabIndex = 1;
			this.OrderNumberEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// NominalLedgerDetailDocumentDateLabel
			// 
			this.NominalLedgerDetailDocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NominalLedgerDetailDocumentDateLabel.AutoTruncate = true;
			this.NominalLedgerDetailDocumentDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.NominalLedgerDetailDocumentDateLabel.CheckBox = null;
			this.NominalLedgerDetailDocumentDateLabel.FocusControl = null;
			this.NominalLedgerDetailDocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerDetailDocumentDateLabel.Location = new System.Drawing.Point(57, 29);
			this.NominalLedgerDetailDocumentDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NominalLedgerDetailDocumentDateLabel.Name = "NominalLedgerDetailDocumentDateLabel";
			this.NominalLedgerDetailDocumentDateLabel.Size = new System.Drawing.Size(81, 13);
			this.NominalLedgerDetailDocumentDateLabel.TabIndex = 1;
			this.NominalLedgerDetailDocumentDateLabel.Tag = "6025";
			this.NominalLedgerDetailDocumentDateLabel.Text = "Document Date";
			this.NominalLedgerDetailDocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NominalLedgerDetailSequenceNumberLabel
			// 
			this.NominalLedgerDetailSequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NominalLedgerDetailSequenceNumberLabel.AutoTruncate = true;
			this.NominalLedgerDetailSequenceNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.NominalLedgerDetailSequenceNumberLabel.CheckBox = null;
			this.NominalLedgerDetailSequenceNumberLabel.FocusControl = null;
			this.NominalLedgerDetailSequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerDetailSequenceNumberLabel.Location = new System.Drawing.Point(344, 52);
			this.NominalLedgerDetailSequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NominalLedgerDetailSequenceNumberLabel.Name = "NominalLedgerDetailSequenceNumberLabel";
			this.NominalLedgerDetailSequenceNumberLabel.Size = new System.Drawing.Size(94, 13);
			this.NominalLedgerDetailSequenceNumberLabel.TabIndex = 3;
			this.NominalLedgerDetailSequenceNumberLabel.Tag = "6027";
			this.NominalLedgerDetailSequenceNumberLabel.Text = "Sequence Number";
			this.NominalLedgerDetailSequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NominalLedgerDetailReferenceLabel
			// 
			this.NominalLedgerDetailReferenceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NominalLedgerDetailReferenceLabel.AutoTruncate = true;
			this.NominalLedgerDetailReferenceLabel.BackColor = System.Drawing.Color.Transparent;
			this.NominalLedgerDetailReferenceLabel.CheckBox = null;
			this.NominalLedgerDetailReferenceLabel.FocusControl = null;
			this.NominalLedgerDetailReferenceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerDetailReferenceLabel.Location = new System.Drawing.Point(41, 52);
			this.NominalLedgerDetailReferenceLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NominalLedgerDetailReferenceLabel.Name = "NominalLedgerDetailReferenceLabel";
			this.NominalLedgerDetailReferenceLabel.Size = new System.Drawing.Size(97, 13);
			this.NominalLedgerDetailReferenceLabel.TabIndex = 2;
			this.NominalLedgerDetailReferenceLabel.Tag = "6026";
			this.NominalLedgerDetailReferenceLabel.Text = "Reference Number";
			this.NominalLedgerDetailReferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NominalLedgerDetailPresetLabel
			// 
			this.NominalLedgerDetailPresetLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.NominalLedgerDetailPresetLabel.AutoTruncate = true;
			this.NominalLedgerDetailPresetLabel.BackColor = System.Drawing.Color.Transparent;
			this.NominalLedgerDetailPresetLabel.CheckBox = null;
			this.NominalLedgerDetailPresetLabel.FocusControl = null;
			this.NominalLedgerDetailPresetLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalLedgerDetailPresetLabel.Location = new System.Drawing.Point(399, 75);
			this.NominalLedgerDetailPresetLabel.Margin = new System.Windows.Forms.Padding(0);
			this.NominalLedgerDetailPresetLabel.Name = "NominalLedgerDetailPresetLabel";
			this.NominalLedgerDetailPresetLabel.Size = new System.Drawing.Size(38, 13);
			this.NominalLedgerDetailPresetLabel.TabIndex = 4;
			this.NominalLedgerDetailPresetLabel.Tag = "6021";
			this.NominalLedgerDetailPresetLabel.Text = "Preset";
			this.NominalLedgerDetailPresetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TaxPointLabel
			// 
			this.TaxPointLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TaxPointLabel.AutoTruncate = true;
			this.TaxPointLabel.BackColor = System.Drawing.Color.Transparent;
			this.TaxPointLabel.CheckBox = null;
			this.TaxPointLabel.FocusControl = null;
			this.TaxPointLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaxPointLabel.Location = new System.Drawing.Point(386, 29);
			this.TaxPointLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TaxPointLabel.Name = "TaxPointLabel";
			this.TaxPointLabel.Size = new System.Drawing.Size(52, 13);
			this.TaxPointLabel.TabIndex = 5;
			this.TaxPointLabel.Text = "Tax Point";
			this.TaxPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CostingAlreadyPostedLabel
			// 
			this.CostingAlreadyPostedLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CostingAlreadyPostedLabel.AutoTruncate = true;
			this.CostingAlreadyPostedLabel.BackColor = System.Drawing.Color.Transparent;
			this.CostingAlreadyPostedLabel.CheckBox = this.CostingAlreadyPostedCheckBox;
			this.CostingAlreadyPostedLabel.FocusControl = null;
			this.CostingAlreadyPostedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CostingAlreadyPostedLabel.Location = new System.Drawing.Point(318, 97);
			this.CostingAlreadyPostedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CostingAlreadyPostedLabel.Name = "CostingAlreadyPostedLabel";
			this.CostingAlreadyPostedLabel.Size = new System.Drawing.Size(119, 13);
			this.CostingAlreadyPostedLabel.TabIndex = 7;
			this.CostingAlreadyPostedLabel.Text = "Costing Already Posted";
			this.CostingAlreadyPostedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CostingAlreadyPostedCheckBox
			// 
			this.CostingAlreadyPostedCheckBox.Enabled = false;
			this.CostingAlreadyPostedCheckBox.Location = new System.Drawing.Point(440, 96);
			this.CostingAlreadyPostedCheckBox.Name = "CostingAlreadyPostedCheckBox";
			this.CostingAlreadyPostedCheckBox.Size = new System.Drawing.Size(23, 17);
			this.CostingAlreadyPostedCheckBox.TabIndex = 9;
			this.CostingAlreadyPostedCheckBox.VLabel = this.CostingAlreadyPostedLabel;
			// 
			// TaxTypeLabel
			// 
			this.TaxTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TaxTypeLabel.AutoTruncate = true;
			this.TaxTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.TaxTypeLabel.CheckBox = null;
			this.TaxTypeLabel.FocusControl = null;
			this.TaxTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaxTypeLabel.Location = new System.Drawing.Point(86, 75);
			this.TaxTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TaxTypeLabel.Name = "TaxTypeLabel";
			this.TaxTypeLabel.Size = new System.Drawing.Size(52, 13);
			this.TaxTypeLabel.TabIndex = 6;
			this.TaxTypeLabel.Text = "Tax Type";
			this.TaxTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CurrencyLabel
			// 
			this.CurrencyLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CurrencyLabel.AutoTruncate = true;
			this.CurrencyLabel.BackColor = System.Drawing.Color.Transparent;
			this.CurrencyLabel.CheckBox = null;
			this.CurrencyLabel.FocusControl = null;
			this.CurrencyLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CurrencyLabel.Location = new System.Drawing.Point(54, 98);
			this.CurrencyLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CurrencyLabel.Name = "CurrencyLabel";
			this.CurrencyLabel.Size = new System.Drawing.Size(84, 13);
			this.CurrencyLabel.TabIndex = 8;
			this.CurrencyLabel.Tag = "6028";
			this.CurrencyLabel.Text = "Currency / Rate";
			this.CurrencyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DocumentDateField
			// 
			this.DocumentDateField.Location = new System.Drawing.Point(140, 25);
			this.DocumentDateField.Name = "DocumentDateField";
			this.DocumentDateField.Required = false;
			this.DocumentDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DocumentDateField.Size = new System.Drawing.Size(121, 21);
			this.DocumentDateField.TabIndex = 1;
			this.DocumentDateField.Tag = "6025";
			this.DocumentDateField.TextChanged += new System.EventHandler(this.Change);
			this.DocumentDateField.Leave += new System.EventHandler(this.DocumentDateFieldVOnExit);
			// 
			// ReferenceEdit
			// 
			this.ReferenceEdit.Location = new System.Drawing.Point(140, 48);
			this.ReferenceEdit.MaxLength = 40;
			this.ReferenceEdit.Name = "ReferenceEdit";
			this.ReferenceEdit.Required = false;
			this.ReferenceEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceEdit.Size = new System.Drawing.Size(121, 21);
			this.ReferenceEdit.TabIndex = 3;
			this.ReferenceEdit.Tag = "6026";
			this.ReferenceEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// SequenceNumberEdit
			// 
			this.SequenceNumberEdit.Location = new System.Drawing.Point(440, 48);
			this.SequenceNumberEdit.MaxLength = 40;
			this.SequenceNumberEdit.Name = "SequenceNumberEdit";
			this.SequenceNumberEdit.Required = false;
			this.SequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SequenceNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.SequenceNumberEdit.TabIndex = 4;
			this.SequenceNumberEdit.Tag = "6027";
			this.SequenceNumberEdit.TextChanged += new System.EventHandler(this.Change);
			this.SequenceNumberEdit.Enter += new System.EventHandler(this.SequenceNumberEditEnter);
			this.SequenceNumberEdit.Leave += new System.EventHandler(this.SequenceNumberEditExit);
			// 
			// PresetComboBox
			// 
			this.PresetComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PresetComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PresetComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PresetComboBox.Delimiter = '|';
			this.PresetComboBox.DropDownColumns = 1;
			this.PresetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PresetComboBox.ItemHeight = 13;
			this.PresetComboBox.ItemIndex = -1;
			this.PresetComboBox.LicenseCode = null;
			this.PresetComboBox.Location = new System.Drawing.Point(440, 71);
			this.PresetComboBox.Name = "PresetComboBox";
			this.PresetComboBox.Required = false;
			this.PresetComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PresetComboBox.Size = new System.Drawing.Size(121, 21);
			this.PresetComboBox.TabIndex = 6;
			this.PresetComboBox.Tag = "6021";
			this.PresetComboBox.VItems = null;
			this.PresetComboBox.Leave += new System.EventHandler(this.PresetComboBoxItemSelected);
			// 
			// TaxPointDateField
			// 
			this.TaxPointDateField.Location = new System.Drawing.Point(440, 25);
			this.TaxPointDateField.Name = "TaxPointDateField";
			this.TaxPointDateField.Required = false;
			this.TaxPointDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TaxPointDateField.Size = new System.Drawing.Size(121, 21);
			this.TaxPointDateField.TabIndex = 2;
			this.TaxPointDateField.VEmptyDateAllowed = false;
			this.TaxPointDateField.TextChanged += new System.EventHandler(this.Change);
			this.TaxPointDateField.Leave += new System.EventHandler(this.TaxPointDateFieldExit);
			// 
			// TaxTypeComboBox
			// 
			this.TaxTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TaxTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TaxTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TaxTypeComboBox.Delimiter = '|';
			this.TaxTypeComboBox.DropDownColumns = 1;
			this.TaxTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TaxTypeComboBox.ItemHeight = 13;
			this.TaxTypeComboBox.ItemIndex = -1;
			this.TaxTypeComboBox.LicenseCode = null;
			this.TaxTypeComboBox.Location = new System.Drawing.Point(140, 71);
			this.TaxTypeComboBox.Name = "TaxTypeComboBox";
			this.TaxTypeComboBox.Required = false;
			this.TaxTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TaxTypeComboBox.Size = new System.Drawing.Size(121, 21);
			this.TaxTypeComboBox.TabIndex = 5;
			this.TaxTypeComboBox.VItems = null;
			this.TaxTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			this.TaxTypeComboBox.Leave += new System.EventHandler(this.TaxTypeComboBoxExit);
			// 
			// VTaxRegisterAndDocumentTypePanel1
			// 
			this.VTaxRegisterAndDocumentTypePanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTaxRegisterAndDocumentTypePanel1.Left0 = 140;
			this.VTaxRegisterAndDocumentTypePanel1.Left1 = 440;
			this.VTaxRegisterAndDocumentTypePanel1.Location = new System.Drawing.Point(0, 2);
			this.VTaxRegisterAndDocumentTypePanel1.Name = "VTaxRegisterAndDocumentTypePanel1";
			this.VTaxRegisterAndDocumentTypePanel1.Size = new System.Drawing.Size(601, 21);
			this.VTaxRegisterAndDocumentTypePanel1.TabIndex = 0;
			this.VTaxRegisterAndDocumentTypePanel1.Width0 = 121;
			this.VTaxRegisterAndDocumentTypePanel1.Width1 = 121;
			this.VTaxRegisterAndDocumentTypePanel1.VOnDocumentTypeExit += new System.EventHandler(this.VTaxRegisterAndDocumentTypePanel1VOnDocumentTypeExit);
			this.VTaxRegisterAndDocumentTypePanel1.OnChange += new System.EventHandler(this.Change);
			// 
			// RateEdit
			// 
			this.RateEdit.DecimalPlaces = 9;
			this.RateEdit.EmptyValueAllowed = false;
			this.RateEdit.IntegerOnly = false;
			this.RateEdit.Location = new System.Drawing.Point(190, 94);
			this.RateEdit.MaxLength = 15;
			this.RateEdit.MinDigits = 0;
			this.RateEdit.Name = "RateEdit";
			this.RateEdit.Required = false;
			this.RateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.RateEdit.ShowThousandSeparator = true;
			this.RateEdit.ShowZero = false;
			this.RateEdit.Size = new System.Drawing.Size(71, 21);
			this.RateEdit.TabIndex = 8;
			this.RateEdit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.RateEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// CurrencyComboBox
			// 
			this.CurrencyComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CurrencyComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CurrencyComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CurrencyComboBox.Delimiter = '|';
			this.CurrencyComboBox.DropDownColumns = 1;
			this.CurrencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CurrencyComboBox.ItemHeight = 13;
			this.CurrencyComboBox.ItemIndex = -1;
			this.CurrencyComboBox.LicenseCode = null;
			this.CurrencyComboBox.Location = new System.Drawing.Point(140, 94);
			this.CurrencyComboBox.Name = "CurrencyComboBox";
			this.CurrencyComboBox.Required = false;
			this.CurrencyComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CurrencyComboBox.Size = new System.Drawing.Size(50, 21);
			this.CurrencyComboBox.TabIndex = 7;
			this.CurrencyComboBox.VItems = null;
			this.CurrencyComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			this.CurrencyComboBox.Leave += new System.EventHandler(this.CurrencyComboBoxExit);
			// 
			// PuraIvaPanel
			// 
			this.PuraIvaPanel.Controls.Add(this.PuraIvaLabel);
			this.PuraIvaPanel.Controls.Add(this.PuraIvaEditPanel);
			this.PuraIvaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PuraIvaPanel.Location = new System.Drawing.Point(0, 0);
			this.PuraIvaPanel.Name = "PuraIvaPanel";
			this.PuraIvaPanel.ShouldTranslate = true;
			this.PuraIvaPanel.Size = new System.Drawing.Size(621, 119);
			this.PuraIvaPanel.TabIndex = 1;
			this.PuraIvaPanel.Text = null;
			this.PuraIvaPanel.Visible = false;
			// 
			// PuraIvaLabel
			// 
			this.PuraIvaLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PuraIvaLabel.AutoTruncate = true;
			this.PuraIvaLabel.BackColor = System.Drawing.Color.Transparent;
			this.PuraIvaLabel.CheckBox = null;
			this.PuraIvaLabel.FocusControl = null;
			this.PuraIvaLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PuraIvaLabel.Location = new System.Drawing.Point(13, 4);
			this.PuraIvaLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PuraIvaLabel.Name = "PuraIvaLabel";
			this.PuraIvaLabel.Size = new System.Drawing.Size(124, 13);
			this.PuraIvaLabel.TabIndex = 1;
			this.PuraIvaLabel.Text = "Pura Iva for Transaction";
			this.PuraIvaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PuraIvaEditPanel
			// 
			this.PuraIvaEditPanel.Bitmap = null;
			this.PuraIvaEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PuraIvaEditPanel.Location = new System.Drawing.Point(140, 0);
			this.PuraIvaEditPanel.MaxLength = 32767;
			this.PuraIvaEditPanel.Name = "PuraIvaEditPanel";
			this.PuraIvaEditPanel.Required = false;
			this.PuraIvaEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PuraIvaEditPanel.Size = new System.Drawing.Size(121, 21);
			this.PuraIvaEditPanel.TabIndex = 0;
			this.PuraIvaEditPanel.OnPanelExit += new VarCom10.PanelExitEventHandler(this.PuraIvaEditPanelPanelExit);
			this.PuraIvaEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.PuraIvaEditPanelButtonClick);
			this.PuraIvaEditPanel.OnEditChange += new VarCom10.ChangeEventHandler(this.Change);
			// 
			// CorrectionDocumentVPanel
			// 
			this.CorrectionDocumentVPanel.Controls.Add(this.HasCorrectionDocumentVLabel);
			this.CorrectionDocumentVPanel.Controls.Add(this.CorrectionDocumentVLabel);
			this.CorrectionDocumentVPanel.Controls.Add(this.CorrectionDocumentVEditPanel);
			this.CorrectionDocumentVPanel.Controls.Add(this.HasCorrectionDocumentVCheckBox);
			this.CorrectionDocumentVPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.CorrectionDocumentVPanel.Location = new System.Drawing.Point(0, 119);
			this.CorrectionDocumentVPanel.Name = "CorrectionDocumentVPanel";
			this.CorrectionDocumentVPanel.ShouldTranslate = true;
			this.CorrectionDocumentVPanel.Size = new System.Drawing.Size(621, 23);
			this.CorrectionDocumentVPanel.TabIndex = 3;
			this.CorrectionDocumentVPanel.Text = null;
			this.CorrectionDocumentVPanel.Visible = false;
			// 
			// HasCorrectionDocumentVLabel
			// 
			this.HasCorrectionDocumentVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.HasCorrectionDocumentVLabel.AutoTruncate = true;
			this.HasCorrectionDocumentVLabel.BackColor = System.Drawing.Color.Transparent;
			this.HasCorrectionDocumentVLabel.CheckBox = this.HasCorrectionDocumentVCheckBox;
			this.HasCorrectionDocumentVLabel.FocusControl = null;
			this.HasCorrectionDocumentVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HasCorrectionDocumentVLabel.Location = new System.Drawing.Point(9, 4);
			this.HasCorrectionDocumentVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.HasCorrectionDocumentVLabel.Name = "HasCorrectionDocumentVLabel";
			this.HasCorrectionDocumentVLabel.Size = new System.Drawing.Size(129, 13);
			this.HasCorrectionDocumentVLabel.TabIndex = 2;
			this.HasCorrectionDocumentVLabel.Text = "Has Correction Document";
			this.HasCorrectionDocumentVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// HasCorrectionDocumentVCheckBox
			// 
			this.HasCorrectionDocumentVCheckBox.Location = new System.Drawing.Point(140, 4);
			this.HasCorrectionDocumentVCheckBox.Name = "HasCorrectionDocumentVCheckBox";
			this.HasCorrectionDocumentVCheckBox.Size = new System.Drawing.Size(23, 17);
			this.HasCorrectionDocumentVCheckBox.TabIndex = 0;
			this.HasCorrectionDocumentVCheckBox.VLabel = this.HasCorrectionDocumentVLabel;
			this.HasCorrectionDocumentVCheckBox.Click += new System.EventHandler(this.Change);
			// 
			// CorrectionDocumentVLabel
			// 
			this.CorrectionDocumentVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CorrectionDocumentVLabel.AutoTruncate = true;
			this.CorrectionDocumentVLabel.BackColor = System.Drawing.Color.Transparent;
			this.CorrectionDocumentVLabel.CheckBox = null;
			this.CorrectionDocumentVLabel.FocusControl = null;
			this.CorrectionDocumentVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CorrectionDocumentVLabel.Location = new System.Drawing.Point(330, 4);
			this.CorrectionDocumentVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CorrectionDocumentVLabel.Name = "CorrectionDocumentVLabel";
			this.CorrectionDocumentVLabel.Size = new System.Drawing.Size(108, 13);
			this.CorrectionDocumentVLabel.TabIndex = 1;
			this.CorrectionDocumentVLabel.Text = "Correction Document";
			this.CorrectionDocumentVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CorrectionDocumentVEditPanel
			// 
			this.CorrectionDocumentVEditPanel.Bitmap = null;
			this.CorrectionDocumentVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CorrectionDocumentVEditPanel.Location = new System.Drawing.Point(440, 0);
			this.CorrectionDocumentVEditPanel.MaxLength = 32767;
			this.CorrectionDocumentVEditPanel.Name = "CorrectionDocumentVEditPanel";
			this.CorrectionDocumentVEditPanel.Required = false;
			this.CorrectionDocumentVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CorrectionDocumentVEditPanel.Size = new System.Drawing.Size(121, 21);
			this.CorrectionDocumentVEditPanel.TabIndex = 1;
			this.CorrectionDocumentVEditPanel.OnPanelExit += new VarCom10.PanelExitEventHandler(this.CorrectionDocumentVEditPanelPanelExit);
			this.CorrectionDocumentVEditPanel.OnButtonClick += new VarCom10.ButtonClickEventHandler(this.CorrectionDocumentVEditPanelButtonClick);
			this.CorrectionDocumentVEditPanel.OnEditChange += new VarCom10.ChangeEventHandler(this.Change);
			// 
			// VPanel2
			// 
			this.VPanel2.Controls.Add(this.VTransactionDateFinancialYearPanel1);
			this.VPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.VPanel2.Location = new System.Drawing.Point(0, 0);
			this.VPanel2.Name = "VPanel2";
			this.VPanel2.ShouldTranslate = true;
			this.VPanel2.Size = new System.Drawing.Size(621, 33);
			this.VPanel2.TabIndex = 0;
			this.VPanel2.Text = null;
			// 
			// VTransactionDateFinancialYearPanel1
			// 
			this.VTransactionDateFinancialYearPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransactionDateFinancialYearPanel1.Left0 = 140;
			this.VTransactionDateFinancialYearPanel1.Left1 = 440;
			this.VTransactionDateFinancialYearPanel1.Location = new System.Drawing.Point(0, 12);
			this.VTransactionDateFinancialYearPanel1.Name = "VTransactionDateFinancialYearPanel1";
			this.VTransactionDateFinancialYearPanel1.Size = new System.Drawing.Size(601, 21);
			this.VTransactionDateFinancialYearPanel1.TabIndex = 0;
			this.VTransactionDateFinancialYearPanel1.Top0 = 0;
			this.VTransactionDateFinancialYearPanel1.Top1 = 0;
			this.VTransactionDateFinancialYearPanel1.Width0 = 121;
			this.VTransactionDateFinancialYearPanel1.Width1 = 121;
			this.VTransactionDateFinancialYearPanel1.OnPeriodChange += new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnPeriodChange);
			this.VTransactionDateFinancialYearPanel1.OnYearChange += new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnYearChange);
			this.VTransactionDateFinancialYearPanel1.OnDateExit += new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnDateExit);
			this.VTransactionDateFinancialYearPanel1.OnDateChange += new System.EventHandler(this.Change);
			// 
			// OptionsTabSheet
			// 
			this.OptionsTabSheet.Controls.Add(this.DirectAllocationLabel);
			this.OptionsTabSheet.Controls.Add(this.DirectAllocationCheckBox);
			this.OptionsTabSheet.Location = new System.Drawing.Point(4, 22);
			this.OptionsTabSheet.Name = "OptionsTabSheet";
			this.OptionsTabSheet.Size = new System.Drawing.Size(621, 175);
			this.OptionsTabSheet.TabIndex = 1;
			this.OptionsTabSheet.Text = "Options";
			// 
			// DirectAllocationLabel
			// 
			this.DirectAllocationLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DirectAllocationLabel.AutoTruncate = true;
			this.DirectAllocationLabel.BackColor = System.Drawing.Color.Transparent;
			this.DirectAllocationLabel.CheckBox = null;
			this.DirectAllocationLabel.FocusControl = null;
			this.DirectAllocationLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DirectAllocationLabel.Location = new System.Drawing.Point(51, 16);
			this.DirectAllocationLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DirectAllocationLabel.Name = "DirectAllocationLabel";
			this.DirectAllocationLabel.Size = new System.Drawing.Size(84, 13);
			this.DirectAllocationLabel.TabIndex = 0;
			this.DirectAllocationLabel.Text = "Direct Allocation";
			this.DirectAllocationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DirectAllocationCheckBox
			// 
			this.DirectAllocationCheckBox.Checked = true;
			this.DirectAllocationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.DirectAllocationCheckBox.Location = new System.Drawing.Point(138, 14);
			this.DirectAllocationCheckBox.Name = "DirectAllocationCheckBox";
			this.DirectAllocationCheckBox.Size = new System.Drawing.Size(23, 17);
			this.DirectAllocationCheckBox.TabIndex = 0;
			this.DirectAllocationCheckBox.VLabel = this.DirectAllocationLabel;
			// 
			// NoteTabSheet
			// 
			this.NoteTabSheet.Controls.Add(this.NoteMemo);
			this.NoteTabSheet.ImageIndex = 2;
			this.NoteTabSheet.Location = new System.Drawing.Point(4, 22);
			this.NoteTabSheet.Name = "NoteTabSheet";
			this.NoteTabSheet.Size = new System.Drawing.Size(621, 175);
			this.NoteTabSheet.TabIndex = 2;
			this.NoteTabSheet.Tag = "6018";
			this.NoteTabSheet.Text = "Note";
			// 
			// NoteMemo
			// 
			this.NoteMemo.Dock = System.Windows.Forms.DockStyle.Top;
			this.NoteMemo.Location = new System.Drawing.Point(0, 0);
			this.NoteMemo.MaxLength = 254;
			this.NoteMemo.MaxLines = -1;
			this.NoteMemo.Multiline = true;
			this.NoteMemo.Name = "NoteMemo";
			this.NoteMemo.Required = false;
			this.NoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.NoteMemo.Size = new System.Drawing.Size(621, 160);
			this.NoteMemo.TabIndex = 0;
			this.NoteMemo.WordWrap = false;
			this.NoteMemo.TextChanged += new System.EventHandler(this.Change);
			// 
			// VBorderPanel3
			// 
			this.VBorderPanel3.Controls.Add(this.VTransactionSumPanel1);
			this.VBorderPanel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.VBorderPanel3.Location = new System.Drawing.Point(629, 0);
			this.VBorderPanel3.Name = "VBorderPanel3";
			this.VBorderPanel3.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.VBorderPanel3.ShouldTranslate = true;
			this.VBorderPanel3.Size = new System.Drawing.Size(179, 201);
			this.VBorderPanel3.TabIndex = 1;
			this.VBorderPanel3.Text = null;
			// 
			// VTransactionSumPanel1
			// 
			this.VTransactionSumPanel1.ChildWidth = 100;
			this.VTransactionSumPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VTransactionSumPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransactionSumPanel1.Location = new System.Drawing.Point(0, 10);
			this.VTransactionSumPanel1.Name = "VTransactionSumPanel1";
			this.VTransactionSumPanel1.Size = new System.Drawing.Size(179, 191);
			this.VTransactionSumPanel1.TabIndex = 0;
			this.VTransactionSumPanel1.TabStop = false;
			// 
			// NominalAccountSplitPanel1
			// 
			this.NominalAccountSplitPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NominalAccountSplitPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NominalAccountSplitPanel1.Location = new System.Drawing.Point(0, 201);
			this.NominalAccountSplitPanel1.Name = "NominalAccountSplitPanel1";
			this.NominalAccountSplitPanel1.Size = new System.Drawing.Size(808, 347);
			this.NominalAccountSplitPanel1.TabIndex = 1;
			// 
			// DetailTranslator
			// 
			this.DetailTranslator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DetailTranslator.BackgroundImage")));
			this.DetailTranslator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.DetailTranslator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DetailTranslator.DifferentParent = "NominalLedgertransactionDetailframe";
			this.DetailTranslator.Location = new System.Drawing.Point(216, 10);
			this.DetailTranslator.MaximumSize = new System.Drawing.Size(26, 26);
			this.DetailTranslator.MinimumSize = new System.Drawing.Size(26, 26);
			this.DetailTranslator.Module = "NominalLedgertransaction";
			this.DetailTranslator.Name = "DetailTranslator";
			this.DetailTranslator.ParentControl = this;
			this.DetailTranslator.Size = new System.Drawing.Size(26, 26);
			this.DetailTranslator.TabIndex = 2;
			// 
			// SlaveObjectDetails
			// 
			this.SlaveObjectDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SlaveObjectDetails.BackgroundImage")));
			this.SlaveObjectDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SlaveObjectDetails.FormClassName = null;
			this.SlaveObjectDetails.ListStateGridName = null;
			this.SlaveObjectDetails.Location = new System.Drawing.Point(184, 328);
			this.SlaveObjectDetails.MaximumSize = new System.Drawing.Size(24, 24);
			this.SlaveObjectDetails.MinimumSize = new System.Drawing.Size(24, 24);
			this.SlaveObjectDetails.ModuleType = VarCom10.EnumModuleType.NominalLedgerStandardWrapper;
			this.SlaveObjectDetails.Name = "SlaveObjectDetails";
			this.SlaveObjectDetails.ObjectID = null;
			this.SlaveObjectDetails.OIDCompany = null;
			this.SlaveObjectDetails.PackageName = null;
			this.SlaveObjectDetails.Parameter = null;
			this.SlaveObjectDetails.Size = new System.Drawing.Size(24, 24);
			this.SlaveObjectDetails.SlaveComponentName = null;
			this.SlaveObjectDetails.SwitchToDetail = false;
			this.SlaveObjectDetails.TabIndex = 4;
			this.SlaveObjectDetails.UseExisting = false;
			this.SlaveObjectDetails.OnReceiveMessage += new VarCom10.MasterMessageEvent(this.SlaveObjectDetailsReceiveMessage);
			// 
			// TVNominalLedgerTransactionDetailPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.NominalAccountSplitPanel1);
			this.Controls.Add(this.VBorderPanel1);
			this.Controls.Add(this.DetailTranslator);
			this.Controls.Add(this.SlaveObjectDetails);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVNominalLedgerTransactionDetailPanel";
			this.Size = new System.Drawing.Size(808, 548);
			this.VBorderPanel1.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.TransactionDetailTabSheet.ResumeLayout(false);
			this.VPanel1.ResumeLayout(false);
			this.ValueDatePanel.ResumeLayout(false);
			this.ValueDatePanel.PerformLayout();
			this.VPanel3.ResumeLayout(false);
			this.VPanel3.PerformLayout();
			this.OrderNumberPanel.ResumeLayout(false);
			this.OrderNumberPanel.PerformLayout();
			this.PuraIvaPanel.ResumeLayout(false);
			this.PuraIvaPanel.PerformLayout();
			this.CorrectionDocumentVPanel.ResumeLayout(false);
			this.CorrectionDocumentVPanel.PerformLayout();
			this.VPanel2.ResumeLayout(false);
			this.OptionsTabSheet.ResumeLayout(false);
			this.OptionsTabSheet.PerformLayout();
			this.NoteTabSheet.ResumeLayout(false);
			this.NoteTabSheet.PerformLayout();
			this.VBorderPanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DetailTranslator)).EndInit();
			this.ResumeLayout(false);
		}
		
		
		/// <summary>
		/// Disposing first detaches the message handler so the detail component cannot call back
		/// into a panel being torn down; base disposal runs in the finally block even if that
		/// unhook or the component disposal throws.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]protected override void  Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The handler is removed with a new delegate instance; removal matches by
					// target and method, so this detaches the one attached in InitializeComponent.
					this.SlaveObjectDetails.OnReceiveMessage -= new MasterMessageEvent(this.SlaveObjectDetailsReceiveMessage);
					// components is null only if InitializeComponent never assigned it, so the
					// check lets Dispose run on a partly built panel.
					if ((components != null))
					{
						System.IDisposable disposableComponents = components;
						if (disposableComponents != null)
						{
							disposableComponents.Dispose();
						}
					}
				}
				finally
				{
					// Releases the child controls in Controls, including the split, totals and
					// translator panels.
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path only the base class is released; managed children such as
				// the components container are not touched.
				base.Dispose(false);
			}
		}
		#endregion	

        /// <summary>
        /// Every event handler below checks this for null, so edits and exits made before SetState
        /// is called are silently ignored and never enable saving.
        /// </summary>
        protected NominalLedgerTransactionDetailState mState;
        public TVNominalLedgerTransactionDetailPanel()
        {
            var initialized = false;
            try
            {
                //This call is required by the Windows Form Designer.
                this.InitializeComponent();

                initialized = true;
            }
            finally
            {
                // If InitializeComponent throws partway, the half-built control is disposed here
                // before the exception propagates, so its already created child controls are
                // released.
                if (!initialized)
                {
                    // This calls the base implementation directly, so this class's override, with
                    // its handler removal and container disposal, does not run here.
                    base.Dispose(true);
                }
            }

        }

        /// <summary>
        /// Until this is called the panel raises no state callbacks; passing null turns all of them
        /// off again.
        /// </summary>
        public void SetState(NominalLedgerTransactionDetailState state)
        {
            this.mState = state;
        }

        /// <summary>
        /// The returned state is built around this panel but not stored; callers must pass it to
        /// SetState for events to reach it.
        /// </summary>
        public NominalLedgerTransactionDetailState GetNominalLedgerTransactionDetailState(VarCom10.VDocumentController controller, VarCom10.DataSource<NomledgerWrapper.NominalLedgerTransaction, NomledgerComponents.SumTotals> dataSource)
        {
            var state = new NominalLedgerTransactionDetailState(this, controller, dataSource);
            return state;
        }

        /// <summary>
        /// Same as above for the read-only view state; it is not attached automatically either.
        /// </summary>
        public NominalLedgerTransactionDetailViewState GetNominalLedgerTransactionDetailViewState(VarCom10.VDocumentController controller, VarCom10.DataSource<NomledgerWrapper.NominalLedgerTransaction, NomledgerComponents.SumTotals> dataSource)
        {
            var state = new NominalLedgerTransactionDetailViewState(this, controller, dataSource);
            return state;
        }
        private void SlaveObjectDetailsReceiveMessage(int message, object data)
        {
            if (this.mState != null)
            {
                // Only message 103 is acted on; every other message number from the detail
                // component is ignored.
                if (message == 103)
                {
                    this.mState.DisableSearchDetailView();
                }
            }
        }
        /// <summary>
        /// Year and period changes arrive as separate events from the same date panel. Its plain
        /// date edits go to Change instead.
        /// </summary>
        private void VTransactionDateFinancialYearPanel1VOnYearChange(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.FinancialYearChanged();
            }
        }

        private void VTransactionDateFinancialYearPanel1VOnPeriodChange(object sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.FinancialPeriodChanged();
            }
        }

        /// <summary>
        /// Fires when focus leaves the transaction date, after any text changes have already
        /// enabled saving.
        /// </summary>
        private void VTransactionDateFinancialYearPanel1VOnDateExit(object sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.TransactionDateFieldExit();
            }
        }

        /// <summary>
        /// Edit panel events carry only the sender, so these handlers take one argument.
        /// </summary>
        private void CorrectionDocumentVEditPanelPanelExit(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.CorrectionDocumentEditPanelPanelExit();
            }
        }

        /// <summary>
        /// The button on the correction document edit panel is handled apart from its exit, so a
        /// lookup and a typed entry can be treated differently.
        /// </summary>
        private void CorrectionDocumentVEditPanelButtonClick(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.CorrectionDocumentEditPanelButtonClick();
            }
        }
        /// <summary>
        /// Wired only to the Pura Iva edit panel, which starts hidden, so this runs only once that
        /// panel has been shown.
        /// </summary>
        private void PuraIvaEditPanelPanelExit(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.PuraIvaEditPanelPanelExit();
            }
        }
        private void PuraIvaEditPanelButtonClick(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.PuraIvaEditPanelButtonClick();
            }
        }

        /// <summary>
        /// Shared by most edit fields, checkboxes, combo boxes and sub-panels: any user change
        /// enables saving. Combo boxes use SelectionChangeCommitted so that selections set from
        /// code do not count as edits.
        /// </summary>
        private void Change(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.EnableSave();
            }

        }
        /// <summary>
        /// Overload with the single-argument signature required by the edit panels' OnEditChange
        /// event.
        /// </summary>
        private void Change(object Sender)
        {
            if (this.mState != null)
            {
                this.mState.EnableSave();
            }
        }

        /// <summary>
        /// Runs on Leave, not on selection, so the state reacts once when focus moves off the
        /// currency rather than on every change of the list.
        /// </summary>
        private void CurrencyComboBoxExit(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.CurrencyChanged();
            }
        }
        /// <summary>
        /// Raised by the tax register and document type panel, whose general OnChange event goes to
        /// Change.
        /// </summary>
        private void VTaxRegisterAndDocumentTypePanel1VOnDocumentTypeExit(object sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.DocumentTypeComboBoxExit();
            }
        }

        /// <summary>
        /// The tax type box feeds two paths: a committed selection enables saving through Change,
        /// and leaving the box calls this.
        /// </summary>
        private void TaxTypeComboBoxExit(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.TaxTypeComboBoxExit();
            }
        }

        /// <summary>
        /// Runs on Leave; edits to the text have already enabled saving through Change.
        /// </summary>
        private void TaxPointDateFieldExit(object sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.TaxPointDateFieldExit();
            }
        }

        /// <summary>
        /// Despite the name, this is wired to the combo box's Leave event, so a preset is applied
        /// only after focus leaves the box.
        /// </summary>
        private void PresetComboBoxItemSelected(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.PresetComboBoxItemSelected();
            }
        }

        /// <summary>
        /// Paired with SequenceNumberEditEnter below; both reach the state only through focus
        /// events, while typing goes to Change.
        /// </summary>
        private void SequenceNumberEditExit(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.SequenceNumberEditExit();
            }
        }
        /// <summary>
        /// Enter and exit of the sequence number are both forwarded so the state can act on focus
        /// arriving as well as leaving.
        /// </summary>
        private void SequenceNumberEditEnter(object Sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.SequenceNumberEditEnter();
            }
        }

        /// <summary>
        /// The document date uses Leave for state logic and TextChanged for enabling save, so both
        /// fire when the date is edited and then left.
        /// </summary>
        private void DocumentDateFieldVOnExit(object sender, System.EventArgs e)
        {
            if (this.mState != null)
            {
                this.mState.DocumentDateFieldExit();
            }
        }

    }
}
