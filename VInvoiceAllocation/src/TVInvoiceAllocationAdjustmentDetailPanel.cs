/*
 * A Windows Forms user control that lays out the adjustment detail fields of an invoice allocation
 * and forwards their events to a state object. InitializeComponent builds the control tree and
 * wires TextChanged, Leave, Enter and composite-panel exit events to the private handlers. Edits
 * reach the state as EnableSave calls, while field exits reach it through that field's own state
 * method. A caller builds the state with GetInvoiceAllocationAdjustmentDetailState and must pass
 * it to SetState before any event is forwarded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VarCom10;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace VInvoiceAllocation
{
	/// <summary>
	/// Adjustment detail panel for an invoice allocation. It holds no logic of its own and passes
	/// field exits and edits to an InvoiceAllocationAdjustmentDetailState.
	/// </summary>
	public class TVInvoiceAllocationAdjustmentDetailPanel: System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Every handler reads this field each time it fires instead of keeping its own reference.
		/// </summary>
		protected InvoiceAllocationAdjustmentDetailState mState;
		public TVPanel Panel2;
		public TVPanel Panel1;
		public TVLabel DocumentDateLabel;
		public TVLabel ReferenceLabel;
		public TVLabel SequenceNumberLabel;
		public TVLabel ProcessIdLabel;
		public TVLabel DetailLabel;
		public TVLabel AmountLabel;
		public TVLabel RateLabel;
		public TVLabel JournalNumberLabel;
		public TVLabel PresetLabel;
		public TVDateField DocumentDateDateField;
		public TVEdit ReferenceEdit;
		public TVEdit SequenceNumberEdit;
		public TVEdit ProcessIdEdit;
		public TVEdit DetailEdit;
		public TVNumberField AmountNumberField;
		public TVComboBox CurrencyComboBox;
		public TVNumberField RateNumberField;
		public TVEdit JournalNumberEdit;
		public NomledgerComponents.TVTransactionDateFinancialYearPanel VTransactionDateFinancialYearPanel1;
		public TVComboBox PresetComboBox;
		public VFrameworkComponents.TVCurrencyAmountPanel AmountInBaseCurrencyPanel;
		public NomledgerComponents.TVTaxRegisterAndDocumentTypePanel VTaxRegisterAndDocumentTypePanel1;
		public TVPanel Panel3;
		public TVLabel CustomCodeLabel;
		public TVLabel CustomerBalanceLabel;
		public TVPanel CustomerCodeStaticText;
		public VFrameworkComponents.TVCurrencyAmountPanel AccountBalanceCurrencyPanel;
		public TVEditPanel CustomerShortAddressEditPanel;
		public TVPanel VPanel1;
		public Nomledger.TVNominalLedgerSplitPanel NominalAccountSplitPanel1;
		public TVPanel TaxTypePanel;
		public TVLabel TaxTypeLabel;
		public TVComboBox TaxTypeComboBox;
		public TVHelpInfo VHelpInfo1;
		public TVTranslator VTranslator1;
		/// <summary>
		/// Set at the start of InitializeComponent; VHelpInfo1 is constructed with it and is
		/// therefore disposed through it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public TVInvoiceAllocationAdjustmentDetailPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Only components created with this container, such as VHelpInfo1, are disposed here.
		/// Child controls are disposed by the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Until this is called mState is null, and every handler below does nothing. Passing null
		/// detaches the panel from its state again.
		/// </summary>
		public void SetState(InvoiceAllocationAdjustmentDetailState state)
		{
			mState = state;
		}
		
		/// <summary>
		/// Builds a new state bound to this panel but does not store it. Events reach it only once
		/// it is passed to SetState.
		/// </summary>
		public InvoiceAllocationAdjustmentDetailState GetInvoiceAllocationAdjustmentDetailState(
			VDocumentController controller, 
			DataSource<InvoiceAllocation, InvoiceAllocationData> dataSource, 
			InvoiceAllocationDetailState parent,
			bool enableDialogs)
		{
			// The state gets this panel along with the controller, data source, parent state and
			// dialog flag.
			InvoiceAllocationAdjustmentDetailState result =
				new InvoiceAllocationAdjustmentDetailState(this, controller, dataSource, parent, enableDialogs);
			return result;
		}

		/// <summary>
		/// Layout is suspended on each container before children are added and resumed at the end,
		/// so docking runs once. VPanel1 is added to this control before Panel2, so Panel2 (Top,
		/// height 201) docks first and VPanel1 (Fill) takes the rest, starting at y 201 with height
		/// 440 - 201 = 239. Inside Panel2, Panel3 is docked Top at height 32, so Panel1 fills from
		/// y 32. JournalNumberEdit and VTransactionDateFinancialYearPanel1 are created disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = null;
			this.components = new System.ComponentModel.Container();
			resources = 
				new System.ComponentModel.ComponentResourceManager(
					typeof(TVInvoiceAllocationAdjustmentDetailPanel));
			this.Panel2 = new VarCom10.TVPanel();
			this.Panel1 = new VarCom10.TVPanel();
			this.DocumentDateLabel = new VarCom10.TVLabel();
			this.ReferenceLabel = new VarCom10.TVLabel();
			this.SequenceNumberLabel = new VarCom10.TVLabel();
			this.ProcessIdLabel = new VarCom10.TVLabel();
			this.DetailLabel = new VarCom10.TVLabel();
			this.AmountLabel = new VarCom10.TVLabel();
			this.RateLabel = new VarCom10.TVLabel();
			this.JournalNumberLabel = new VarCom10.TVLabel();
			this.PresetLabel = new VarCom10.TVLabel();
			this.DocumentDateDateField = new VarCom10.TVDateField();
			this.ReferenceEdit = new VarCom10.TVEdit();
			this.SequenceNumberEdit = new VarCom10.TVEdit();
			this.ProcessIdEdit = new VarCom10.TVEdit();
			this.DetailEdit = new VarCom10.TVEdit();
			this.AmountNumberField = new VarCom10.TVNumberField();
			this.CurrencyComboBox = new VarCom10.TVComboBox();
			this.RateNumberField = new VarCom10.TVNumberField();
			this.JournalNumberEdit = new VarCom10.TVEdit();
			this.VTransactionDateFinancialYearPanel1 = 
				new NomledgerComponents.TVTransactionDateFinancialYearPanel();
			this.PresetComboBox = new VarCom10.TVComboBox();
			this.AmountInBaseCurrencyPanel = new VFrameworkComponents.TVCurrencyAmountPanel();
			this.VTaxRegisterAndDocumentTypePanel1 = 
				new NomledgerComponents.TVTaxRegisterAndDocumentTypePanel();
			this.Panel3 = new VarCom10.TVPanel();
			this.CustomCodeLabel = new VarCom10.TVLabel();
			this.CustomerBalanceLabel = new VarCom10.TVLabel();
			this.CustomerCodeStaticText = new VarCom10.TVPanel();
			this.AccountBalanceCurrencyPanel = new VFrameworkComponents.TVCurrencyAmountPanel();
			this.CustomerShortAddressEditPanel = new VarCom10.TVEditPanel();
			this.VPanel1 = new VarCom10.TVPanel();
			this.NominalAccountSplitPanel1 = new Nomledger.TVNominalLedgerSplitPanel();
			this.TaxTypePanel = new VarCom10.TVPanel();
			this.TaxTypeLabel = new VarCom10.TVLabel();
			this.TaxTypeComboBox = new VarCom10.TVComboBox();
			this.VHelpInfo1 = new VarCom10.TVHelpInfo(this.components);
			this.VTranslator1 = new VarCom10.TVTranslator();
			this.Panel2.SuspendLayout();
			this.Panel1.SuspendLayout();
			this.Panel3.SuspendLayout();
			this.VPanel1.SuspendLayout();
			this.TaxTypePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			this.SuspendLayout();
			// 
			// Panel2
			// 
			this.Panel2.Controls.Add(this.Panel1);
			this.Panel2.Controls.Add(this.Panel3);
			this.Panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel2.Location = new System.Drawing.Point(0, 0);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(756, 201);
			this.Panel2.TabIndex = 0;
			this.Panel2.Text = null;
			// 
			// Panel1
			// 
			this.Panel1.Controls.Add(this.DocumentDateLabel);
			this.Panel1.Controls.Add(this.ReferenceLabel);
			this.Panel1.Controls.Add(this.SequenceNumberLabel);
			this.Panel1.Controls.Add(this.ProcessIdLabel);
			this.Panel1.Controls.Add(this.DetailLabel);
			this.Panel1.Controls.Add(this.AmountLabel);
			this.Panel1.Controls.Add(this.RateLabel);
			this.Panel1.Controls.Add(this.JournalNumberLabel);
			this.Panel1.Controls.Add(this.PresetLabel);
			this.Panel1.Controls.Add(this.DocumentDateDateField);
			this.Panel1.Controls.Add(this.ReferenceEdit);
			this.Panel1.Controls.Add(this.SequenceNumberEdit);
			this.Panel1.Controls.Add(this.ProcessIdEdit);
			this.Panel1.Controls.Add(this.DetailEdit);
			this.Panel1.Controls.Add(this.AmountNumberField);
			this.Panel1.Controls.Add(this.CurrencyComboBox);
			this.Panel1.Controls.Add(this.RateNumberField);
			this.Panel1.Controls.Add(this.JournalNumberEdit);
			this.Panel1.Controls.Add(this.VTransactionDateFinancialYearPanel1);
			this.Panel1.Controls.Add(this.PresetComboBox);
			this.Panel1.Controls.Add(this.AmountInBaseCurrencyPanel);
			this.Panel1.Controls.Add(this.VTaxRegisterAndDocumentTypePanel1);
			this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 32);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(756, 169);
			this.Panel1.TabIndex = 0;
			this.Panel1.Text = null;
			// 
			// DocumentDateLabel
			// 
			this.DocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DocumentDateLabel.AutoTruncate = true;
			this.DocumentDateLabel.CheckBox = null;
			this.DocumentDateLabel.FocusControl = null;
			this.DocumentDateLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DocumentDateLabel.Location = new System.Drawing.Point(33, 53);
			this.DocumentDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DocumentDateLabel.Name = "DocumentDateLabel";
			this.DocumentDateLabel.Size = new System.Drawing.Size(84, 13);
			this.DocumentDateLabel.TabIndex = 1;
			this.DocumentDateLabel.Text = "Document Date";
			this.DocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ReferenceLabel
			// 
			this.ReferenceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReferenceLabel.AutoTruncate = true;
			this.ReferenceLabel.CheckBox = null;
			this.ReferenceLabel.FocusControl = null;
			this.ReferenceLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ReferenceLabel.Location = new System.Drawing.Point(425, 53);
			this.ReferenceLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ReferenceLabel.Name = "ReferenceLabel";
			this.ReferenceLabel.Size = new System.Drawing.Size(100, 13);
			this.ReferenceLabel.TabIndex = 2;
			this.ReferenceLabel.Text = "Reference Number";
			this.ReferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SequenceNumberLabel
			// 
			this.SequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceNumberLabel.AutoTruncate = true;
			this.SequenceNumberLabel.CheckBox = null;
			this.SequenceNumberLabel.FocusControl = null;
			this.SequenceNumberLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SequenceNumberLabel.Location = new System.Drawing.Point(20, 76);
			this.SequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SequenceNumberLabel.Name = "SequenceNumberLabel";
			this.SequenceNumberLabel.Size = new System.Drawing.Size(97, 13);
			this.SequenceNumberLabel.TabIndex = 3;
			this.SequenceNumberLabel.Text = "Sequence Number";
			this.SequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ProcessIdLabel
			// 
			this.ProcessIdLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ProcessIdLabel.AutoTruncate = true;
			this.ProcessIdLabel.CheckBox = null;
			this.ProcessIdLabel.FocusControl = null;
			this.ProcessIdLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ProcessIdLabel.Location = new System.Drawing.Point(464, 76);
			this.ProcessIdLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ProcessIdLabel.Name = "ProcessIdLabel";
			this.ProcessIdLabel.Size = new System.Drawing.Size(61, 13);
			this.ProcessIdLabel.TabIndex = 4;
			this.ProcessIdLabel.Text = "Process ID";
			this.ProcessIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DetailLabel
			// 
			this.DetailLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DetailLabel.AutoTruncate = true;
			this.DetailLabel.CheckBox = null;
			this.DetailLabel.FocusControl = null;
			this.DetailLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.DetailLabel.Location = new System.Drawing.Point(80, 100);
			this.DetailLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DetailLabel.Name = "DetailLabel";
			this.DetailLabel.Size = new System.Drawing.Size(37, 13);
			this.DetailLabel.TabIndex = 5;
			this.DetailLabel.Text = "Detail";
			this.DetailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AmountLabel
			// 
			this.AmountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AmountLabel.AutoTruncate = true;
			this.AmountLabel.CheckBox = null;
			this.AmountLabel.FocusControl = null;
			this.AmountLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.AmountLabel.Location = new System.Drawing.Point(70, 127);
			this.AmountLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AmountLabel.Name = "AmountLabel";
			this.AmountLabel.Size = new System.Drawing.Size(47, 13);
			this.AmountLabel.TabIndex = 6;
			this.AmountLabel.Text = "Amount";
			this.AmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RateLabel
			// 
			this.RateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RateLabel.AutoTruncate = true;
			this.RateLabel.CheckBox = null;
			this.RateLabel.FocusControl = null;
			this.RateLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.RateLabel.Location = new System.Drawing.Point(384, 127);
			this.RateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.RateLabel.Name = "RateLabel";
			this.RateLabel.Size = new System.Drawing.Size(33, 13);
			this.RateLabel.TabIndex = 7;
			this.RateLabel.Text = "Rate";
			this.RateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// JournalNumberLabel
			// 
			this.JournalNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.JournalNumberLabel.AutoTruncate = true;
			this.JournalNumberLabel.CheckBox = null;
			this.JournalNumberLabel.FocusControl = null;
			this.JournalNumberLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.JournalNumberLabel.Location = new System.Drawing.Point(332, 150);
			this.JournalNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.JournalNumberLabel.Name = "JournalNumberLabel";
			this.JournalNumberLabel.Size = new System.Drawing.Size(85, 13);
			this.JournalNumberLabel.TabIndex = 8;
			this.JournalNumberLabel.Text = "Journal Number";
			this.JournalNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PresetLabel
			// 
			this.PresetLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.PresetLabel.AutoTruncate = true;
			this.PresetLabel.CheckBox = null;
			this.PresetLabel.FocusControl = null;
			this.PresetLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.PresetLabel.Location = new System.Drawing.Point(76, 150);
			this.PresetLabel.Margin = new System.Windows.Forms.Padding(0);
			this.PresetLabel.Name = "PresetLabel";
			this.PresetLabel.Size = new System.Drawing.Size(41, 13);
			this.PresetLabel.TabIndex = 9;
			this.PresetLabel.Text = "Preset";
			this.PresetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DocumentDateDateField
			// 
			this.DocumentDateDateField.Location = new System.Drawing.Point(118, 50);
			this.DocumentDateDateField.Name = "DocumentDateDateField";
			this.DocumentDateDateField.Required = false;
			this.DocumentDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DocumentDateDateField.Size = new System.Drawing.Size(120, 21);
			this.DocumentDateDateField.TabIndex = 2;
			this.DocumentDateDateField.TextChanged += new System.EventHandler(this.Change);
			this.DocumentDateDateField.Leave += new System.EventHandler(this. DocumentDateDateFieldVOnExit);
			// 
			// ReferenceEdit
			// 
			this.ReferenceEdit.Location = new System.Drawing.Point(526, 50);
			this.ReferenceEdit.Name = "ReferenceEdit";
			this.ReferenceEdit.Required = false;
			this.ReferenceEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceEdit.Size = new System.Drawing.Size(120, 21);
			this.ReferenceEdit.TabIndex = 3;
			this.ReferenceEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// SequenceNumberEdit
			// 
			this.SequenceNumberEdit.Location = new System.Drawing.Point(118, 73);
			this.SequenceNumberEdit.Name = "SequenceNumberEdit";
			this.SequenceNumberEdit.Required = false;
			this.SequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SequenceNumberEdit.Size = new System.Drawing.Size(120, 21);
			this.SequenceNumberEdit.TabIndex = 4;
			this.SequenceNumberEdit.TextChanged += new System.EventHandler(this.Change);
			this.SequenceNumberEdit.Enter += new System.EventHandler(this. SequenceNumberEditEnter);
			// 
			// ProcessIdEdit
			// 
			this.ProcessIdEdit.Location = new System.Drawing.Point(526, 73);
			this.ProcessIdEdit.Name = "ProcessIdEdit";
			this.ProcessIdEdit.Required = false;
			this.ProcessIdEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ProcessIdEdit.Size = new System.Drawing.Size(120, 21);
			this.ProcessIdEdit.TabIndex = 5;
			this.ProcessIdEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// DetailEdit
			// 
			this.DetailEdit.Location = new System.Drawing.Point(118, 96);
			this.DetailEdit.Name = "DetailEdit";
			this.DetailEdit.Required = false;
			this.DetailEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DetailEdit.Size = new System.Drawing.Size(528, 21);
			this.DetailEdit.TabIndex = 6;
			this.DetailEdit.TextChanged += new System.EventHandler(this.Change);
			// 
			// AmountNumberField
			// 
			this.AmountNumberField.DecimalPlaces = 0;
			this.AmountNumberField.EmptyValueAllowed = false;
			this.AmountNumberField.IntegerOnly = false;
			this.AmountNumberField.Location = new System.Drawing.Point(118, 123);
			this.AmountNumberField.MinDigits = 0;
			this.AmountNumberField.Name = "AmountNumberField";
			this.AmountNumberField.Required = false;
			this.AmountNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AmountNumberField.ShowThousandSeparator = true;
			this.AmountNumberField.ShowZero = true;
			this.AmountNumberField.Size = new System.Drawing.Size(74, 21);
			this.AmountNumberField.TabIndex = 7;
			this.AmountNumberField.TextAlign = 
				System.Windows.Forms.HorizontalAlignment.Right;
			this.AmountNumberField.TextChanged += new System.EventHandler(this. AmountNumberFieldChange);
			this.AmountNumberField.Leave += new System.EventHandler(this.AmountNumberFieldExit);
			// 
			// CurrencyComboBox
			// 
			this.CurrencyComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CurrencyComboBox.AutoCompleteMode = 
				System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CurrencyComboBox.AutoCompleteSource = 
				System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CurrencyComboBox.Delimiter = '|';
			this.CurrencyComboBox.DropDownColumns = 1;
			this.CurrencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CurrencyComboBox.ItemHeight = 13;
			this.CurrencyComboBox.ItemIndex = -1;
			this.CurrencyComboBox.LicenseCode = null;
			this.CurrencyComboBox.Location = new System.Drawing.Point(193, 123);
			this.CurrencyComboBox.Name = "CurrencyComboBox";
			this.CurrencyComboBox.Required = false;
			this.CurrencyComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CurrencyComboBox.Size = new System.Drawing.Size(56, 21);
			this.CurrencyComboBox.TabIndex = 8;
			this.CurrencyComboBox.VItems = (VStringList)null;
			this.CurrencyComboBox.SelectionChangeCommitted += 
				new System.EventHandler(this.Change);
			// 
			// RateNumberField
			// 
			this.RateNumberField.DecimalPlaces = 9;
			this.RateNumberField.EmptyValueAllowed = false;
			this.RateNumberField.IntegerOnly = false;
			this.RateNumberField.Location = new System.Drawing.Point(418, 123);
			this.RateNumberField.MinDigits = 0;
			this.RateNumberField.Name = "RateNumberField";
			this.RateNumberField.Required = false;
			this.RateNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.RateNumberField.ShowThousandSeparator = true;
			this.RateNumberField.ShowZero = true;
			this.RateNumberField.Size = new System.Drawing.Size(101, 21);
			this.RateNumberField.TabIndex = 9;
			this.RateNumberField.TextAlign = 
				System.Windows.Forms.HorizontalAlignment.Right;
			this.RateNumberField.TextChanged += new System.EventHandler(this.Change);
			// 
			// JournalNumberEdit
			// 
			this.JournalNumberEdit.Enabled = false;
			this.JournalNumberEdit.Location = new System.Drawing.Point(418, 146);
			this.JournalNumberEdit.Name = "JournalNumberEdit";
			this.JournalNumberEdit.ReadOnly = true;
			this.JournalNumberEdit.Required = false;
			this.JournalNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.JournalNumberEdit.Size = new System.Drawing.Size(101, 21);
			this.JournalNumberEdit.TabIndex = 10;
			// 
			// VTransactionDateFinancialYearPanel1
			// 
			this.VTransactionDateFinancialYearPanel1.Enabled = false;
			this.VTransactionDateFinancialYearPanel1.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.VTransactionDateFinancialYearPanel1.Left0 = 118;
			this.VTransactionDateFinancialYearPanel1.Left1 = 526;
			this.VTransactionDateFinancialYearPanel1.Location = new System.Drawing.Point(0, 2);
			this.VTransactionDateFinancialYearPanel1.Name = 
				"VTransactionDateFinancialYearPanel1";
			this.VTransactionDateFinancialYearPanel1.Size = new System.Drawing.Size(756, 21);
			this.VTransactionDateFinancialYearPanel1.TabIndex = 0;
			this.VTransactionDateFinancialYearPanel1.Top0 = 0;
			this.VTransactionDateFinancialYearPanel1.Top1 = 0;
			this.VTransactionDateFinancialYearPanel1.Width0 = 120;
			this.VTransactionDateFinancialYearPanel1.Width1 = 120;
			this.VTransactionDateFinancialYearPanel1.OnDateExit += 
				new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnDateExit);
			this.VTransactionDateFinancialYearPanel1.OnYearExit += 
				new System.EventHandler(this.VTransactionDateFinancialYearPanel1VOnYearExit);
			// 
			// PresetComboBox
			// 
			this.PresetComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.PresetComboBox.AutoCompleteMode = 
				System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.PresetComboBox.AutoCompleteSource = 
				System.Windows.Forms.AutoCompleteSource.ListItems;
			this.PresetComboBox.Delimiter = '|';
			this.PresetComboBox.DropDownColumns = 1;
			this.PresetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PresetComboBox.ItemHeight = 13;
			this.PresetComboBox.ItemIndex = -1;
			this.PresetComboBox.LicenseCode = null;
			this.PresetComboBox.Location = new System.Drawing.Point(118, 146);
			this.PresetComboBox.Name = "PresetComboBox";
			this.PresetComboBox.Required = false;
			this.PresetComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.PresetComboBox.Size = new System.Drawing.Size(131, 21);
			this.PresetComboBox.TabIndex = 11;
			this.PresetComboBox.VItems = (VStringList)null;
			this.PresetComboBox.Leave += new System.EventHandler(this.PresetComboBoxExit);
			// 
			// AmountInBaseCurrencyPanel
			// 
			this.AmountInBaseCurrencyPanel.BottomBorder = 2;
			this.AmountInBaseCurrencyPanel.LeftBorder = 2;
			this.AmountInBaseCurrencyPanel.Location = new System.Drawing.Point(526, 123);
			this.AmountInBaseCurrencyPanel.Name = "AmountInBaseCurrencyPanel";
			this.AmountInBaseCurrencyPanel.Padding = new System.Windows.Forms.Padding(2);
			this.AmountInBaseCurrencyPanel.RightBorder = 2;
			this.AmountInBaseCurrencyPanel.ShouldTranslate = false;
			this.AmountInBaseCurrencyPanel.ShowBorderFrame = true;
			this.AmountInBaseCurrencyPanel.Size = new System.Drawing.Size(120, 21);
			this.AmountInBaseCurrencyPanel.TabIndex = 12;
			this.AmountInBaseCurrencyPanel.Text = " ";
			this.AmountInBaseCurrencyPanel.TopBorder = 2;
			// 
			// VTaxRegisterAndDocumentTypePanel1
			// 
			this.VTaxRegisterAndDocumentTypePanel1.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.VTaxRegisterAndDocumentTypePanel1.Left0 = 118;
			this.VTaxRegisterAndDocumentTypePanel1.Left1 = 526;
			this.VTaxRegisterAndDocumentTypePanel1.Location = new System.Drawing.Point(0, 27);
			this.VTaxRegisterAndDocumentTypePanel1.Name = 
				"VTaxRegisterAndDocumentTypePanel1";
			this.VTaxRegisterAndDocumentTypePanel1.Size = new System.Drawing.Size(649, 21);
			this.VTaxRegisterAndDocumentTypePanel1.TabIndex = 1;
			this.VTaxRegisterAndDocumentTypePanel1.Width0 = 120;
			this.VTaxRegisterAndDocumentTypePanel1.Width1 = 120;
			this.VTaxRegisterAndDocumentTypePanel1.VOnDocumentTypeExit += 
				new System.EventHandler(this.VTaxRegisterAndDocumentTypePanel1VOnDocumentTypeExit);
			this.VTaxRegisterAndDocumentTypePanel1.OnChange += 
				new System.EventHandler(this.Change);
			// 
			// Panel3
			// 
			this.Panel3.Controls.Add(this.CustomCodeLabel);
			this.Panel3.Controls.Add(this.CustomerBalanceLabel);
			this.Panel3.Controls.Add(this.CustomerCodeStaticText);
			this.Panel3.Controls.Add(this.AccountBalanceCurrencyPanel);
			this.Panel3.Controls.Add(this.CustomerShortAddressEditPanel);
			this.Panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.Panel3.Location = new System.Drawing.Point(0, 0);
			this.Panel3.Name = "Panel3";
			this.Panel3.ShouldTranslate = true;
			this.Panel3.Size = new System.Drawing.Size(756, 32);
			this.Panel3.TabIndex = 1;
			this.Panel3.Text = null;
			// 
			// CustomCodeLabel
			// 
			this.CustomCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CustomCodeLabel.AutoTruncate = true;
			this.CustomCodeLabel.CheckBox = null;
			this.CustomCodeLabel.FocusControl = null;
			this.CustomCodeLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CustomCodeLabel.Location = new System.Drawing.Point(41, 13);
			this.CustomCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CustomCodeLabel.Name = "CustomCodeLabel";
			this.CustomCodeLabel.Size = new System.Drawing.Size(77, 13);
			this.CustomCodeLabel.TabIndex = 1;
			this.CustomCodeLabel.Text = "Account Code";
			this.CustomCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CustomerBalanceLabel
			// 
			this.CustomerBalanceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CustomerBalanceLabel.AutoTruncate = true;
			this.CustomerBalanceLabel.CheckBox = null;
			this.CustomerBalanceLabel.FocusControl = null;
			this.CustomerBalanceLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CustomerBalanceLabel.Location = new System.Drawing.Point(387, 13);
			this.CustomerBalanceLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CustomerBalanceLabel.Name = "CustomerBalanceLabel";
			this.CustomerBalanceLabel.Size = new System.Drawing.Size(138, 13);
			this.CustomerBalanceLabel.TabIndex = 2;
			this.CustomerBalanceLabel.Text = "Customer Account Balance";
			this.CustomerBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CustomerCodeStaticText
			// 
			this.CustomerCodeStaticText.Location = new System.Drawing.Point(118, 10);
			this.CustomerCodeStaticText.Name = "CustomerCodeStaticText";
			this.CustomerCodeStaticText.Padding = new System.Windows.Forms.Padding(2);
			this.CustomerCodeStaticText.ShouldTranslate = true;
			this.CustomerCodeStaticText.ShowBorderFrame = true;
			this.CustomerCodeStaticText.Size = new System.Drawing.Size(120, 21);
			this.CustomerCodeStaticText.TabIndex = 0;
			this.CustomerCodeStaticText.Text = null;
			// 
			// AccountBalanceCurrencyPanel
			// 
			this.AccountBalanceCurrencyPanel.BottomBorder = 2;
			this.AccountBalanceCurrencyPanel.LeftBorder = 2;
			this.AccountBalanceCurrencyPanel.Location = new System.Drawing.Point(526, 10);
			this.AccountBalanceCurrencyPanel.Name = "AccountBalanceCurrencyPanel";
			this.AccountBalanceCurrencyPanel.Padding = new System.Windows.Forms.Padding(2);
			this.AccountBalanceCurrencyPanel.RightBorder = 2;
			this.AccountBalanceCurrencyPanel.ShouldTranslate = false;
			this.AccountBalanceCurrencyPanel.ShowBorderFrame = true;
			this.AccountBalanceCurrencyPanel.Size = new System.Drawing.Size(120, 21);
			this.AccountBalanceCurrencyPanel.TabIndex = 1;
			this.AccountBalanceCurrencyPanel.Text = " ";
			this.AccountBalanceCurrencyPanel.TopBorder = 2;
			// 
			// CustomerShortAddressEditPanel
			// 
			this.CustomerShortAddressEditPanel.Bitmap = null;
			this.CustomerShortAddressEditPanel.Enabled = false;
			this.CustomerShortAddressEditPanel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.CustomerShortAddressEditPanel.Location = new System.Drawing.Point(244, 10);
			this.CustomerShortAddressEditPanel.MaxLength = 32767;
			this.CustomerShortAddressEditPanel.Name = "CustomerShortAddressEditPanel";
			this.CustomerShortAddressEditPanel.Required = false;
			this.CustomerShortAddressEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CustomerShortAddressEditPanel.Size = new System.Drawing.Size(121, 21);
			this.CustomerShortAddressEditPanel.TabIndex = 2;
			// 
			// VPanel1
			// 
			this.VPanel1.Controls.Add(this.NominalAccountSplitPanel1);
			this.VPanel1.Controls.Add(this.TaxTypePanel);
			this.VPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VPanel1.Location = new System.Drawing.Point(0, 201);
			this.VPanel1.Name = "VPanel1";
			this.VPanel1.ShouldTranslate = true;
			this.VPanel1.Size = new System.Drawing.Size(756, 239);
			this.VPanel1.TabIndex = 1;
			this.VPanel1.Text = null;
			// 
			// NominalAccountSplitPanel1
			// 
			this.NominalAccountSplitPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NominalAccountSplitPanel1.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.NominalAccountSplitPanel1.Location = new System.Drawing.Point(0, 23);
			this.NominalAccountSplitPanel1.Name = "NominalAccountSplitPanel1";
			this.NominalAccountSplitPanel1.Size = new System.Drawing.Size(756, 216);
			this.NominalAccountSplitPanel1.TabIndex = 1;
			// 
			// TaxTypePanel
			// 
			this.TaxTypePanel.Controls.Add(this.TaxTypeLabel);
			this.TaxTypePanel.Controls.Add(this.TaxTypeComboBox);
			this.TaxTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.TaxTypePanel.Location = new System.Drawing.Point(0, 0);
			this.TaxTypePanel.Name = "TaxTypePanel";
			this.TaxTypePanel.ShouldTranslate = true;
			this.TaxTypePanel.Size = new System.Drawing.Size(756, 23);
			this.TaxTypePanel.TabIndex = 0;
			this.TaxTypePanel.Text = null;
			// 
			// TaxTypeLabel
			// 
			this.TaxTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TaxTypeLabel.AutoTruncate = true;
			this.TaxTypeLabel.CheckBox = null;
			this.TaxTypeLabel.FocusControl = null;
			this.TaxTypeLabel.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TaxTypeLabel.Location = new System.Drawing.Point(63, 4);
			this.TaxTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TaxTypeLabel.Name = "TaxTypeLabel";
			this.TaxTypeLabel.Size = new System.Drawing.Size(55, 13);
			this.TaxTypeLabel.TabIndex = 1;
			this.TaxTypeLabel.Text = "Tax Type";
			this.TaxTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TaxTypeComboBox
			// 
			this.TaxTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TaxTypeComboBox.AutoCompleteMode = 
				System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TaxTypeComboBox.AutoCompleteSource = 
				System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TaxTypeComboBox.Delimiter = '|';
			this.TaxTypeComboBox.DropDownColumns = 1;
			this.TaxTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TaxTypeComboBox.ItemHeight = 13;
			this.TaxTypeComboBox.ItemIndex = -1;
			this.TaxTypeComboBox.LicenseCode = null;
			this.TaxTypeComboBox.Location = new System.Drawing.Point(118, 0);
			this.TaxTypeComboBox.Name = "TaxTypeComboBox";
			this.TaxTypeComboBox.Required = false;
			this.TaxTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TaxTypeComboBox.Size = new System.Drawing.Size(131, 21);
			this.TaxTypeComboBox.TabIndex = 0;
			this.TaxTypeComboBox.VItems = (VStringList)null;
			this.TaxTypeComboBox.Leave += new System.EventHandler(this.TaxTypeComboBoxExit);
			// 
			// VHelpInfo1
			// 
			this.VHelpInfo1.BackgroundImage = 
				((System.Drawing.Image)(resources.GetObject("VHelpInfo1.BackgroundImage")));
			this.VHelpInfo1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VHelpInfo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VHelpInfo1.HelpFile = "Accounting";
			this.VHelpInfo1.HelpPage = "InvoiceAllocation";
			this.VHelpInfo1.Location = new System.Drawing.Point(104, 232);
			this.VHelpInfo1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.Name = "VHelpInfo1";
			this.VHelpInfo1.Size = new System.Drawing.Size(26, 26);
			this.VHelpInfo1.TabIndex = 2;
			// 
			// VTranslator1
			// 
			this.VTranslator1.BackgroundImage = 
				((System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(144, 249);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "InvoiceAllocation";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 3;
			// 
			// TVInvoiceAllocationAdjustmentDetailPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.VPanel1);
			this.Controls.Add(this.Panel2);
			this.Controls.Add(this.VHelpInfo1);
			this.Controls.Add(this.VTranslator1);
			this.Font = 
				new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, 
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "TVInvoiceAllocationAdjustmentDetailPanel";
			this.Size = new System.Drawing.Size(756, 440);
			this.Panel2.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			this.VPanel1.ResumeLayout(false);
			this.TaxTypePanel.ResumeLayout(false);
			this.TaxTypePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Bound to Leave, so the state hears about the tax type only when focus leaves the combo
		/// box, not on each selection.
		/// </summary>
		private void TaxTypeComboBoxExit(object Sender, System.EventArgs e)
		{
			if(mState != null)
				mState.TaxTypeComboBoxExit();
		}

		/// <summary>
		/// Raised by the tax register and document type panel; its OnChange event goes to Change
		/// instead.
		/// </summary>
		private void VTaxRegisterAndDocumentTypePanel1VOnDocumentTypeExit(
			object sender, System.EventArgs e)
		{
			if(mState != null)
				mState.DocumentTypeComboBoxExit();		
		}
		#region Screen Change Events
		/// <summary>
		/// Shared by several fields whose edits only need to enable save. The handlers are wired in
		/// InitializeComponent, so they can fire before SetState has run.
		/// </summary>
		private void Change(object sender, System.EventArgs e)
		{
			if(mState != null)
				mState.EnableSave();
		}

		/// <summary>
		/// PresetComboBox has no change handler, so a new preset reaches the state only through
		/// this exit.
		/// </summary>
		private void PresetComboBoxExit(object Sender, System.EventArgs e)
		{
			if(mState != null)
				mState.PresetComboBoxExit();
		}

		/// <summary>
		/// Raised by the transaction date and financial year panel when its year part is left.
		/// </summary>
		private void VTransactionDateFinancialYearPanel1VOnYearExit(object sender, System.EventArgs e)
		{
			if(mState != null)
				mState.FinancialYearFieldExit();		
		}

		/// <summary>
		/// Raised by the same panel when its date part is left; the state handles it apart from the
		/// year exit.
		/// </summary>
		private void VTransactionDateFinancialYearPanel1VOnDateExit(object sender, System.EventArgs e)
		{
			if(mState != null)
				mState.TransactionDateFieldExit();		
		}

		/// <summary>
		/// The state is told the amount changed before it is checked, so the check runs against the
		/// new amount. This runs on leaving the field, while typing only enables save.
		/// </summary>
		private void AmountNumberFieldExit(object Sender, System.EventArgs e)
		{
			if(mState != null)
			{
				mState.AmountChanged();
				mState.CheckAmount();
			}
		}

		/// <summary>
		/// Runs on every keystroke in the amount field and, like Change, only enables save.
		/// </summary>
		private void AmountNumberFieldChange(object Sender, System.EventArgs e)
		{
			if(mState != null)
				mState.EnableSave();
		}

		/// <summary>
		/// Bound to Enter, so the state is called when the field gains focus, before any edit.
		/// </summary>
		private void SequenceNumberEditEnter(object Sender, System.EventArgs e)
		{
			if(mState != null)
				mState.SequenceNumberEditEnter();
		}
		#endregion
		
		/// <summary>
		/// Bound to Leave on the document date field; edits to it go to Change.
		/// </summary>
		private void DocumentDateDateFieldVOnExit(object sender, System.EventArgs e)
		{
			if(mState != null)
				mState.DocumentDateFieldExit();		
		}
	}
}
