using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VarCom10;
using VPersonalAccountDialogs;
using VPersonalAccComponents;

namespace VInvoiceAllocation
{
	public partial class TVOpenItemDetailPanel : UserControl
	{
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(TVOpenItemDetailPanel));
			this.Panel_Aligner = new TVPanel();
			this.Panel1 = new TVPanel();
			this.Panel2 = new TVPanel();
			this.PageControl1 = new TVPageControl();
			this.OpenItemDetailBaseTabSheet = new global::System.Windows.Forms.TabPage();
			this.Panel5 = new VarCom10.TVPanel();
			this.AccountOfTransferDescriptionEdit = new VarCom10.TVEdit();
			this.ConstructionProjectCostUnitDescriptionPanel = new VarCom10.TVEdit();
			this.ConstructionProjectCostUnitLabel = new VarCom10.TVLabel();
			this.ConstructionProjectCostUnitVEditPanel = new VarCom10.TVEditPanel();
			this.SequenceSetupDetailCurrentStartNoLabel = new VarCom10.TVLabel();
			this.DiscountGrid = new VarCom10.VGrid();
			this.DiscountGrid_colDate = new VarCom10.VDataGridEditColumn();
			this.DiscountGrid_colPercent = new VarCom10.VDataGridEditColumn();
			this.DiscountGrid_colAmount = new VarCom10.VDataGridEditColumn();
			this.OpenItemStatusVPanel = new VarCom10.TVPanel();
			this.SetStatusDateVLabel = new VarCom10.TVLabel();
			this.OpenItemStatusTypeVLabel = new VarCom10.TVLabel();
			this.TransferredAmountVLabel = new VarCom10.TVLabel();
			this.AccountOfTransferVLabel = new VarCom10.TVLabel();
			this.DownPaymentLabel = new VarCom10.TVLabel();
			this.FinalLabel = new VarCom10.TVLabel();
			this.SetStatusDateVDateField = new VarCom10.TVDateField();
			this.OpenItemStatusVComboBox = new VarCom10.TVComboBox();
			this.TransferredAmountVNumberField = new VarCom10.TVNumberField();
			this.AccountOfTransferVEdit = new VarCom10.TVEdit();
			this.DownPaymentCheckBox = new VarCom10.TVCheckBox();
			this.FinalCheckBox = new VarCom10.TVCheckBox();
			this.GuideTaxSplitGrid = new VarCom10.VGrid();
			this.GuideTaxSplitGrid_colDate = new VarCom10.VDataGridEditColumn();
			this.GuideTaxSplitGrid_colPercent = new VarCom10.VDataGridEditColumn();
			this.GuideTaxSplitGrid_colAmount = new VarCom10.VDataGridEditColumn();
			this.GuideTaxSplitGrid_column_3 = new VarCom10.VDataGridEditColumn();
			this.PaymentTermsPanel = new VarCom10.TVPanel();
			this.TermsOfPaymentDescriptionEdit = new VarCom10.TVEdit();
			this.SettlementDiscountLabel = new VarCom10.TVLabel();
			this.DueDateLabel = new VarCom10.TVLabel();
			this.DunningGradeLabel = new VarCom10.TVLabel();
			this.LastDunningDateLabel = new VarCom10.TVLabel();
			this.DunningStatusLabel = new VarCom10.TVLabel();
			this.TaxDistributionLabel = new VarCom10.TVLabel();
			this.TermsOfPaymentField = new VPersonalAccountDialogs.TermOfPaymentField();
			this.DiscountTypeLabel = new VarCom10.TVLabel();
			this.DueDateDateField = new VarCom10.TVDateField();
			this.DiscountTypeComboBox = new VarCom10.TVComboBox();
			this.DunningGradeVComboBox = new VarCom10.TVComboBox();
			this.LastDunningDateVDateField = new VarCom10.TVDateField();
			this.DunningStatusVComboBox = new VarCom10.TVComboBox();
			this.Panel4 = new VarCom10.TVPanel();
			this.TaxCodeDescriptionEdit = new VarCom10.TVEdit();
			this.DocumentDateLabel = new VarCom10.TVLabel();
			this.ReferenceLabel = new VarCom10.TVLabel();
			this.SequenceNumberLabel = new VarCom10.TVLabel();
			this.ProcessIdLabel = new VarCom10.TVLabel();
			this.VatLabel = new VarCom10.TVLabel();
			this.VatPercentLabel = new VarCom10.TVLabel();
			this.ValueDateLabel = new VarCom10.TVLabel();
			this.TransactionTypeLabel = new VarCom10.TVLabel();
			this.TaxDateVLabel = new VarCom10.TVLabel();
			this.VForeignAmountRateBaseAmountPanel1 = new NomledgerComponents.TVForeignAmountRateBaseAmountPanel();
			this.DocumentDateDateField = new VarCom10.TVDateField();
			this.ReferenceEdit = new VarCom10.TVEdit();
			this.SequenceNumberEdit = new VarCom10.TVEdit();
			this.ProcessIdEdit = new VarCom10.TVEdit();
			this.VatNumberField = new VarCom10.TVNumberField();
			this.TaxCodeComboBox = new VarCom10.TVComboBox();
			this.ValueDateDateField = new VarCom10.TVDateField();
			this.VatCurrencyAmountPanel = new VFrameworkComponents.TVCurrencyAmountPanel();
			this.TransactionTypeComboBox = new VarCom10.TVComboBox();
			this.VTransactionDateFinancialYearPanel1 = new NomledgerComponents.TVTransactionDateFinancialYearPanel();
			this.VatPercentPanel = new VarCom10.TVNumberField();
			this.TaxDateVDateField = new VarCom10.TVDateField();
			this.BankPanel = new VarCom10.TVPanel();
			this.VBankAccountBalancePanel1 = new VPersonalAccComponents.TVBankAccountBalancePanel();
			this.OptionsTabSheet = new global::System.Windows.Forms.TabPage();
			this.PayableSpecificPanel = new VarCom10.TVPanel();
			this.WithholdPaymentLabel = new VarCom10.TVLabel();
			this.TypeOfPament1Label = new VarCom10.TVLabel();
			this.Bank1Label = new VarCom10.TVLabel();
			this.DetailsForPaymentLabel = new VarCom10.TVLabel();
			this.ForcedLabel = new VarCom10.TVLabel();
			this.ForcedCheckBox = new VarCom10.TVCheckBox();
			this.ExcludeCentralizedPayment1Label = new VarCom10.TVLabel();
			this.ExcludeCentralizedPayment1CheckBox = new VarCom10.TVCheckBox();
			this.WithholdPaymentDateField = new VarCom10.TVDateField();
			this.TypeOfPayment1ComboBox = new VarCom10.TVComboBox();
			this.Bank1ComboBox = new VarCom10.TVComboBox();
			this.DetailsForPaymentEdit = new VarCom10.TVEdit();
			this.ReceivableSpecificPanel = new VarCom10.TVPanel();
			this.WithholdReminderToDateLabel = new VarCom10.TVLabel();
			this.WithholdDirectDebitToDateLabel = new VarCom10.TVLabel();
			this.TypeOfPaymentLabel = new VarCom10.TVLabel();
			this.BankLabel = new VarCom10.TVLabel();
			this.DetailForDirectDebitLabel = new VarCom10.TVLabel();
			this.ExcludeCentralizedPaymentLabel = new VarCom10.TVLabel();
			this.ExcludeCentralizedPaymentCheckBox = new VarCom10.TVCheckBox();
			this.WithholdReminderToDateDateField = new VarCom10.TVDateField();
			this.WithholdDirectDebitToDateDateField = new VarCom10.TVDateField();
			this.TypeOfPaymentComboBox = new VarCom10.TVComboBox();
			this.BankComboBox = new VarCom10.TVComboBox();
			this.DetailForDirectDebitEdit = new VarCom10.TVEdit();
			this.OpenItemDetailAddressTabSheet = new global::System.Windows.Forms.TabPage();
			this.VCustSuppAddressPanel1 = new VPersonalAccComponents.TVCustSuppAddressPanel();
			this.BankTabSheet = new global::System.Windows.Forms.TabPage();
			this.SepaMandateDateField = new VarCom10.TVDateField();
			this.SEPACreditorIdentifierLabel = new VarCom10.TVLabel();
			this.SEPACreditorIdentifierEdit = new VarCom10.TVEdit();
			this.OneOffDirectDebitLabel = new VarCom10.TVLabel();
			this.OneOffDirectDebitCheckBox = new VarCom10.TVCheckBox();
			this.BasicDirectDebitLabel = new VarCom10.TVLabel();
			this.BasicDirectDebitCheckBox = new VarCom10.TVCheckBox();
			this.SepaMandateDateLabel = new VarCom10.TVLabel();
			this.SepaMandateLabel = new VarCom10.TVLabel();
			this.SepaMandateEdit = new VarCom10.TVEdit();
			this.AccountNumberLabel = new VarCom10.TVLabel();
			this.BanknameLabel = new VarCom10.TVLabel();
			this.SortingCodeLabel = new VarCom10.TVLabel();
			this.LanguageLabel = new VarCom10.TVLabel();
			this.CountryLabel = new VarCom10.TVLabel();
			this.IbanLabel = new VarCom10.TVLabel();
			this.SwiftLabel = new VarCom10.TVLabel();
			this.BranchLabel = new VarCom10.TVLabel();
			this.AccountNumberEdit = new VarCom10.TVEdit();
			this.BanknameEdit = new VarCom10.TVEdit();
			this.SortingCodeEdit = new VarCom10.TVEdit();
			this.LanguageComboBox = new VarCom10.TVComboBox();
			this.CountryComboBox = new VarCom10.TVComboBox();
			this.IbanVEdit = new VarCom10.TVEdit();
			this.SwiftVEdit = new VarCom10.TVEdit();
			this.BranchVEdit = new VarCom10.TVEdit();
			this.DeliveryAddressTabSheet = new global::System.Windows.Forms.TabPage();
			this.DeliveryAddressPanel = new VFrameworkComponents.TVAddressPanel();
			this.DeliveryEcTaxPanel = new VarCom10.TVPanel();
			this.DeliveryEcTaxNumberLabel = new VarCom10.TVLabel();
			this.DeliveryEcTaxNumberEdit = new VarCom10.TVEdit();
			this.DunningAddressTabSheet = new global::System.Windows.Forms.TabPage();
			this.DunningCustSuppAddressPanel = new VPersonalAccComponents.TVCustSuppAddressPanel();
			this.AllocationTabSheet = new global::System.Windows.Forms.TabPage();
			this.VOpenItemAllocationListFrame1 = new TVOpenItemAllocationListFrame();
			this.AnalysisTabSheet = new global::System.Windows.Forms.TabPage();
			this.AnalysisFilterPanel1 = new VFrameworkComponents.TAnalysisFilterPanel();
			this.OpenItemDetailNoteTabSheet = new global::System.Windows.Forms.TabPage();
			this.OpenItemDetailNoteMemo = new VarCom10.TVMemo();
			this.Panel3 = new VarCom10.TVPanel();
			this.OpenItemDetailOpenItemLabel = new VarCom10.TVLabel();
			this.PersonalAccountHeaderPanel1 = new VPersonalAccount.TVPersonalAccountHeaderPanel();
			this.VTranslator1 = new global::VarCom10.TVTranslator();
			this.ActionList1 = new VarCom10.TTntActionList(this.components);
			this.sharedImageList11 = new VarCom10.SharedImageList1(this.components);
			this.BaseImageListSmall = this.sharedImageList11.NewImageList(this.components, this.sharedImageList11.GetSharedImageLists().BaseImageListSmall);
			this.Panel_Aligner.SuspendLayout();
			this.Panel1.SuspendLayout();
			this.Panel2.SuspendLayout();
			this.PageControl1.SuspendLayout();
			this.OpenItemDetailBaseTabSheet.SuspendLayout();
			this.Panel5.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.DiscountGrid)).BeginInit();
			this.OpenItemStatusVPanel.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.GuideTaxSplitGrid)).BeginInit();
			this.PaymentTermsPanel.SuspendLayout();
			this.Panel4.SuspendLayout();
			this.BankPanel.SuspendLayout();
			this.OptionsTabSheet.SuspendLayout();
			this.PayableSpecificPanel.SuspendLayout();
			this.ReceivableSpecificPanel.SuspendLayout();
			this.OpenItemDetailAddressTabSheet.SuspendLayout();
			this.BankTabSheet.SuspendLayout();
			this.DeliveryAddressTabSheet.SuspendLayout();
			this.DeliveryEcTaxPanel.SuspendLayout();
			this.DunningAddressTabSheet.SuspendLayout();
			this.AllocationTabSheet.SuspendLayout();
			this.AnalysisTabSheet.SuspendLayout();
			this.OpenItemDetailNoteTabSheet.SuspendLayout();
			this.Panel3.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.VTranslator1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ActionList1)).BeginInit();
			this.SuspendLayout();
			//
			// Panel_Aligner
			//
            this.ActionList1.SetAction(this.Panel_Aligner, null);
			this.Panel_Aligner.Caption = null;
			this.Panel_Aligner.Controls.Add(this.Panel1);
			this.Panel_Aligner.Dock = DockStyle.Fill;
			this.Panel_Aligner.Location = new System.Drawing.Point(0, 0);
			this.Panel_Aligner.Name = "Panel_Aligner";
			this.Panel_Aligner.ShouldTranslate = true;
			this.Panel_Aligner.Size = new System.Drawing.Size(910, 646);
			this.Panel_Aligner.TabIndex = 0;
			this.Panel_Aligner.Text = null;
			//
			// Panel1
			//
            this.ActionList1.SetAction(this.Panel1, null);
			this.Panel1.Caption = null;
			this.Panel1.Controls.Add(this.Panel2);
			this.Panel1.Controls.Add(this.PersonalAccountHeaderPanel1);
			this.Panel1.Dock = DockStyle.Fill;
			this.Panel1.Location = new System.Drawing.Point(0, 0);
			this.Panel1.Name = "Panel1";
			this.Panel1.ShouldTranslate = true;
			this.Panel1.Size = new System.Drawing.Size(910, 646);
			this.Panel1.TabIndex = 0;
			this.Panel1.Text = null;
			//
			// Panel2
			//
            this.ActionList1.SetAction(this.Panel2, null);
			this.Panel2.Caption = null;
			this.Panel2.Controls.Add(this.PageControl1);
			this.Panel2.Controls.Add(this.Panel3);
			this.Panel2.Dock = DockStyle.Fill;
			this.Panel2.Location = new System.Drawing.Point(0, 77);
			this.Panel2.Name = "Panel2";
			this.Panel2.ShouldTranslate = true;
			this.Panel2.Size = new System.Drawing.Size(910, 569);
			this.Panel2.TabIndex = 1;
			this.Panel2.Text = null;
			//
			// PageControl1
			//
			this.PageControl1.ActivePage = this.OpenItemDetailBaseTabSheet;
			this.PageControl1.ActivePageIndex = 0;
			this.PageControl1.Controls.Add(this.OpenItemDetailBaseTabSheet);
			this.PageControl1.Controls.Add(this.OptionsTabSheet);
			this.PageControl1.Controls.Add(this.OpenItemDetailAddressTabSheet);
			this.PageControl1.Controls.Add(this.BankTabSheet);
			this.PageControl1.Controls.Add(this.DeliveryAddressTabSheet);
			this.PageControl1.Controls.Add(this.DunningAddressTabSheet);
			this.PageControl1.Controls.Add(this.AllocationTabSheet);
			this.PageControl1.Controls.Add(this.AnalysisTabSheet);
			this.PageControl1.Controls.Add(this.OpenItemDetailNoteTabSheet);
			this.PageControl1.Dock = DockStyle.Fill;
			this.PageControl1.Location = new System.Drawing.Point(0, 25);
			this.PageControl1.Name = "PageControl1";
			this.PageControl1.SelectedIndex = 0;
			this.PageControl1.Size = new System.Drawing.Size(910, 544);
			this.PageControl1.TabIndex = 0;
			//
			// OpenItemDetailBaseTabSheet
			//
            this.ActionList1.SetAction(this.OpenItemDetailBaseTabSheet, null);
			this.OpenItemDetailBaseTabSheet.Controls.Add(this.Panel5);
			this.OpenItemDetailBaseTabSheet.Controls.Add(this.PaymentTermsPanel);
			this.OpenItemDetailBaseTabSheet.Controls.Add(this.Panel4);
			this.OpenItemDetailBaseTabSheet.Controls.Add(this.BankPanel);
			this.OpenItemDetailBaseTabSheet.Location = new System.Drawing.Point(4, 22);
			this.OpenItemDetailBaseTabSheet.Name = "OpenItemDetailBaseTabSheet";
			this.OpenItemDetailBaseTabSheet.Size = new System.Drawing.Size(902, 518);
			this.OpenItemDetailBaseTabSheet.TabIndex = 0;
			this.OpenItemDetailBaseTabSheet.Text = "Detail";
			//
			// Panel5
			//
            this.ActionList1.SetAction(this.Panel5, null);
			this.Panel5.Caption = null;
			this.Panel5.Controls.Add(this.AccountOfTransferDescriptionEdit);
			this.Panel5.Controls.Add(this.ConstructionProjectCostUnitDescriptionPanel);
			this.Panel5.Controls.Add(this.ConstructionProjectCostUnitLabel);
			this.Panel5.Controls.Add(this.ConstructionProjectCostUnitVEditPanel);
			this.Panel5.Controls.Add(this.SequenceSetupDetailCurrentStartNoLabel);
			this.Panel5.Controls.Add(this.DiscountGrid);
			this.Panel5.Controls.Add(this.OpenItemStatusVPanel);
			this.Panel5.Controls.Add(this.GuideTaxSplitGrid);
			this.Panel5.Dock = DockStyle.Fill;
			this.Panel5.Location = new System.Drawing.Point(0, 280);
			this.Panel5.Name = "Panel5";
			this.Panel5.ShouldTranslate = true;
			this.Panel5.Size = new System.Drawing.Size(902, 238);
			this.Panel5.TabIndex = 3;
			this.Panel5.Text = null;
			//
			// AccountOfTransferDescriptionEdit
			//
			this.AccountOfTransferDescriptionEdit.BackColor = System.Drawing.SystemColors.Control;
			this.AccountOfTransferDescriptionEdit.Enabled = false;
			this.AccountOfTransferDescriptionEdit.Location = new System.Drawing.Point(303, 71);
			this.AccountOfTransferDescriptionEdit.Name = "AccountOfTransferDescriptionEdit";
			this.AccountOfTransferDescriptionEdit.ReadOnly = true;
			this.AccountOfTransferDescriptionEdit.Required = false;
			this.AccountOfTransferDescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AccountOfTransferDescriptionEdit.Size = new System.Drawing.Size(135, 21);
			this.AccountOfTransferDescriptionEdit.TabIndex = 29;
			//
			// ConstructionProjectCostUnitDescriptionPanel
			//
			this.ConstructionProjectCostUnitDescriptionPanel.Enabled = false;
			this.ConstructionProjectCostUnitDescriptionPanel.Location = new System.Drawing.Point(303, 141);
			this.ConstructionProjectCostUnitDescriptionPanel.Name = "ConstructionProjectCostUnitDescriptionPanel";
			this.ConstructionProjectCostUnitDescriptionPanel.Required = false;
			this.ConstructionProjectCostUnitDescriptionPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ConstructionProjectCostUnitDescriptionPanel.Size = new System.Drawing.Size(135, 21);
			this.ConstructionProjectCostUnitDescriptionPanel.TabIndex = 24;
			//
			// ConstructionProjectCostUnitLabel
			//
			this.ConstructionProjectCostUnitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ConstructionProjectCostUnitLabel.AutoTruncate = true;
			this.ConstructionProjectCostUnitLabel.BackColor = System.Drawing.Color.Transparent;
			this.ConstructionProjectCostUnitLabel.CheckBox = null;
			this.ConstructionProjectCostUnitLabel.FocusControl = null;
			this.ConstructionProjectCostUnitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConstructionProjectCostUnitLabel.Location = new System.Drawing.Point(52, 144);
			this.ConstructionProjectCostUnitLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ConstructionProjectCostUnitLabel.Name = "ConstructionProjectCostUnitLabel";
			this.ConstructionProjectCostUnitLabel.Size = new System.Drawing.Size(105, 13);
			this.ConstructionProjectCostUnitLabel.TabIndex = 23;
			this.ConstructionProjectCostUnitLabel.Text = "Construction Project";
			this.ConstructionProjectCostUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ConstructionProjectCostUnitVEditPanel
			//
			this.ConstructionProjectCostUnitVEditPanel.Bitmap = null;
			this.ConstructionProjectCostUnitVEditPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConstructionProjectCostUnitVEditPanel.Location = new System.Drawing.Point(162, 141);
			this.ConstructionProjectCostUnitVEditPanel.MaxLength = 32767;
			this.ConstructionProjectCostUnitVEditPanel.Name = "ConstructionProjectCostUnitVEditPanel";
			this.ConstructionProjectCostUnitVEditPanel.Required = false;
			this.ConstructionProjectCostUnitVEditPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ConstructionProjectCostUnitVEditPanel.Size = new System.Drawing.Size(135, 21);
			this.ConstructionProjectCostUnitVEditPanel.TabIndex = 5;
			this.ConstructionProjectCostUnitVEditPanel.OnPanelExit += new PanelExitEventHandler(this.ConstructionProjectCostUnitPanelExit);
			this.ConstructionProjectCostUnitVEditPanel.OnButtonClick += new ButtonClickEventHandler(this.ConstructionProjectCostUnitPanelButtonClick);
			//
			// SequenceSetupDetailCurrentStartNoLabel
			//
			this.SequenceSetupDetailCurrentStartNoLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceSetupDetailCurrentStartNoLabel.AutoTruncate = false;
			this.SequenceSetupDetailCurrentStartNoLabel.BackColor = System.Drawing.Color.Transparent;
			this.SequenceSetupDetailCurrentStartNoLabel.CheckBox = null;
			this.SequenceSetupDetailCurrentStartNoLabel.FocusControl = null;
			this.SequenceSetupDetailCurrentStartNoLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SequenceSetupDetailCurrentStartNoLabel.Location = new System.Drawing.Point(550, 8);
			this.SequenceSetupDetailCurrentStartNoLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SequenceSetupDetailCurrentStartNoLabel.Name = "SequenceSetupDetailCurrentStartNoLabel";
			this.SequenceSetupDetailCurrentStartNoLabel.Size = new System.Drawing.Size(61, 13);
			this.SequenceSetupDetailCurrentStartNoLabel.Tag = "6028";
			this.SequenceSetupDetailCurrentStartNoLabel.TabIndex = 1;
			this.SequenceSetupDetailCurrentStartNoLabel.Text = "Discount(s)";
			this.SequenceSetupDetailCurrentStartNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DiscountGrid
			//
			this.DiscountGrid.AdditionalExcelInfo = null;
			this.DiscountGrid.AdvanceOnEnter = true;
			this.DiscountGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.DiscountGrid.ColumnHidden = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject("DiscountGrid.ColumnHidden")));
			this.DiscountGrid.ColumnHide = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject("DiscountGrid.ColumnHide")));
			this.DiscountGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.DiscountGrid_colDate,
			this.DiscountGrid_colPercent,
			this.DiscountGrid_colAmount});
			this.DiscountGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.DiscountGrid.EditorMode = false;
			this.DiscountGrid.Enabled = false;
			this.DiscountGrid.FixedCols = 0;
			this.DiscountGrid.GridImages = null;
			this.DiscountGrid.Location = new System.Drawing.Point(615, 2);
			this.DiscountGrid.Name = "DiscountGrid";
			this.DiscountGrid.RowsCount = 1;
			this.DiscountGrid.RowTemplate.Height = 21;
			this.DiscountGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DiscountGrid.ShowMaxMinDate = false;
			this.DiscountGrid.ShowZero = false;
			this.DiscountGrid.Size = new System.Drawing.Size(232, 86);
			this.DiscountGrid.Tag = "6105";
			this.DiscountGrid.TabIndex = 1;
            this.DiscountGrid.OnCanEditCell += new OnCanEditCellEvent(this.DiscountGridCanEditCell);
            this.DiscountGrid.OnGetFormatType += new OnGetFormatTypeEvent(this.DiscountGridGetFormatType);
			this.DiscountGrid.VFixedColumns = 0;
			this.DiscountGrid.VRowSelection = false;
			//
			// DiscountGrid_colDate
			//
			this.DiscountGrid_colDate.HeaderText = "Date";
			this.DiscountGrid_colDate.Name = "DiscountGrid_colDate";
			this.DiscountGrid_colDate.Width = 65;
			//
			// DiscountGrid_colPercent
			//
			this.DiscountGrid_colPercent.HeaderText = "Percent";
			this.DiscountGrid_colPercent.Name = "DiscountGrid_colPercent";
			this.DiscountGrid_colPercent.Width = 45;
			//
			// DiscountGrid_colAmount
			//
			this.DiscountGrid_colAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.DiscountGrid_colAmount.HeaderText = "Amount";
			this.DiscountGrid_colAmount.MinimumWidth = 50;
			this.DiscountGrid_colAmount.Name = "DiscountGrid_colAmount";
			//
			// OpenItemStatusVPanel
			//
            this.ActionList1.SetAction(this.OpenItemStatusVPanel, null);
			this.OpenItemStatusVPanel.Caption = null;
			this.OpenItemStatusVPanel.Controls.Add(this.SetStatusDateVLabel);
			this.OpenItemStatusVPanel.Controls.Add(this.OpenItemStatusTypeVLabel);
			this.OpenItemStatusVPanel.Controls.Add(this.TransferredAmountVLabel);
			this.OpenItemStatusVPanel.Controls.Add(this.AccountOfTransferVLabel);
			this.OpenItemStatusVPanel.Controls.Add(this.DownPaymentLabel);
			this.OpenItemStatusVPanel.Controls.Add(this.FinalLabel);
			this.OpenItemStatusVPanel.Controls.Add(this.SetStatusDateVDateField);
			this.OpenItemStatusVPanel.Controls.Add(this.OpenItemStatusVComboBox);
			this.OpenItemStatusVPanel.Controls.Add(this.TransferredAmountVNumberField);
			this.OpenItemStatusVPanel.Controls.Add(this.AccountOfTransferVEdit);
			this.OpenItemStatusVPanel.Controls.Add(this.DownPaymentCheckBox);
			this.OpenItemStatusVPanel.Controls.Add(this.FinalCheckBox);
			this.OpenItemStatusVPanel.Location = new System.Drawing.Point(0, 2);
			this.OpenItemStatusVPanel.Name = "OpenItemStatusVPanel";
			this.OpenItemStatusVPanel.ShouldTranslate = true;
			this.OpenItemStatusVPanel.Size = new System.Drawing.Size(297, 138);
			this.OpenItemStatusVPanel.TabIndex = 0;
			this.OpenItemStatusVPanel.Text = null;
			//
			// SetStatusDateVLabel
			//
			this.SetStatusDateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SetStatusDateVLabel.AutoTruncate = false;
			this.SetStatusDateVLabel.BackColor = System.Drawing.Color.Transparent;
			this.SetStatusDateVLabel.CheckBox = null;
			this.SetStatusDateVLabel.FocusControl = null;
			this.SetStatusDateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SetStatusDateVLabel.Location = new System.Drawing.Point(77, 27);
			this.SetStatusDateVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SetStatusDateVLabel.Name = "SetStatusDateVLabel";
			this.SetStatusDateVLabel.Size = new System.Drawing.Size(83, 13);
			this.SetStatusDateVLabel.TabIndex = 1;
			this.SetStatusDateVLabel.Text = "Set Status Date";
			this.SetStatusDateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// OpenItemStatusTypeVLabel
			//
			this.OpenItemStatusTypeVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OpenItemStatusTypeVLabel.AutoTruncate = false;
			this.OpenItemStatusTypeVLabel.BackColor = System.Drawing.Color.Transparent;
			this.OpenItemStatusTypeVLabel.CheckBox = null;
			this.OpenItemStatusTypeVLabel.FocusControl = null;
			this.OpenItemStatusTypeVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OpenItemStatusTypeVLabel.Location = new System.Drawing.Point(95, 4);
			this.OpenItemStatusTypeVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OpenItemStatusTypeVLabel.Name = "OpenItemStatusTypeVLabel";
			this.OpenItemStatusTypeVLabel.Size = new System.Drawing.Size(65, 13);
			this.OpenItemStatusTypeVLabel.TabIndex = 2;
			this.OpenItemStatusTypeVLabel.Text = "Status Type";
			this.OpenItemStatusTypeVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TransferredAmountVLabel
			//
			this.TransferredAmountVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TransferredAmountVLabel.AutoTruncate = false;
			this.TransferredAmountVLabel.BackColor = System.Drawing.Color.Transparent;
			this.TransferredAmountVLabel.CheckBox = null;
			this.TransferredAmountVLabel.FocusControl = null;
			this.TransferredAmountVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TransferredAmountVLabel.Location = new System.Drawing.Point(56, 50);
			this.TransferredAmountVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TransferredAmountVLabel.Name = "TransferredAmountVLabel";
			this.TransferredAmountVLabel.Size = new System.Drawing.Size(104, 13);
			this.TransferredAmountVLabel.TabIndex = 3;
			this.TransferredAmountVLabel.Text = "Transferred Amount";
			this.TransferredAmountVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// AccountOfTransferVLabel
			//
			this.AccountOfTransferVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AccountOfTransferVLabel.AutoTruncate = false;
			this.AccountOfTransferVLabel.BackColor = System.Drawing.Color.Transparent;
			this.AccountOfTransferVLabel.CheckBox = null;
			this.AccountOfTransferVLabel.FocusControl = null;
			this.AccountOfTransferVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AccountOfTransferVLabel.Location = new System.Drawing.Point(56, 73);
			this.AccountOfTransferVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AccountOfTransferVLabel.Name = "AccountOfTransferVLabel";
			this.AccountOfTransferVLabel.Size = new System.Drawing.Size(103, 13);
			this.AccountOfTransferVLabel.TabIndex = 4;
			this.AccountOfTransferVLabel.Text = "Account of Transfer";
			this.AccountOfTransferVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DownPaymentLabel
			//
			this.DownPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DownPaymentLabel.AutoTruncate = false;
			this.DownPaymentLabel.BackColor = System.Drawing.Color.Transparent;
			this.DownPaymentLabel.CheckBox = null;
			this.DownPaymentLabel.FocusControl = null;
			this.DownPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DownPaymentLabel.Location = new System.Drawing.Point(80, 96);
			this.DownPaymentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DownPaymentLabel.Name = "DownPaymentLabel";
			this.DownPaymentLabel.Size = new System.Drawing.Size(79, 13);
			this.DownPaymentLabel.TabIndex = 5;
			this.DownPaymentLabel.Text = "Down Payment";
			this.DownPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// FinalLabel
			//
			this.FinalLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.FinalLabel.AutoTruncate = false;
			this.FinalLabel.BackColor = System.Drawing.Color.Transparent;
			this.FinalLabel.CheckBox = null;
			this.FinalLabel.FocusControl = null;
			this.FinalLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FinalLabel.Location = new System.Drawing.Point(34, 119);
			this.FinalLabel.Margin = new System.Windows.Forms.Padding(0);
			this.FinalLabel.Name = "FinalLabel";
			this.FinalLabel.Size = new System.Drawing.Size(126, 13);
			this.FinalLabel.TabIndex = 6;
			this.FinalLabel.Text = "Final Invoice/Credit Note";
			this.FinalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SetStatusDateVDateField
			//
			this.SetStatusDateVDateField.Enabled = false;
			this.SetStatusDateVDateField.Location = new System.Drawing.Point(163, 23);
			this.SetStatusDateVDateField.Name = "SetStatusDateVDateField";
			this.SetStatusDateVDateField.ReadOnly = true;
			this.SetStatusDateVDateField.Required = false;
			this.SetStatusDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SetStatusDateVDateField.Size = new System.Drawing.Size(131, 21);
			this.SetStatusDateVDateField.TabIndex = 1;
            this.SetStatusDateVDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// OpenItemStatusVComboBox
			//
			this.OpenItemStatusVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.OpenItemStatusVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.OpenItemStatusVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.OpenItemStatusVComboBox.Delimiter = '|';
			this.OpenItemStatusVComboBox.DropDownColumns = 1;
			this.OpenItemStatusVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.OpenItemStatusVComboBox.ItemHeight = 13;
			this.OpenItemStatusVComboBox.ItemIndex = -1;
			this.OpenItemStatusVComboBox.LicenseCode = null;
			this.OpenItemStatusVComboBox.Location = new System.Drawing.Point(163, 0);
			this.OpenItemStatusVComboBox.Name = "OpenItemStatusVComboBox";
			this.OpenItemStatusVComboBox.OldIndex = 0;
			this.OpenItemStatusVComboBox.Required = false;
			this.OpenItemStatusVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OpenItemStatusVComboBox.Size = new System.Drawing.Size(131, 21);
			this.OpenItemStatusVComboBox.TabIndex = 0;
			this.OpenItemStatusVComboBox.VItems = null;
			this.OpenItemStatusVComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			//
			// TransferredAmountVNumberField
			//
			this.TransferredAmountVNumberField.DecimalPlaces = 0;
			this.TransferredAmountVNumberField.EmptyValueAllowed = false;
			this.TransferredAmountVNumberField.Enabled = false;
			this.TransferredAmountVNumberField.IntegerOnly = false;
			this.TransferredAmountVNumberField.Location = new System.Drawing.Point(163, 46);
			this.TransferredAmountVNumberField.MinDigits = 0;
			this.TransferredAmountVNumberField.Name = "TransferredAmountVNumberField";
			this.TransferredAmountVNumberField.Required = false;
			this.TransferredAmountVNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TransferredAmountVNumberField.ShowThousandSeparator = true;
			this.TransferredAmountVNumberField.ShowZero = false;
			this.TransferredAmountVNumberField.Size = new System.Drawing.Size(131, 21);
			this.TransferredAmountVNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.TransferredAmountVNumberField.TabIndex = 2;
			//
			// AccountOfTransferVEdit
			//
			this.AccountOfTransferVEdit.Enabled = false;
			this.AccountOfTransferVEdit.Location = new System.Drawing.Point(163, 69);
			this.AccountOfTransferVEdit.MaxLength = 40;
			this.AccountOfTransferVEdit.Name = "AccountOfTransferVEdit";
			this.AccountOfTransferVEdit.Required = false;
			this.AccountOfTransferVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AccountOfTransferVEdit.Size = new System.Drawing.Size(131, 21);
			this.AccountOfTransferVEdit.TabIndex = 3;
            this.AccountOfTransferVEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// DownPaymentCheckBox
			//
            this.ActionList1.SetAction(this.DownPaymentCheckBox, null);
			this.DownPaymentCheckBox.Enabled = false;
			this.DownPaymentCheckBox.Location = new System.Drawing.Point(163, 94);
			this.DownPaymentCheckBox.Name = "DownPaymentCheckBox";
			this.DownPaymentCheckBox.Size = new System.Drawing.Size(30, 17);
			this.DownPaymentCheckBox.TabIndex = 4;
			this.DownPaymentCheckBox.VLabel = null;
			//
			// FinalCheckBox
			//
            this.ActionList1.SetAction(this.FinalCheckBox, null);
			this.FinalCheckBox.Enabled = false;
			this.FinalCheckBox.Location = new System.Drawing.Point(163, 117);
			this.FinalCheckBox.Name = "FinalCheckBox";
			this.FinalCheckBox.Size = new System.Drawing.Size(30, 17);
			this.FinalCheckBox.TabIndex = 6;
			this.FinalCheckBox.VLabel = null;
			//
			// GuideTaxSplitGrid
			//
			this.GuideTaxSplitGrid.AdditionalExcelInfo = null;
			this.GuideTaxSplitGrid.AdvanceOnEnter = true;
			this.GuideTaxSplitGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.GuideTaxSplitGrid.ColumnHidden = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject("GuideTaxSplitGrid.ColumnHidden")));
			this.GuideTaxSplitGrid.ColumnHide = ((global::System.Collections.Specialized.StringCollection)(resources.GetObject("GuideTaxSplitGrid.ColumnHide")));
			this.GuideTaxSplitGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.GuideTaxSplitGrid_colDate,
			this.GuideTaxSplitGrid_colPercent,
			this.GuideTaxSplitGrid_colAmount,
			this.GuideTaxSplitGrid_column_3});
			this.GuideTaxSplitGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.GuideTaxSplitGrid.EditorMode = false;
			this.GuideTaxSplitGrid.Enabled = false;
			this.GuideTaxSplitGrid.FixedCols = 0;
			this.GuideTaxSplitGrid.GridImages = null;
			this.GuideTaxSplitGrid.Location = new System.Drawing.Point(615, 98);
			this.GuideTaxSplitGrid.Name = "GuideTaxSplitGrid";
			this.GuideTaxSplitGrid.RowsCount = 1;
			this.GuideTaxSplitGrid.RowTemplate.Height = 21;
			this.GuideTaxSplitGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.GuideTaxSplitGrid.ShowMaxMinDate = false;
			this.GuideTaxSplitGrid.ShowZero = false;
			this.GuideTaxSplitGrid.Size = new System.Drawing.Size(232, 86);
			this.GuideTaxSplitGrid.Tag = "6105";
			this.GuideTaxSplitGrid.TabIndex = 2;
			this.GuideTaxSplitGrid.Visible = false;
            this.GuideTaxSplitGrid.OnCanEditCell += new OnCanEditCellEvent(this.GuideTaxSplitGridCanEditCell);
            this.GuideTaxSplitGrid.OnGetFormatType += new OnGetFormatTypeEvent(this.GuideTaxSplitGridGetFormatType);
			this.GuideTaxSplitGrid.VFixedColumns = 0;
			this.GuideTaxSplitGrid.VRowSelection = false;
			//
			// GuideTaxSplitGrid_colDate
			//
			this.GuideTaxSplitGrid_colDate.HeaderText = "Tax Code";
			this.GuideTaxSplitGrid_colDate.Name = "GuideTaxSplitGrid_colDate";
			this.GuideTaxSplitGrid_colDate.Width = 40;
			//
			// GuideTaxSplitGrid_colPercent
			//
			this.GuideTaxSplitGrid_colPercent.HeaderText = "Percent";
			this.GuideTaxSplitGrid_colPercent.Name = "GuideTaxSplitGrid_colPercent";
			this.GuideTaxSplitGrid_colPercent.Width = 40;
			//
			// GuideTaxSplitGrid_colAmount
			//
			this.GuideTaxSplitGrid_colAmount.HeaderText = "Tax Amount";
			this.GuideTaxSplitGrid_colAmount.Name = "GuideTaxSplitGrid_colAmount";
			this.GuideTaxSplitGrid_colAmount.Width = 65;
			//
			// GuideTaxSplitGrid_column_3
			//
			this.GuideTaxSplitGrid_column_3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.GuideTaxSplitGrid_column_3.HeaderText = "Discountable";
			this.GuideTaxSplitGrid_column_3.MinimumWidth = 25;
			this.GuideTaxSplitGrid_column_3.Name = "GuideTaxSplitGrid_column_3";
			//
			// PaymentTermsPanel
			//
            this.ActionList1.SetAction(this.PaymentTermsPanel, null);
			this.PaymentTermsPanel.Caption = null;
			this.PaymentTermsPanel.Controls.Add(this.TermsOfPaymentDescriptionEdit);
			this.PaymentTermsPanel.Controls.Add(this.SettlementDiscountLabel);
			this.PaymentTermsPanel.Controls.Add(this.DueDateLabel);
			this.PaymentTermsPanel.Controls.Add(this.DunningGradeLabel);
			this.PaymentTermsPanel.Controls.Add(this.LastDunningDateLabel);
			this.PaymentTermsPanel.Controls.Add(this.DunningStatusLabel);
			this.PaymentTermsPanel.Controls.Add(this.TaxDistributionLabel);
			this.PaymentTermsPanel.Controls.Add(this.TermsOfPaymentField);
			this.PaymentTermsPanel.Controls.Add(this.DiscountTypeLabel);
			this.PaymentTermsPanel.Controls.Add(this.DueDateDateField);
			this.PaymentTermsPanel.Controls.Add(this.DiscountTypeComboBox);
			this.PaymentTermsPanel.Controls.Add(this.DunningGradeVComboBox);
			this.PaymentTermsPanel.Controls.Add(this.LastDunningDateVDateField);
			this.PaymentTermsPanel.Controls.Add(this.DunningStatusVComboBox);
			this.PaymentTermsPanel.Dock = DockStyle.Top;
			this.PaymentTermsPanel.Location = new System.Drawing.Point(0, 213);
			this.PaymentTermsPanel.Name = "PaymentTermsPanel";
			this.PaymentTermsPanel.ShouldTranslate = true;
			this.PaymentTermsPanel.Size = new System.Drawing.Size(902, 67);
			this.PaymentTermsPanel.TabIndex = 1;
			this.PaymentTermsPanel.Text = null;
			//
			// TermsOfPaymentDescriptionEdit
			//
			this.TermsOfPaymentDescriptionEdit.BackColor = System.Drawing.SystemColors.Control;
			this.TermsOfPaymentDescriptionEdit.Enabled = false;
			this.TermsOfPaymentDescriptionEdit.Location = new System.Drawing.Point(303, 0);
			this.TermsOfPaymentDescriptionEdit.Name = "TermsOfPaymentDescriptionEdit";
			this.TermsOfPaymentDescriptionEdit.ReadOnly = true;
			this.TermsOfPaymentDescriptionEdit.Required = false;
			this.TermsOfPaymentDescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TermsOfPaymentDescriptionEdit.Size = new System.Drawing.Size(135, 21);
			this.TermsOfPaymentDescriptionEdit.TabIndex = 26;
			//
			// SettlementDiscountLabel
			//
			this.SettlementDiscountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SettlementDiscountLabel.AutoTruncate = false;
			this.SettlementDiscountLabel.BackColor = System.Drawing.Color.Transparent;
			this.SettlementDiscountLabel.CheckBox = null;
			this.SettlementDiscountLabel.FocusControl = null;
			this.SettlementDiscountLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SettlementDiscountLabel.Location = new System.Drawing.Point(65, 3);
			this.SettlementDiscountLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SettlementDiscountLabel.Name = "SettlementDiscountLabel";
			this.SettlementDiscountLabel.Size = new System.Drawing.Size(94, 13);
			this.SettlementDiscountLabel.TabIndex = 1;
			this.SettlementDiscountLabel.Text = "Terms of Payment";
			this.SettlementDiscountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DueDateLabel
			//
			this.DueDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DueDateLabel.AutoTruncate = false;
			this.DueDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.DueDateLabel.CheckBox = null;
			this.DueDateLabel.FocusControl = null;
			this.DueDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DueDateLabel.Location = new System.Drawing.Point(106, 49);
			this.DueDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DueDateLabel.Name = "DueDateLabel";
			this.DueDateLabel.Size = new System.Drawing.Size(52, 13);
			this.DueDateLabel.TabIndex = 2;
			this.DueDateLabel.Text = "Due Date";
			this.DueDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DunningGradeLabel
			//
			this.DunningGradeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DunningGradeLabel.AutoTruncate = false;
			this.DunningGradeLabel.BackColor = System.Drawing.Color.Transparent;
			this.DunningGradeLabel.CheckBox = null;
			this.DunningGradeLabel.FocusControl = null;
			this.DunningGradeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DunningGradeLabel.Location = new System.Drawing.Point(532, 3);
			this.DunningGradeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DunningGradeLabel.Name = "DunningGradeLabel";
			this.DunningGradeLabel.Size = new System.Drawing.Size(78, 13);
			this.DunningGradeLabel.TabIndex = 3;
			this.DunningGradeLabel.Text = "Dunning Grade";
			this.DunningGradeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LastDunningDateLabel
			//
			this.LastDunningDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LastDunningDateLabel.AutoTruncate = false;
			this.LastDunningDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.LastDunningDateLabel.CheckBox = null;
			this.LastDunningDateLabel.FocusControl = null;
			this.LastDunningDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LastDunningDateLabel.Location = new System.Drawing.Point(515, 26);
			this.LastDunningDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.LastDunningDateLabel.Name = "LastDunningDateLabel";
			this.LastDunningDateLabel.Size = new System.Drawing.Size(95, 13);
			this.LastDunningDateLabel.Tag = "6025";
			this.LastDunningDateLabel.TabIndex = 4;
			this.LastDunningDateLabel.Text = "Last Dunning Date";
			this.LastDunningDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DunningStatusLabel
			//
			this.DunningStatusLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DunningStatusLabel.AutoTruncate = false;
			this.DunningStatusLabel.BackColor = System.Drawing.Color.Transparent;
			this.DunningStatusLabel.CheckBox = null;
			this.DunningStatusLabel.FocusControl = null;
			this.DunningStatusLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DunningStatusLabel.Location = new System.Drawing.Point(531, 49);
			this.DunningStatusLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DunningStatusLabel.Name = "DunningStatusLabel";
			this.DunningStatusLabel.Size = new System.Drawing.Size(80, 13);
			this.DunningStatusLabel.TabIndex = 5;
			this.DunningStatusLabel.Text = "Dunning Status";
			this.DunningStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TaxDistributionLabel
			//
			this.TaxDistributionLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TaxDistributionLabel.AutoTruncate = false;
			this.TaxDistributionLabel.BackColor = System.Drawing.Color.Transparent;
			this.TaxDistributionLabel.CheckBox = null;
			this.TaxDistributionLabel.FocusControl = null;
			this.TaxDistributionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaxDistributionLabel.Location = new System.Drawing.Point(757, 49);
			this.TaxDistributionLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TaxDistributionLabel.Name = "TaxDistributionLabel";
			this.TaxDistributionLabel.Size = new System.Drawing.Size(82, 13);
			this.TaxDistributionLabel.TabIndex = 6;
			this.TaxDistributionLabel.Text = "Tax Distribution";
			this.TaxDistributionLabel.Visible = false;
			//
			// TermsOfPaymentField
			//
			this.TermsOfPaymentField.Bitmap = null;
			this.TermsOfPaymentField.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TermsOfPaymentField.Location = new System.Drawing.Point(163, 0);
			this.TermsOfPaymentField.MaxLength = 32767;
			this.TermsOfPaymentField.Name = "TermsOfPaymentField";
			this.TermsOfPaymentField.Required = false;
			this.TermsOfPaymentField.RequiredColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.TermsOfPaymentField.Size = new System.Drawing.Size(131, 21);
			this.TermsOfPaymentField.TabIndex = 0;
			this.TermsOfPaymentField.OnChange += this.TermsOfPaymentFieldChange;
			//
			// DiscountTypeLabel
			//
			this.DiscountTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DiscountTypeLabel.AutoTruncate = true;
			this.DiscountTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.DiscountTypeLabel.CheckBox = null;
			this.DiscountTypeLabel.FocusControl = null;
			this.DiscountTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DiscountTypeLabel.Location = new System.Drawing.Point(86, 26);
			this.DiscountTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DiscountTypeLabel.Name = "DiscountTypeLabel";
			this.DiscountTypeLabel.Size = new System.Drawing.Size(75, 13);
			this.DiscountTypeLabel.TabIndex = 28;
			this.DiscountTypeLabel.Text = "Discount Type";
			this.DiscountTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DueDateDateField
			//
			this.DueDateDateField.Location = new System.Drawing.Point(163, 46);
			this.DueDateDateField.Name = "DueDateDateField";
			this.DueDateDateField.Required = false;
			this.DueDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DueDateDateField.Size = new System.Drawing.Size(131, 21);
			this.DueDateDateField.TabIndex = 2;
            this.DueDateDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// DiscountTypeComboBox
			//
			this.DiscountTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.DiscountTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.DiscountTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.DiscountTypeComboBox.Delimiter = '|';
			this.DiscountTypeComboBox.DropDownColumns = 1;
			this.DiscountTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DiscountTypeComboBox.Enabled = false;
			this.DiscountTypeComboBox.ItemHeight = 13;
			this.DiscountTypeComboBox.ItemIndex = -1;
			this.DiscountTypeComboBox.LicenseCode = null;
			this.DiscountTypeComboBox.Location = new System.Drawing.Point(163, 23);
			this.DiscountTypeComboBox.Name = "DiscountTypeComboBox";
			this.DiscountTypeComboBox.OldIndex = 0;
			this.DiscountTypeComboBox.Required = false;
			this.DiscountTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DiscountTypeComboBox.Size = new System.Drawing.Size(131, 21);
			this.DiscountTypeComboBox.TabIndex = 1;
			this.DiscountTypeComboBox.VItems = null;
			this.DiscountTypeComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			//
			// DunningGradeVComboBox
			//
			this.DunningGradeVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.DunningGradeVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.DunningGradeVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.DunningGradeVComboBox.Delimiter = '|';
			this.DunningGradeVComboBox.DropDownColumns = 1;
			this.DunningGradeVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DunningGradeVComboBox.ItemHeight = 13;
			this.DunningGradeVComboBox.ItemIndex = -1;
			this.DunningGradeVComboBox.LicenseCode = null;
			this.DunningGradeVComboBox.Location = new System.Drawing.Point(615, 0);
			this.DunningGradeVComboBox.Name = "DunningGradeVComboBox";
			this.DunningGradeVComboBox.OldIndex = 0;
			this.DunningGradeVComboBox.Required = false;
			this.DunningGradeVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DunningGradeVComboBox.Size = new System.Drawing.Size(120, 21);
			this.DunningGradeVComboBox.TabIndex = 3;
			this.DunningGradeVComboBox.VItems = null;
			this.DunningGradeVComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			//
			// LastDunningDateVDateField
			//
			this.LastDunningDateVDateField.Location = new System.Drawing.Point(615, 23);
			this.LastDunningDateVDateField.Name = "LastDunningDateVDateField";
			this.LastDunningDateVDateField.Required = false;
			this.LastDunningDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.LastDunningDateVDateField.Size = new System.Drawing.Size(120, 21);
			this.LastDunningDateVDateField.Tag = "6025";
			this.LastDunningDateVDateField.TabIndex = 4;
            this.LastDunningDateVDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// DunningStatusVComboBox
			//
			this.DunningStatusVComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.DunningStatusVComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.DunningStatusVComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.DunningStatusVComboBox.Delimiter = '|';
			this.DunningStatusVComboBox.DropDownColumns = 1;
			this.DunningStatusVComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DunningStatusVComboBox.ItemHeight = 13;
			this.DunningStatusVComboBox.ItemIndex = -1;
			this.DunningStatusVComboBox.LicenseCode = null;
			this.DunningStatusVComboBox.Location = new System.Drawing.Point(615, 46);
			this.DunningStatusVComboBox.Name = "DunningStatusVComboBox";
			this.DunningStatusVComboBox.OldIndex = 0;
			this.DunningStatusVComboBox.Required = false;
			this.DunningStatusVComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DunningStatusVComboBox.Size = new System.Drawing.Size(120, 21);
			this.DunningStatusVComboBox.TabIndex = 5;
			this.DunningStatusVComboBox.VItems = null;
			this.DunningStatusVComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			//
			// Panel4
			//
            this.ActionList1.SetAction(this.Panel4, null);
			this.Panel4.Caption = null;
			this.Panel4.Controls.Add(this.TaxCodeDescriptionEdit);
			this.Panel4.Controls.Add(this.DocumentDateLabel);
			this.Panel4.Controls.Add(this.ReferenceLabel);
			this.Panel4.Controls.Add(this.SequenceNumberLabel);
			this.Panel4.Controls.Add(this.ProcessIdLabel);
			this.Panel4.Controls.Add(this.VatLabel);
			this.Panel4.Controls.Add(this.VatPercentLabel);
			this.Panel4.Controls.Add(this.ValueDateLabel);
			this.Panel4.Controls.Add(this.TransactionTypeLabel);
			this.Panel4.Controls.Add(this.TaxDateVLabel);
			this.Panel4.Controls.Add(this.VForeignAmountRateBaseAmountPanel1);
			this.Panel4.Controls.Add(this.DocumentDateDateField);
			this.Panel4.Controls.Add(this.ReferenceEdit);
			this.Panel4.Controls.Add(this.SequenceNumberEdit);
			this.Panel4.Controls.Add(this.ProcessIdEdit);
			this.Panel4.Controls.Add(this.VatNumberField);
			this.Panel4.Controls.Add(this.TaxCodeComboBox);
			this.Panel4.Controls.Add(this.ValueDateDateField);
			this.Panel4.Controls.Add(this.VatCurrencyAmountPanel);
			this.Panel4.Controls.Add(this.TransactionTypeComboBox);
			this.Panel4.Controls.Add(this.VTransactionDateFinancialYearPanel1);
			this.Panel4.Controls.Add(this.VatPercentPanel);
			this.Panel4.Controls.Add(this.TaxDateVDateField);
			this.Panel4.Dock = DockStyle.Top;
			this.Panel4.Location = new System.Drawing.Point(0, 31);
			this.Panel4.Name = "Panel4";
			this.Panel4.ShouldTranslate = true;
			this.Panel4.Size = new System.Drawing.Size(902, 182);
			this.Panel4.TabIndex = 0;
			this.Panel4.Text = null;
			//
			// TaxCodeDescriptionEdit
			//
			this.TaxCodeDescriptionEdit.BackColor = System.Drawing.SystemColors.Control;
			this.TaxCodeDescriptionEdit.Enabled = false;
			this.TaxCodeDescriptionEdit.Location = new System.Drawing.Point(303, 156);
			this.TaxCodeDescriptionEdit.Name = "TaxCodeDescriptionEdit";
			this.TaxCodeDescriptionEdit.ReadOnly = true;
			this.TaxCodeDescriptionEdit.Required = false;
			this.TaxCodeDescriptionEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TaxCodeDescriptionEdit.Size = new System.Drawing.Size(135, 21);
			this.TaxCodeDescriptionEdit.TabIndex = 25;
			//
			// DocumentDateLabel
			//
			this.DocumentDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DocumentDateLabel.AutoTruncate = false;
			this.DocumentDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.DocumentDateLabel.CheckBox = null;
			this.DocumentDateLabel.FocusControl = null;
			this.DocumentDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DocumentDateLabel.Location = new System.Drawing.Point(77, 59);
			this.DocumentDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DocumentDateLabel.Name = "DocumentDateLabel";
			this.DocumentDateLabel.Size = new System.Drawing.Size(81, 13);
			this.DocumentDateLabel.Tag = "6025";
			this.DocumentDateLabel.TabIndex = 1;
			this.DocumentDateLabel.Text = "Document Date";
			this.DocumentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ReferenceLabel
			//
			this.ReferenceLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ReferenceLabel.AutoTruncate = false;
			this.ReferenceLabel.BackColor = System.Drawing.Color.Transparent;
			this.ReferenceLabel.CheckBox = null;
			this.ReferenceLabel.FocusControl = null;
			this.ReferenceLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ReferenceLabel.Location = new System.Drawing.Point(515, 59);
			this.ReferenceLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ReferenceLabel.Name = "ReferenceLabel";
			this.ReferenceLabel.Size = new System.Drawing.Size(97, 13);
			this.ReferenceLabel.Tag = "6026";
			this.ReferenceLabel.TabIndex = 2;
			this.ReferenceLabel.Text = "Reference Number";
			this.ReferenceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SequenceNumberLabel
			//
			this.SequenceNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SequenceNumberLabel.AutoTruncate = false;
			this.SequenceNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.SequenceNumberLabel.CheckBox = null;
			this.SequenceNumberLabel.FocusControl = null;
			this.SequenceNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SequenceNumberLabel.Location = new System.Drawing.Point(63, 82);
			this.SequenceNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SequenceNumberLabel.Name = "SequenceNumberLabel";
			this.SequenceNumberLabel.Size = new System.Drawing.Size(94, 13);
			this.SequenceNumberLabel.Tag = "6027";
			this.SequenceNumberLabel.TabIndex = 3;
			this.SequenceNumberLabel.Text = "Sequence Number";
			this.SequenceNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ProcessIdLabel
			//
			this.ProcessIdLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ProcessIdLabel.AutoTruncate = false;
			this.ProcessIdLabel.BackColor = System.Drawing.Color.Transparent;
			this.ProcessIdLabel.CheckBox = null;
			this.ProcessIdLabel.FocusControl = null;
			this.ProcessIdLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ProcessIdLabel.Location = new System.Drawing.Point(553, 82);
			this.ProcessIdLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ProcessIdLabel.Name = "ProcessIdLabel";
			this.ProcessIdLabel.Size = new System.Drawing.Size(58, 13);
			this.ProcessIdLabel.TabIndex = 4;
			this.ProcessIdLabel.Text = "Process ID";
			this.ProcessIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// VatLabel
			//
			this.VatLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VatLabel.AutoTruncate = false;
			this.VatLabel.BackColor = System.Drawing.Color.Transparent;
			this.VatLabel.CheckBox = null;
			this.VatLabel.FocusControl = null;
			this.VatLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VatLabel.Location = new System.Drawing.Point(132, 159);
			this.VatLabel.Margin = new System.Windows.Forms.Padding(0);
			this.VatLabel.Name = "VatLabel";
			this.VatLabel.Size = new System.Drawing.Size(26, 13);
			this.VatLabel.TabIndex = 5;
			this.VatLabel.Text = "VAT";
			this.VatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// VatPercentLabel
			//
			this.VatPercentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VatPercentLabel.AutoTruncate = false;
			this.VatPercentLabel.BackColor = System.Drawing.Color.Transparent;
			this.VatPercentLabel.CheckBox = null;
			this.VatPercentLabel.FocusControl = null;
			this.VatPercentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VatPercentLabel.Location = new System.Drawing.Point(456, 159);
			this.VatPercentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.VatPercentLabel.Name = "VatPercentLabel";
			this.VatPercentLabel.Size = new System.Drawing.Size(44, 13);
			this.VatPercentLabel.TabIndex = 6;
			this.VatPercentLabel.Text = "Percent";
			this.VatPercentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ValueDateLabel
			//
			this.ValueDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ValueDateLabel.AutoTruncate = false;
			this.ValueDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.ValueDateLabel.CheckBox = null;
			this.ValueDateLabel.FocusControl = null;
			this.ValueDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ValueDateLabel.Location = new System.Drawing.Point(99, 105);
			this.ValueDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ValueDateLabel.Name = "ValueDateLabel";
			this.ValueDateLabel.Size = new System.Drawing.Size(59, 13);
			this.ValueDateLabel.TabIndex = 7;
			this.ValueDateLabel.Text = "Value Date";
			this.ValueDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TransactionTypeLabel
			//
			this.TransactionTypeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TransactionTypeLabel.AutoTruncate = false;
			this.TransactionTypeLabel.BackColor = System.Drawing.Color.Transparent;
			this.TransactionTypeLabel.CheckBox = null;
			this.TransactionTypeLabel.FocusControl = null;
			this.TransactionTypeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TransactionTypeLabel.Location = new System.Drawing.Point(69, 36);
			this.TransactionTypeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TransactionTypeLabel.Name = "TransactionTypeLabel";
			this.TransactionTypeLabel.Size = new System.Drawing.Size(90, 13);
			this.TransactionTypeLabel.TabIndex = 8;
			this.TransactionTypeLabel.Text = "Transaction Type";
			this.TransactionTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TaxDateVLabel
			//
			this.TaxDateVLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TaxDateVLabel.AutoTruncate = false;
			this.TaxDateVLabel.BackColor = System.Drawing.Color.Transparent;
			this.TaxDateVLabel.CheckBox = null;
			this.TaxDateVLabel.FocusControl = null;
			this.TaxDateVLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TaxDateVLabel.Location = new System.Drawing.Point(560, 105);
			this.TaxDateVLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TaxDateVLabel.Name = "TaxDateVLabel";
			this.TaxDateVLabel.Size = new System.Drawing.Size(51, 13);
			this.TaxDateVLabel.TabIndex = 9;
			this.TaxDateVLabel.Text = "Tax Date";
			this.TaxDateVLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// VForeignAmountRateBaseAmountPanel1
			//
			this.VForeignAmountRateBaseAmountPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VForeignAmountRateBaseAmountPanel1.HideBaseCurrencyLabel = true;
			this.VForeignAmountRateBaseAmountPanel1.IsInverseRate = false;
			this.VForeignAmountRateBaseAmountPanel1.Left0 = 163;
			this.VForeignAmountRateBaseAmountPanel1.Left1 = 238;
			this.VForeignAmountRateBaseAmountPanel1.Left2 = 504;
			this.VForeignAmountRateBaseAmountPanel1.Left3 = 615;
			this.VForeignAmountRateBaseAmountPanel1.Location = new System.Drawing.Point(0, 133);
			this.VForeignAmountRateBaseAmountPanel1.Name = "VForeignAmountRateBaseAmountPanel1";
			this.VForeignAmountRateBaseAmountPanel1.Size = new System.Drawing.Size(819, 21);
			this.VForeignAmountRateBaseAmountPanel1.TabIndex = 8;
			this.VForeignAmountRateBaseAmountPanel1.Width0 = 74;
			this.VForeignAmountRateBaseAmountPanel1.Width1 = 56;
			this.VForeignAmountRateBaseAmountPanel1.Width2 = 101;
			this.VForeignAmountRateBaseAmountPanel1.Width3 = 120;
			//
			// DocumentDateDateField
			//
			this.DocumentDateDateField.Enabled = false;
			this.DocumentDateDateField.Location = new System.Drawing.Point(163, 56);
			this.DocumentDateDateField.Name = "DocumentDateDateField";
			this.DocumentDateDateField.ReadOnly = true;
			this.DocumentDateDateField.Required = false;
			this.DocumentDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DocumentDateDateField.Size = new System.Drawing.Size(131, 21);
			this.DocumentDateDateField.Tag = "6025";
			this.DocumentDateDateField.TabIndex = 2;
            this.DocumentDateDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// ReferenceEdit
			//
			this.ReferenceEdit.Enabled = false;
			this.ReferenceEdit.Location = new System.Drawing.Point(615, 56);
			this.ReferenceEdit.Name = "ReferenceEdit";
			this.ReferenceEdit.ReadOnly = true;
			this.ReferenceEdit.Required = false;
			this.ReferenceEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ReferenceEdit.Size = new System.Drawing.Size(120, 21);
			this.ReferenceEdit.Tag = "6026";
			this.ReferenceEdit.TabIndex = 3;
            this.ReferenceEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// SequenceNumberEdit
			//
			this.SequenceNumberEdit.Enabled = false;
			this.SequenceNumberEdit.Location = new System.Drawing.Point(163, 79);
			this.SequenceNumberEdit.Name = "SequenceNumberEdit";
			this.SequenceNumberEdit.ReadOnly = true;
			this.SequenceNumberEdit.Required = false;
			this.SequenceNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SequenceNumberEdit.Size = new System.Drawing.Size(131, 21);
			this.SequenceNumberEdit.Tag = "6027";
			this.SequenceNumberEdit.TabIndex = 4;
            this.SequenceNumberEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// ProcessIdEdit
			//
			this.ProcessIdEdit.Location = new System.Drawing.Point(615, 79);
			this.ProcessIdEdit.MaxLength = 40;
			this.ProcessIdEdit.Name = "ProcessIdEdit";
			this.ProcessIdEdit.Required = false;
			this.ProcessIdEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ProcessIdEdit.Size = new System.Drawing.Size(120, 21);
			this.ProcessIdEdit.TabIndex = 5;
            this.ProcessIdEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// VatNumberField
			//
			this.VatNumberField.DecimalPlaces = 0;
			this.VatNumberField.EmptyValueAllowed = false;
			this.VatNumberField.Enabled = false;
			this.VatNumberField.IntegerOnly = false;
			this.VatNumberField.Location = new System.Drawing.Point(163, 156);
			this.VatNumberField.MinDigits = 0;
			this.VatNumberField.Name = "VatNumberField";
			this.VatNumberField.Required = false;
			this.VatNumberField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.VatNumberField.ShowThousandSeparator = true;
			this.VatNumberField.ShowZero = false;
			this.VatNumberField.Size = new System.Drawing.Size(74, 21);
			this.VatNumberField.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.VatNumberField.TabIndex = 9;
			//
			// TaxCodeComboBox
			//
			this.TaxCodeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TaxCodeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TaxCodeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TaxCodeComboBox.Delimiter = '|';
			this.TaxCodeComboBox.DropDownColumns = 1;
			this.TaxCodeComboBox.Enabled = false;
			this.TaxCodeComboBox.ItemHeight = 13;
			this.TaxCodeComboBox.ItemIndex = -1;
			this.TaxCodeComboBox.LicenseCode = null;
			this.TaxCodeComboBox.Location = new System.Drawing.Point(238, 156);
			this.TaxCodeComboBox.Name = "TaxCodeComboBox";
			this.TaxCodeComboBox.OldIndex = 0;
			this.TaxCodeComboBox.Required = false;
			this.TaxCodeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TaxCodeComboBox.Size = new System.Drawing.Size(56, 21);
			this.TaxCodeComboBox.TabIndex = 10;
			this.TaxCodeComboBox.VItems = null;
			//
			// ValueDateDateField
			//
			this.ValueDateDateField.Location = new System.Drawing.Point(163, 102);
			this.ValueDateDateField.Name = "ValueDateDateField";
			this.ValueDateDateField.Required = false;
			this.ValueDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.ValueDateDateField.Size = new System.Drawing.Size(131, 21);
			this.ValueDateDateField.TabIndex = 6;
            this.ValueDateDateField.TextChanged += new System.EventHandler(this.Change);
			this.ValueDateDateField.Leave += new System.EventHandler(this.ValueDateDateFieldExit);
			//
			// VatCurrencyAmountPanel
			//
            this.ActionList1.SetAction(this.VatCurrencyAmountPanel, null);
			this.VatCurrencyAmountPanel.BottomBorder = 2;
			this.VatCurrencyAmountPanel.Caption = null;
			this.VatCurrencyAmountPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VatCurrencyAmountPanel.LeftBorder = 2;
			this.VatCurrencyAmountPanel.Location = new System.Drawing.Point(615, 156);
			this.VatCurrencyAmountPanel.Name = "VatCurrencyAmountPanel";
			this.VatCurrencyAmountPanel.Padding = new System.Windows.Forms.Padding(2);
			this.VatCurrencyAmountPanel.RightBorder = 2;
			this.VatCurrencyAmountPanel.ShouldTranslate = false;
			this.VatCurrencyAmountPanel.ShowBorderFrame = true;
			this.VatCurrencyAmountPanel.Size = new System.Drawing.Size(120, 21);
			this.VatCurrencyAmountPanel.Text = null;
			this.VatCurrencyAmountPanel.TopBorder = 2;
			this.VatCurrencyAmountPanel.TabIndex = 11;
			//
			// TransactionTypeComboBox
			//
			this.TransactionTypeComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TransactionTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TransactionTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TransactionTypeComboBox.Delimiter = '|';
			this.TransactionTypeComboBox.DropDownColumns = 1;
			this.TransactionTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TransactionTypeComboBox.Enabled = false;
			this.TransactionTypeComboBox.ItemHeight = 13;
			this.TransactionTypeComboBox.ItemIndex = -1;
			this.TransactionTypeComboBox.LicenseCode = null;
			this.TransactionTypeComboBox.Location = new System.Drawing.Point(163, 33);
			this.TransactionTypeComboBox.Name = "TransactionTypeComboBox";
			this.TransactionTypeComboBox.OldIndex = 0;
			this.TransactionTypeComboBox.Required = false;
			this.TransactionTypeComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TransactionTypeComboBox.Size = new System.Drawing.Size(131, 21);
			this.TransactionTypeComboBox.TabIndex = 1;
			this.TransactionTypeComboBox.VItems = null;
			//
			// VTransactionDateFinancialYearPanel1
			//
			this.VTransactionDateFinancialYearPanel1.Enabled = false;
			this.VTransactionDateFinancialYearPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VTransactionDateFinancialYearPanel1.Left0 = 163;
			this.VTransactionDateFinancialYearPanel1.Left1 = 615;
			this.VTransactionDateFinancialYearPanel1.Location = new System.Drawing.Point(0, 10);
			this.VTransactionDateFinancialYearPanel1.Name = "VTransactionDateFinancialYearPanel1";
			this.VTransactionDateFinancialYearPanel1.Size = new System.Drawing.Size(847, 21);
			this.VTransactionDateFinancialYearPanel1.TabIndex = 0;
			this.VTransactionDateFinancialYearPanel1.Top0 = 0;
			this.VTransactionDateFinancialYearPanel1.Top1 = 0;
			this.VTransactionDateFinancialYearPanel1.Width0 = 131;
			this.VTransactionDateFinancialYearPanel1.Width1 = 120;
			this.VTransactionDateFinancialYearPanel1.OnDateChange += this.Change;
			//
			// VatPercentPanel
			//
			this.VatPercentPanel.DecimalPlaces = 3;
			this.VatPercentPanel.EmptyValueAllowed = false;
			this.VatPercentPanel.Enabled = false;
			this.VatPercentPanel.IntegerOnly = false;
			this.VatPercentPanel.Location = new System.Drawing.Point(504, 156);
			this.VatPercentPanel.MaxLength = 15;
			this.VatPercentPanel.MinDigits = 0;
			this.VatPercentPanel.Name = "VatPercentPanel";
			this.VatPercentPanel.Required = false;
			this.VatPercentPanel.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.VatPercentPanel.ShowThousandSeparator = true;
			this.VatPercentPanel.ShowZero = false;
			this.VatPercentPanel.Size = new System.Drawing.Size(101, 21);
			this.VatPercentPanel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.VatPercentPanel.TabIndex = 12;
			//
			// TaxDateVDateField
			//
			this.TaxDateVDateField.Enabled = false;
			this.TaxDateVDateField.Location = new System.Drawing.Point(615, 102);
			this.TaxDateVDateField.Name = "TaxDateVDateField";
			this.TaxDateVDateField.ReadOnly = true;
			this.TaxDateVDateField.Required = false;
			this.TaxDateVDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TaxDateVDateField.Size = new System.Drawing.Size(120, 21);
			this.TaxDateVDateField.TabIndex = 7;
            this.TaxDateVDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// BankPanel
			//
            this.ActionList1.SetAction(this.BankPanel, null);
			this.BankPanel.Caption = null;
			this.BankPanel.Controls.Add(this.VBankAccountBalancePanel1);
			this.BankPanel.Dock = DockStyle.Top;
			this.BankPanel.Location = new System.Drawing.Point(0, 0);
			this.BankPanel.Name = "BankPanel";
			this.BankPanel.ShouldTranslate = true;
			this.BankPanel.Size = new System.Drawing.Size(902, 31);
			this.BankPanel.TabIndex = 2;
			this.BankPanel.Text = null;
			//
			// VBankAccountBalancePanel1
			//
			this.VBankAccountBalancePanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VBankAccountBalancePanel1.Left0 = 163;
			this.VBankAccountBalancePanel1.Left1 = 615;
			this.VBankAccountBalancePanel1.Left2 = 950;
			this.VBankAccountBalancePanel1.Left3 = 744;
			this.VBankAccountBalancePanel1.Location = new System.Drawing.Point(0, 8);
			this.VBankAccountBalancePanel1.Name = "VBankAccountBalancePanel1";
			this.VBankAccountBalancePanel1.Required = false;
			this.VBankAccountBalancePanel1.Size = new System.Drawing.Size(899, 21);
			this.VBankAccountBalancePanel1.TabIndex = 0;
			this.VBankAccountBalancePanel1.Width0 = 131;
			this.VBankAccountBalancePanel1.Width1 = 231;
			this.VBankAccountBalancePanel1.Width2 = 66;
			this.VBankAccountBalancePanel1.Width2a = 120;
			this.VBankAccountBalancePanel1.Width3 = 50;
			//
			// OptionsTabSheet
			//
            this.ActionList1.SetAction(this.OptionsTabSheet, null);
			this.OptionsTabSheet.Controls.Add(this.PayableSpecificPanel);
			this.OptionsTabSheet.Controls.Add(this.ReceivableSpecificPanel);
			this.OptionsTabSheet.ImageIndex = 4;
			this.OptionsTabSheet.Location = new System.Drawing.Point(4, 22);
			this.OptionsTabSheet.Name = "OptionsTabSheet";
			this.OptionsTabSheet.Size = new System.Drawing.Size(902, 518);
			this.OptionsTabSheet.TabIndex = 1;
			this.OptionsTabSheet.Text = "Options";
			//
			// PayableSpecificPanel
			//
            this.ActionList1.SetAction(this.PayableSpecificPanel, null);
			this.PayableSpecificPanel.Caption = null;
			this.PayableSpecificPanel.Controls.Add(this.WithholdPaymentLabel);
			this.PayableSpecificPanel.Controls.Add(this.TypeOfPament1Label);
			this.PayableSpecificPanel.Controls.Add(this.Bank1Label);
			this.PayableSpecificPanel.Controls.Add(this.DetailsForPaymentLabel);
			this.PayableSpecificPanel.Controls.Add(this.ForcedLabel);
			this.PayableSpecificPanel.Controls.Add(this.ExcludeCentralizedPayment1Label);
			this.PayableSpecificPanel.Controls.Add(this.WithholdPaymentDateField);
			this.PayableSpecificPanel.Controls.Add(this.TypeOfPayment1ComboBox);
			this.PayableSpecificPanel.Controls.Add(this.Bank1ComboBox);
			this.PayableSpecificPanel.Controls.Add(this.DetailsForPaymentEdit);
			this.PayableSpecificPanel.Controls.Add(this.ForcedCheckBox);
			this.PayableSpecificPanel.Controls.Add(this.ExcludeCentralizedPayment1CheckBox);
			this.PayableSpecificPanel.Dock = DockStyle.Top;
			this.PayableSpecificPanel.Location = new System.Drawing.Point(0, 137);
			this.PayableSpecificPanel.Name = "PayableSpecificPanel";
			this.PayableSpecificPanel.ShouldTranslate = true;
			this.PayableSpecificPanel.Size = new System.Drawing.Size(902, 137);
			this.PayableSpecificPanel.TabIndex = 0;
			this.PayableSpecificPanel.Text = null;
			//
			// WithholdPaymentLabel
			//
			this.WithholdPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.WithholdPaymentLabel.AutoTruncate = false;
			this.WithholdPaymentLabel.BackColor = System.Drawing.Color.Transparent;
			this.WithholdPaymentLabel.CheckBox = null;
			this.WithholdPaymentLabel.FocusControl = null;
			this.WithholdPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.WithholdPaymentLabel.Location = new System.Drawing.Point(26, 37);
			this.WithholdPaymentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.WithholdPaymentLabel.Name = "WithholdPaymentLabel";
			this.WithholdPaymentLabel.Size = new System.Drawing.Size(133, 13);
			this.WithholdPaymentLabel.TabIndex = 1;
			this.WithholdPaymentLabel.Text = "Withhold Payment to Date";
			this.WithholdPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TypeOfPament1Label
			//
			this.TypeOfPament1Label.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TypeOfPament1Label.AutoTruncate = false;
			this.TypeOfPament1Label.BackColor = System.Drawing.Color.Transparent;
			this.TypeOfPament1Label.CheckBox = null;
			this.TypeOfPament1Label.FocusControl = null;
			this.TypeOfPament1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TypeOfPament1Label.Location = new System.Drawing.Point(70, 64);
			this.TypeOfPament1Label.Margin = new System.Windows.Forms.Padding(0);
			this.TypeOfPament1Label.Name = "TypeOfPament1Label";
			this.TypeOfPament1Label.Size = new System.Drawing.Size(89, 13);
			this.TypeOfPament1Label.TabIndex = 2;
			this.TypeOfPament1Label.Text = "Type of Payment";
			this.TypeOfPament1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// Bank1Label
			//
			this.Bank1Label.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Bank1Label.AutoTruncate = false;
			this.Bank1Label.BackColor = System.Drawing.Color.Transparent;
			this.Bank1Label.CheckBox = null;
			this.Bank1Label.FocusControl = null;
			this.Bank1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Bank1Label.Location = new System.Drawing.Point(396, 64);
			this.Bank1Label.Margin = new System.Windows.Forms.Padding(0);
			this.Bank1Label.Name = "Bank1Label";
			this.Bank1Label.Size = new System.Drawing.Size(30, 13);
			this.Bank1Label.TabIndex = 3;
			this.Bank1Label.Text = "Bank";
			this.Bank1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DetailsForPaymentLabel
			//
			this.DetailsForPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DetailsForPaymentLabel.AutoTruncate = false;
			this.DetailsForPaymentLabel.BackColor = System.Drawing.Color.Transparent;
			this.DetailsForPaymentLabel.CheckBox = null;
			this.DetailsForPaymentLabel.FocusControl = null;
			this.DetailsForPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DetailsForPaymentLabel.Location = new System.Drawing.Point(58, 87);
			this.DetailsForPaymentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DetailsForPaymentLabel.Name = "DetailsForPaymentLabel";
			this.DetailsForPaymentLabel.Size = new System.Drawing.Size(101, 13);
			this.DetailsForPaymentLabel.TabIndex = 4;
			this.DetailsForPaymentLabel.Text = "Details for Payment";
			this.DetailsForPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ForcedLabel
			//
			this.ForcedLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ForcedLabel.AutoTruncate = false;
			this.ForcedLabel.BackColor = System.Drawing.Color.Transparent;
			this.ForcedLabel.CheckBox = this.ForcedCheckBox;
			this.ForcedLabel.FocusControl = null;
			this.ForcedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForcedLabel.Location = new System.Drawing.Point(119, 14);
			this.ForcedLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ForcedLabel.Name = "ForcedLabel";
			this.ForcedLabel.Size = new System.Drawing.Size(40, 13);
			this.ForcedLabel.TabIndex = 5;
			this.ForcedLabel.Text = "Forced";
			this.ForcedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ForcedCheckBox
			//
            this.ActionList1.SetAction(this.ForcedCheckBox, null);
			this.ForcedCheckBox.Location = new System.Drawing.Point(163, 12);
			this.ForcedCheckBox.Name = "ForcedCheckBox";
			this.ForcedCheckBox.Size = new System.Drawing.Size(30, 17);
			this.ForcedCheckBox.TabIndex = 4;
			this.ForcedCheckBox.VLabel = this.ForcedLabel;
            this.ForcedCheckBox.Click += new System.EventHandler(this.Change);
			//
			// ExcludeCentralizedPayment1Label
			//
			this.ExcludeCentralizedPayment1Label.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ExcludeCentralizedPayment1Label.AutoTruncate = false;
			this.ExcludeCentralizedPayment1Label.BackColor = System.Drawing.Color.Transparent;
			this.ExcludeCentralizedPayment1Label.CheckBox = this.ExcludeCentralizedPayment1CheckBox;
			this.ExcludeCentralizedPayment1Label.FocusControl = null;
			this.ExcludeCentralizedPayment1Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExcludeCentralizedPayment1Label.Location = new System.Drawing.Point(305, 14);
			this.ExcludeCentralizedPayment1Label.Margin = new System.Windows.Forms.Padding(0);
			this.ExcludeCentralizedPayment1Label.Name = "ExcludeCentralizedPayment1Label";
			this.ExcludeCentralizedPayment1Label.Size = new System.Drawing.Size(122, 13);
			this.ExcludeCentralizedPayment1Label.TabIndex = 6;
			this.ExcludeCentralizedPayment1Label.Text = "Excl. from Centr. Paym.";
			this.ExcludeCentralizedPayment1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ExcludeCentralizedPayment1CheckBox
			//
            this.ActionList1.SetAction(this.ExcludeCentralizedPayment1CheckBox, null);
			this.ExcludeCentralizedPayment1CheckBox.Location = new System.Drawing.Point(431, 12);
			this.ExcludeCentralizedPayment1CheckBox.Name = "ExcludeCentralizedPayment1CheckBox";
			this.ExcludeCentralizedPayment1CheckBox.Size = new System.Drawing.Size(27, 17);
			this.ExcludeCentralizedPayment1CheckBox.TabIndex = 5;
			this.ExcludeCentralizedPayment1CheckBox.VLabel = this.ExcludeCentralizedPayment1Label;
            this.ExcludeCentralizedPayment1CheckBox.Click += new System.EventHandler(this.Change);
			//
			// WithholdPaymentDateField
			//
			this.WithholdPaymentDateField.Location = new System.Drawing.Point(163, 33);
			this.WithholdPaymentDateField.Name = "WithholdPaymentDateField";
			this.WithholdPaymentDateField.Required = false;
			this.WithholdPaymentDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.WithholdPaymentDateField.Size = new System.Drawing.Size(131, 21);
			this.WithholdPaymentDateField.TabIndex = 0;
            this.WithholdPaymentDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// TypeOfPayment1ComboBox
			//
			this.TypeOfPayment1ComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TypeOfPayment1ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TypeOfPayment1ComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TypeOfPayment1ComboBox.Delimiter = '|';
			this.TypeOfPayment1ComboBox.DropDownColumns = 1;
			this.TypeOfPayment1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeOfPayment1ComboBox.ItemHeight = 13;
			this.TypeOfPayment1ComboBox.ItemIndex = -1;
			this.TypeOfPayment1ComboBox.LicenseCode = null;
			this.TypeOfPayment1ComboBox.Location = new System.Drawing.Point(163, 60);
			this.TypeOfPayment1ComboBox.Name = "TypeOfPayment1ComboBox";
			this.TypeOfPayment1ComboBox.OldIndex = 0;
			this.TypeOfPayment1ComboBox.Required = false;
			this.TypeOfPayment1ComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TypeOfPayment1ComboBox.Size = new System.Drawing.Size(131, 21);
			this.TypeOfPayment1ComboBox.TabIndex = 1;
			this.TypeOfPayment1ComboBox.VItems = null;
            this.TypeOfPayment1ComboBox.SelectionChangeCommitted += new System.EventHandler(this.TypeOfPaymentComboBoxChange);
			//
			// Bank1ComboBox
			//
			this.Bank1ComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.Bank1ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.Bank1ComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.Bank1ComboBox.Delimiter = '|';
			this.Bank1ComboBox.DropDownColumns = 1;
			this.Bank1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Bank1ComboBox.ItemHeight = 13;
			this.Bank1ComboBox.ItemIndex = -1;
			this.Bank1ComboBox.LicenseCode = null;
			this.Bank1ComboBox.Location = new System.Drawing.Point(431, 60);
			this.Bank1ComboBox.Name = "Bank1ComboBox";
			this.Bank1ComboBox.OldIndex = 0;
			this.Bank1ComboBox.Required = false;
			this.Bank1ComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.Bank1ComboBox.Size = new System.Drawing.Size(131, 21);
			this.Bank1ComboBox.TabIndex = 2;
			this.Bank1ComboBox.VItems = null;
            this.Bank1ComboBox.SelectionChangeCommitted += new System.EventHandler(this.BankComboBoxChange);
			//
			// DetailsForPaymentEdit
			//
			this.DetailsForPaymentEdit.Location = new System.Drawing.Point(163, 83);
			this.DetailsForPaymentEdit.Name = "DetailsForPaymentEdit";
			this.DetailsForPaymentEdit.Required = false;
			this.DetailsForPaymentEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DetailsForPaymentEdit.Size = new System.Drawing.Size(399, 21);
			this.DetailsForPaymentEdit.TabIndex = 3;
            this.DetailsForPaymentEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// ReceivableSpecificPanel
			//
            this.ActionList1.SetAction(this.ReceivableSpecificPanel, null);
			this.ReceivableSpecificPanel.Caption = null;
			this.ReceivableSpecificPanel.Controls.Add(this.WithholdReminderToDateLabel);
			this.ReceivableSpecificPanel.Controls.Add(this.WithholdDirectDebitToDateLabel);
			this.ReceivableSpecificPanel.Controls.Add(this.TypeOfPaymentLabel);
			this.ReceivableSpecificPanel.Controls.Add(this.BankLabel);
			this.ReceivableSpecificPanel.Controls.Add(this.DetailForDirectDebitLabel);
			this.ReceivableSpecificPanel.Controls.Add(this.ExcludeCentralizedPaymentLabel);
			this.ReceivableSpecificPanel.Controls.Add(this.WithholdReminderToDateDateField);
			this.ReceivableSpecificPanel.Controls.Add(this.WithholdDirectDebitToDateDateField);
			this.ReceivableSpecificPanel.Controls.Add(this.TypeOfPaymentComboBox);
			this.ReceivableSpecificPanel.Controls.Add(this.BankComboBox);
			this.ReceivableSpecificPanel.Controls.Add(this.DetailForDirectDebitEdit);
			this.ReceivableSpecificPanel.Controls.Add(this.ExcludeCentralizedPaymentCheckBox);
			this.ReceivableSpecificPanel.Dock = DockStyle.Top;
			this.ReceivableSpecificPanel.Location = new System.Drawing.Point(0, 0);
			this.ReceivableSpecificPanel.Name = "ReceivableSpecificPanel";
			this.ReceivableSpecificPanel.ShouldTranslate = true;
			this.ReceivableSpecificPanel.Size = new System.Drawing.Size(902, 137);
			this.ReceivableSpecificPanel.TabIndex = 1;
			this.ReceivableSpecificPanel.Text = null;
			//
			// WithholdReminderToDateLabel
			//
			this.WithholdReminderToDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.WithholdReminderToDateLabel.AutoTruncate = false;
			this.WithholdReminderToDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.WithholdReminderToDateLabel.CheckBox = null;
			this.WithholdReminderToDateLabel.FocusControl = null;
			this.WithholdReminderToDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.WithholdReminderToDateLabel.Location = new System.Drawing.Point(23, 14);
			this.WithholdReminderToDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.WithholdReminderToDateLabel.Name = "WithholdReminderToDateLabel";
			this.WithholdReminderToDateLabel.Size = new System.Drawing.Size(136, 13);
			this.WithholdReminderToDateLabel.TabIndex = 1;
			this.WithholdReminderToDateLabel.Text = "Withhold Reminder to Date";
			this.WithholdReminderToDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// WithholdDirectDebitToDateLabel
			//
			this.WithholdDirectDebitToDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.WithholdDirectDebitToDateLabel.AutoTruncate = false;
			this.WithholdDirectDebitToDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.WithholdDirectDebitToDateLabel.CheckBox = null;
			this.WithholdDirectDebitToDateLabel.FocusControl = null;
			this.WithholdDirectDebitToDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.WithholdDirectDebitToDateLabel.Location = new System.Drawing.Point(12, 37);
			this.WithholdDirectDebitToDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.WithholdDirectDebitToDateLabel.Name = "WithholdDirectDebitToDateLabel";
			this.WithholdDirectDebitToDateLabel.Size = new System.Drawing.Size(147, 13);
			this.WithholdDirectDebitToDateLabel.TabIndex = 2;
			this.WithholdDirectDebitToDateLabel.Text = "Withhold Direct Debit to Date";
			this.WithholdDirectDebitToDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// TypeOfPaymentLabel
			//
			this.TypeOfPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TypeOfPaymentLabel.AutoTruncate = false;
			this.TypeOfPaymentLabel.BackColor = System.Drawing.Color.Transparent;
			this.TypeOfPaymentLabel.CheckBox = null;
			this.TypeOfPaymentLabel.FocusControl = null;
			this.TypeOfPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TypeOfPaymentLabel.Location = new System.Drawing.Point(70, 64);
			this.TypeOfPaymentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TypeOfPaymentLabel.Name = "TypeOfPaymentLabel";
			this.TypeOfPaymentLabel.Size = new System.Drawing.Size(89, 13);
			this.TypeOfPaymentLabel.TabIndex = 3;
			this.TypeOfPaymentLabel.Text = "Type of Payment";
			this.TypeOfPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BankLabel
			//
			this.BankLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BankLabel.AutoTruncate = false;
			this.BankLabel.BackColor = System.Drawing.Color.Transparent;
			this.BankLabel.CheckBox = null;
			this.BankLabel.FocusControl = null;
			this.BankLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BankLabel.Location = new System.Drawing.Point(396, 64);
			this.BankLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BankLabel.Name = "BankLabel";
			this.BankLabel.Size = new System.Drawing.Size(30, 13);
			this.BankLabel.TabIndex = 4;
			this.BankLabel.Text = "Bank";
			this.BankLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DetailForDirectDebitLabel
			//
			this.DetailForDirectDebitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DetailForDirectDebitLabel.AutoTruncate = false;
			this.DetailForDirectDebitLabel.BackColor = System.Drawing.Color.Transparent;
			this.DetailForDirectDebitLabel.CheckBox = null;
			this.DetailForDirectDebitLabel.FocusControl = null;
			this.DetailForDirectDebitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DetailForDirectDebitLabel.Location = new System.Drawing.Point(49, 87);
			this.DetailForDirectDebitLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DetailForDirectDebitLabel.Name = "DetailForDirectDebitLabel";
			this.DetailForDirectDebitLabel.Size = new System.Drawing.Size(110, 13);
			this.DetailForDirectDebitLabel.TabIndex = 5;
			this.DetailForDirectDebitLabel.Text = "Detail for Direct Debit";
			this.DetailForDirectDebitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ExcludeCentralizedPaymentLabel
			//
			this.ExcludeCentralizedPaymentLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ExcludeCentralizedPaymentLabel.AutoTruncate = false;
			this.ExcludeCentralizedPaymentLabel.BackColor = System.Drawing.Color.Transparent;
			this.ExcludeCentralizedPaymentLabel.CheckBox = this.ExcludeCentralizedPaymentCheckBox;
			this.ExcludeCentralizedPaymentLabel.FocusControl = null;
			this.ExcludeCentralizedPaymentLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ExcludeCentralizedPaymentLabel.Location = new System.Drawing.Point(305, 14);
			this.ExcludeCentralizedPaymentLabel.Margin = new System.Windows.Forms.Padding(0);
			this.ExcludeCentralizedPaymentLabel.Name = "ExcludeCentralizedPaymentLabel";
			this.ExcludeCentralizedPaymentLabel.Size = new System.Drawing.Size(122, 13);
			this.ExcludeCentralizedPaymentLabel.TabIndex = 6;
			this.ExcludeCentralizedPaymentLabel.Text = "Excl. from Centr. Paym.";
			this.ExcludeCentralizedPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// ExcludeCentralizedPaymentCheckBox
			//
            this.ActionList1.SetAction(this.ExcludeCentralizedPaymentCheckBox, null);
			this.ExcludeCentralizedPaymentCheckBox.Location = new System.Drawing.Point(431, 12);
			this.ExcludeCentralizedPaymentCheckBox.Name = "ExcludeCentralizedPaymentCheckBox";
			this.ExcludeCentralizedPaymentCheckBox.Size = new System.Drawing.Size(27, 17);
			this.ExcludeCentralizedPaymentCheckBox.TabIndex = 5;
			this.ExcludeCentralizedPaymentCheckBox.VLabel = this.ExcludeCentralizedPaymentLabel;
            this.ExcludeCentralizedPaymentCheckBox.Click += new System.EventHandler(this.Change);
			//
			// WithholdReminderToDateDateField
			//
			this.WithholdReminderToDateDateField.Location = new System.Drawing.Point(163, 10);
			this.WithholdReminderToDateDateField.Name = "WithholdReminderToDateDateField";
			this.WithholdReminderToDateDateField.Required = false;
			this.WithholdReminderToDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.WithholdReminderToDateDateField.Size = new System.Drawing.Size(131, 21);
			this.WithholdReminderToDateDateField.TabIndex = 0;
            this.WithholdReminderToDateDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// WithholdDirectDebitToDateDateField
			//
			this.WithholdDirectDebitToDateDateField.Location = new System.Drawing.Point(163, 33);
			this.WithholdDirectDebitToDateDateField.Name = "WithholdDirectDebitToDateDateField";
			this.WithholdDirectDebitToDateDateField.Required = false;
			this.WithholdDirectDebitToDateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.WithholdDirectDebitToDateDateField.Size = new System.Drawing.Size(131, 21);
			this.WithholdDirectDebitToDateDateField.TabIndex = 1;
            this.WithholdDirectDebitToDateDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// TypeOfPaymentComboBox
			//
			this.TypeOfPaymentComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.TypeOfPaymentComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.TypeOfPaymentComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.TypeOfPaymentComboBox.Delimiter = '|';
			this.TypeOfPaymentComboBox.DropDownColumns = 1;
			this.TypeOfPaymentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.TypeOfPaymentComboBox.ItemHeight = 13;
			this.TypeOfPaymentComboBox.ItemIndex = -1;
			this.TypeOfPaymentComboBox.LicenseCode = null;
			this.TypeOfPaymentComboBox.Location = new System.Drawing.Point(163, 60);
			this.TypeOfPaymentComboBox.Name = "TypeOfPaymentComboBox";
			this.TypeOfPaymentComboBox.OldIndex = 0;
			this.TypeOfPaymentComboBox.Required = false;
			this.TypeOfPaymentComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.TypeOfPaymentComboBox.Size = new System.Drawing.Size(131, 21);
			this.TypeOfPaymentComboBox.TabIndex = 2;
			this.TypeOfPaymentComboBox.VItems = null;
            this.TypeOfPaymentComboBox.SelectionChangeCommitted += new System.EventHandler(this.TypeOfPaymentComboBoxChange);
			//
			// BankComboBox
			//
			this.BankComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.BankComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.BankComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.BankComboBox.Delimiter = '|';
			this.BankComboBox.DropDownColumns = 1;
			this.BankComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BankComboBox.ItemHeight = 13;
			this.BankComboBox.ItemIndex = -1;
			this.BankComboBox.LicenseCode = null;
			this.BankComboBox.Location = new System.Drawing.Point(431, 60);
			this.BankComboBox.Name = "BankComboBox";
			this.BankComboBox.OldIndex = 0;
			this.BankComboBox.Required = false;
			this.BankComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BankComboBox.Size = new System.Drawing.Size(131, 21);
			this.BankComboBox.TabIndex = 3;
			this.BankComboBox.VItems = null;
            this.BankComboBox.SelectionChangeCommitted += new System.EventHandler(this.BankComboBoxChange);
			//
			// DetailForDirectDebitEdit
			//
			this.DetailForDirectDebitEdit.Location = new System.Drawing.Point(163, 83);
			this.DetailForDirectDebitEdit.Name = "DetailForDirectDebitEdit";
			this.DetailForDirectDebitEdit.Required = false;
			this.DetailForDirectDebitEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DetailForDirectDebitEdit.Size = new System.Drawing.Size(399, 21);
			this.DetailForDirectDebitEdit.TabIndex = 4;
            this.DetailForDirectDebitEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// OpenItemDetailAddressTabSheet
			//
            this.ActionList1.SetAction(this.OpenItemDetailAddressTabSheet, null);
			this.OpenItemDetailAddressTabSheet.Controls.Add(this.VCustSuppAddressPanel1);
			this.OpenItemDetailAddressTabSheet.ImageIndex = 1;
			this.OpenItemDetailAddressTabSheet.Location = new System.Drawing.Point(4, 22);
			this.OpenItemDetailAddressTabSheet.Name = "OpenItemDetailAddressTabSheet";
			this.OpenItemDetailAddressTabSheet.Size = new System.Drawing.Size(902, 518);
			this.OpenItemDetailAddressTabSheet.TabIndex = 2;
			this.OpenItemDetailAddressTabSheet.Text = "Address";
			this.VCustSuppAddressPanel1.AutoSize = true;
			this.VCustSuppAddressPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.VCustSuppAddressPanel1.Dock = DockStyle.Fill;
			this.VCustSuppAddressPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VCustSuppAddressPanel1.Left0 = 163;
			this.VCustSuppAddressPanel1.Left1 = 446;
			this.VCustSuppAddressPanel1.Location = new System.Drawing.Point(0, 0);
			this.VCustSuppAddressPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.VCustSuppAddressPanel1.MinimumSize = new System.Drawing.Size(546, 229);
			this.VCustSuppAddressPanel1.Name = "VCustSuppAddressPanel1";
			this.VCustSuppAddressPanel1.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.VCustSuppAddressPanel1.Size = new System.Drawing.Size(902, 518);
			this.VCustSuppAddressPanel1.TabIndex = 0;
			this.VCustSuppAddressPanel1.VCountryRequired = true;
			this.VCustSuppAddressPanel1.VEnableCompanyNumber = true;
			this.VCustSuppAddressPanel1.VEnableContacts = true;
			this.VCustSuppAddressPanel1.VEnableDataIT = false;
			this.VCustSuppAddressPanel1.VEnableShortAddress = true;
			this.VCustSuppAddressPanel1.VEnableSupplierDataIT = false;
			this.VCustSuppAddressPanel1.VEnableTaxes = true;
			this.VCustSuppAddressPanel1.VFieldsRequired = true;
			this.VCustSuppAddressPanel1.VMarkAsRequired = false;
			this.VCustSuppAddressPanel1.VNameRequired = true;
			this.VCustSuppAddressPanel1.VShortAddressRequired = false;
			this.VCustSuppAddressPanel1.VTownRequired = true;
			this.VCustSuppAddressPanel1.Width0 = 100;
			this.VCustSuppAddressPanel1.Width1 = 120;
            this.VCustSuppAddressPanel1.OnChange += new OnChangeEvent(this.VCustSuppAddressPanel1Change);
			//
			// BankTabSheet
			//
            this.ActionList1.SetAction(this.BankTabSheet, null);
			this.BankTabSheet.Controls.Add(this.SepaMandateDateField);
			this.BankTabSheet.Controls.Add(this.SEPACreditorIdentifierLabel);
			this.BankTabSheet.Controls.Add(this.SEPACreditorIdentifierEdit);
			this.BankTabSheet.Controls.Add(this.OneOffDirectDebitLabel);
			this.BankTabSheet.Controls.Add(this.BasicDirectDebitLabel);
			this.BankTabSheet.Controls.Add(this.OneOffDirectDebitCheckBox);
			this.BankTabSheet.Controls.Add(this.BasicDirectDebitCheckBox);
			this.BankTabSheet.Controls.Add(this.SepaMandateDateLabel);
			this.BankTabSheet.Controls.Add(this.SepaMandateLabel);
			this.BankTabSheet.Controls.Add(this.SepaMandateEdit);
			this.BankTabSheet.Controls.Add(this.AccountNumberLabel);
			this.BankTabSheet.Controls.Add(this.BanknameLabel);
			this.BankTabSheet.Controls.Add(this.SortingCodeLabel);
			this.BankTabSheet.Controls.Add(this.LanguageLabel);
			this.BankTabSheet.Controls.Add(this.CountryLabel);
			this.BankTabSheet.Controls.Add(this.IbanLabel);
			this.BankTabSheet.Controls.Add(this.SwiftLabel);
			this.BankTabSheet.Controls.Add(this.BranchLabel);
			this.BankTabSheet.Controls.Add(this.AccountNumberEdit);
			this.BankTabSheet.Controls.Add(this.BanknameEdit);
			this.BankTabSheet.Controls.Add(this.SortingCodeEdit);
			this.BankTabSheet.Controls.Add(this.LanguageComboBox);
			this.BankTabSheet.Controls.Add(this.CountryComboBox);
			this.BankTabSheet.Controls.Add(this.IbanVEdit);
			this.BankTabSheet.Controls.Add(this.SwiftVEdit);
			this.BankTabSheet.Controls.Add(this.BranchVEdit);
			this.BankTabSheet.ImageIndex = 3;
			this.BankTabSheet.Location = new System.Drawing.Point(4, 22);
			this.BankTabSheet.Name = "BankTabSheet";
			this.BankTabSheet.Size = new System.Drawing.Size(902, 518);
			this.BankTabSheet.TabIndex = 3;
			this.BankTabSheet.Text = "Bank";
			//
			// SepaMandateDateField
			//
			this.SepaMandateDateField.Location = new System.Drawing.Point(438, 102);
			this.SepaMandateDateField.Name = "SepaMandateDateField";
			this.SepaMandateDateField.Required = false;
			this.SepaMandateDateField.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SepaMandateDateField.Size = new System.Drawing.Size(140, 21);
			this.SepaMandateDateField.TabIndex = 9;
            this.SepaMandateDateField.TextChanged += new System.EventHandler(this.Change);
			//
			// SEPACreditorIdentifierLabel
			//
			this.SEPACreditorIdentifierLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SEPACreditorIdentifierLabel.AutoTruncate = false;
			this.SEPACreditorIdentifierLabel.BackColor = System.Drawing.Color.Transparent;
			this.SEPACreditorIdentifierLabel.CheckBox = null;
			this.SEPACreditorIdentifierLabel.FocusControl = null;
			this.SEPACreditorIdentifierLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SEPACreditorIdentifierLabel.Location = new System.Drawing.Point(39, 152);
			this.SEPACreditorIdentifierLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SEPACreditorIdentifierLabel.Name = "SEPACreditorIdentifierLabel";
			this.SEPACreditorIdentifierLabel.Size = new System.Drawing.Size(121, 13);
			this.SEPACreditorIdentifierLabel.TabIndex = 17;
			this.SEPACreditorIdentifierLabel.Text = "SEPA Creditor Identifier";
			this.SEPACreditorIdentifierLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SEPACreditorIdentifierEdit
			//
			this.SEPACreditorIdentifierEdit.Location = new System.Drawing.Point(163, 149);
			this.SEPACreditorIdentifierEdit.Name = "SEPACreditorIdentifierEdit";
			this.SEPACreditorIdentifierEdit.Required = false;
			this.SEPACreditorIdentifierEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SEPACreditorIdentifierEdit.Size = new System.Drawing.Size(140, 21);
			this.SEPACreditorIdentifierEdit.TabIndex = 16;
            this.SEPACreditorIdentifierEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// OneOffDirectDebitLabel
			//
			this.OneOffDirectDebitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OneOffDirectDebitLabel.AutoTruncate = false;
			this.OneOffDirectDebitLabel.BackColor = System.Drawing.Color.Transparent;
			this.OneOffDirectDebitLabel.CheckBox = this.OneOffDirectDebitCheckBox;
			this.OneOffDirectDebitLabel.FocusControl = null;
			this.OneOffDirectDebitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OneOffDirectDebitLabel.Location = new System.Drawing.Point(329, 129);
			this.OneOffDirectDebitLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OneOffDirectDebitLabel.Name = "OneOffDirectDebitLabel";
			this.OneOffDirectDebitLabel.Size = new System.Drawing.Size(105, 13);
			this.OneOffDirectDebitLabel.TabIndex = 15;
			this.OneOffDirectDebitLabel.Text = "One Off Direct Debit";
			this.OneOffDirectDebitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// OneOffDirectDebitCheckBox
			//
            this.ActionList1.SetAction(this.OneOffDirectDebitCheckBox, null);
			this.OneOffDirectDebitCheckBox.AutoSize = true;
			this.OneOffDirectDebitCheckBox.Location = new System.Drawing.Point(438, 129);
			this.OneOffDirectDebitCheckBox.Name = "OneOffDirectDebitCheckBox";
			this.OneOffDirectDebitCheckBox.Size = new System.Drawing.Size(15, 14);
			this.OneOffDirectDebitCheckBox.TabIndex = 13;
			this.OneOffDirectDebitCheckBox.UseVisualStyleBackColor = true;
			this.OneOffDirectDebitCheckBox.VLabel = this.OneOffDirectDebitLabel;
            this.OneOffDirectDebitCheckBox.Click += new System.EventHandler(this.Change);
			//
			// BasicDirectDebitLabel
			//
			this.BasicDirectDebitLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BasicDirectDebitLabel.AutoTruncate = false;
			this.BasicDirectDebitLabel.BackColor = System.Drawing.Color.Transparent;
			this.BasicDirectDebitLabel.CheckBox = this.BasicDirectDebitCheckBox;
			this.BasicDirectDebitLabel.FocusControl = null;
			this.BasicDirectDebitLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BasicDirectDebitLabel.Location = new System.Drawing.Point(70, 129);
			this.BasicDirectDebitLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BasicDirectDebitLabel.Name = "BasicDirectDebitLabel";
			this.BasicDirectDebitLabel.Size = new System.Drawing.Size(90, 13);
			this.BasicDirectDebitLabel.TabIndex = 14;
			this.BasicDirectDebitLabel.Text = "Basic Direct Debit";
			this.BasicDirectDebitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BasicDirectDebitCheckBox
			//
            this.ActionList1.SetAction(this.BasicDirectDebitCheckBox, null);
			this.BasicDirectDebitCheckBox.AutoSize = true;
			this.BasicDirectDebitCheckBox.Location = new System.Drawing.Point(163, 129);
			this.BasicDirectDebitCheckBox.Name = "BasicDirectDebitCheckBox";
			this.BasicDirectDebitCheckBox.Size = new System.Drawing.Size(15, 14);
			this.BasicDirectDebitCheckBox.TabIndex = 12;
			this.BasicDirectDebitCheckBox.UseVisualStyleBackColor = true;
			this.BasicDirectDebitCheckBox.VLabel = this.BasicDirectDebitLabel;
            this.BasicDirectDebitCheckBox.Click += new System.EventHandler(this.Change);
			//
			// SepaMandateDateLabel
			//
			this.SepaMandateDateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SepaMandateDateLabel.AutoTruncate = false;
			this.SepaMandateDateLabel.BackColor = System.Drawing.Color.Transparent;
			this.SepaMandateDateLabel.CheckBox = null;
			this.SepaMandateDateLabel.FocusControl = null;
			this.SepaMandateDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SepaMandateDateLabel.Location = new System.Drawing.Point(333, 106);
			this.SepaMandateDateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SepaMandateDateLabel.Name = "SepaMandateDateLabel";
			this.SepaMandateDateLabel.Size = new System.Drawing.Size(102, 13);
			this.SepaMandateDateLabel.TabIndex = 11;
			this.SepaMandateDateLabel.Text = "Sepa Mandate Date";
			this.SepaMandateDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SepaMandateLabel
			//
			this.SepaMandateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SepaMandateLabel.AutoTruncate = false;
			this.SepaMandateLabel.BackColor = System.Drawing.Color.Transparent;
			this.SepaMandateLabel.CheckBox = null;
			this.SepaMandateLabel.FocusControl = null;
			this.SepaMandateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SepaMandateLabel.Location = new System.Drawing.Point(84, 106);
			this.SepaMandateLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SepaMandateLabel.Name = "SepaMandateLabel";
			this.SepaMandateLabel.Size = new System.Drawing.Size(76, 13);
			this.SepaMandateLabel.TabIndex = 10;
			this.SepaMandateLabel.Text = "Sepa Mandate";
			this.SepaMandateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SepaMandateEdit
			//
			this.SepaMandateEdit.Location = new System.Drawing.Point(163, 102);
			this.SepaMandateEdit.Name = "SepaMandateEdit";
			this.SepaMandateEdit.Required = false;
			this.SepaMandateEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SepaMandateEdit.Size = new System.Drawing.Size(140, 21);
			this.SepaMandateEdit.TabIndex = 8;
            this.SepaMandateEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// AccountNumberLabel
			//
			this.AccountNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AccountNumberLabel.AutoTruncate = false;
			this.AccountNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.AccountNumberLabel.CheckBox = null;
			this.AccountNumberLabel.FocusControl = null;
			this.AccountNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AccountNumberLabel.Location = new System.Drawing.Point(349, 37);
			this.AccountNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.AccountNumberLabel.Name = "AccountNumberLabel";
			this.AccountNumberLabel.Size = new System.Drawing.Size(86, 13);
			this.AccountNumberLabel.TabIndex = 0;
			this.AccountNumberLabel.Text = "Account Number";
			this.AccountNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BanknameLabel
			//
			this.BanknameLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BanknameLabel.AutoTruncate = false;
			this.BanknameLabel.BackColor = System.Drawing.Color.Transparent;
			this.BanknameLabel.CheckBox = null;
			this.BanknameLabel.FocusControl = null;
			this.BanknameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BanknameLabel.Location = new System.Drawing.Point(100, 83);
			this.BanknameLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BanknameLabel.Name = "BanknameLabel";
			this.BanknameLabel.Size = new System.Drawing.Size(60, 13);
			this.BanknameLabel.TabIndex = 1;
			this.BanknameLabel.Text = "Bank Name";
			this.BanknameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SortingCodeLabel
			//
			this.SortingCodeLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SortingCodeLabel.AutoTruncate = false;
			this.SortingCodeLabel.BackColor = System.Drawing.Color.Transparent;
			this.SortingCodeLabel.CheckBox = null;
			this.SortingCodeLabel.FocusControl = null;
			this.SortingCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SortingCodeLabel.Location = new System.Drawing.Point(91, 37);
			this.SortingCodeLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SortingCodeLabel.Name = "SortingCodeLabel";
			this.SortingCodeLabel.Size = new System.Drawing.Size(69, 13);
			this.SortingCodeLabel.TabIndex = 2;
			this.SortingCodeLabel.Text = "Sorting Code";
			this.SortingCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// LanguageLabel
			//
			this.LanguageLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.LanguageLabel.AutoTruncate = false;
			this.LanguageLabel.BackColor = System.Drawing.Color.Transparent;
			this.LanguageLabel.CheckBox = null;
			this.LanguageLabel.FocusControl = null;
			this.LanguageLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LanguageLabel.Location = new System.Drawing.Point(380, 13);
			this.LanguageLabel.Margin = new System.Windows.Forms.Padding(0);
			this.LanguageLabel.Name = "LanguageLabel";
			this.LanguageLabel.Size = new System.Drawing.Size(54, 13);
			this.LanguageLabel.TabIndex = 3;
			this.LanguageLabel.Text = "Language";
			this.LanguageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// CountryLabel
			//
			this.CountryLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CountryLabel.AutoTruncate = false;
			this.CountryLabel.BackColor = System.Drawing.Color.Transparent;
			this.CountryLabel.CheckBox = null;
			this.CountryLabel.FocusControl = null;
			this.CountryLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CountryLabel.Location = new System.Drawing.Point(114, 14);
			this.CountryLabel.Margin = new System.Windows.Forms.Padding(0);
			this.CountryLabel.Name = "CountryLabel";
			this.CountryLabel.Size = new System.Drawing.Size(46, 13);
			this.CountryLabel.TabIndex = 4;
			this.CountryLabel.Text = "Country";
			this.CountryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// IbanLabel
			//
			this.IbanLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.IbanLabel.AutoTruncate = false;
			this.IbanLabel.BackColor = System.Drawing.Color.Transparent;
			this.IbanLabel.CheckBox = null;
			this.IbanLabel.FocusControl = null;
			this.IbanLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IbanLabel.Location = new System.Drawing.Point(403, 60);
			this.IbanLabel.Margin = new System.Windows.Forms.Padding(0);
			this.IbanLabel.Name = "IbanLabel";
			this.IbanLabel.Size = new System.Drawing.Size(31, 13);
			this.IbanLabel.TabIndex = 5;
			this.IbanLabel.Text = "IBAN";
			this.IbanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// SwiftLabel
			//
			this.SwiftLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.SwiftLabel.AutoTruncate = false;
			this.SwiftLabel.BackColor = System.Drawing.Color.Transparent;
			this.SwiftLabel.CheckBox = null;
			this.SwiftLabel.FocusControl = null;
			this.SwiftLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SwiftLabel.Location = new System.Drawing.Point(121, 60);
			this.SwiftLabel.Margin = new System.Windows.Forms.Padding(0);
			this.SwiftLabel.Name = "SwiftLabel";
			this.SwiftLabel.Size = new System.Drawing.Size(39, 13);
			this.SwiftLabel.TabIndex = 6;
			this.SwiftLabel.Text = "SWIFT";
			this.SwiftLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// BranchLabel
			//
			this.BranchLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BranchLabel.AutoTruncate = false;
			this.BranchLabel.BackColor = System.Drawing.Color.Transparent;
			this.BranchLabel.CheckBox = null;
			this.BranchLabel.FocusControl = null;
			this.BranchLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BranchLabel.Location = new System.Drawing.Point(394, 83);
			this.BranchLabel.Margin = new System.Windows.Forms.Padding(0);
			this.BranchLabel.Name = "BranchLabel";
			this.BranchLabel.Size = new System.Drawing.Size(40, 13);
			this.BranchLabel.TabIndex = 7;
			this.BranchLabel.Text = "Branch";
			this.BranchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// AccountNumberEdit
			//
			this.AccountNumberEdit.Location = new System.Drawing.Point(438, 33);
			this.AccountNumberEdit.Name = "AccountNumberEdit";
			this.AccountNumberEdit.Required = false;
			this.AccountNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.AccountNumberEdit.Size = new System.Drawing.Size(140, 21);
			this.AccountNumberEdit.TabIndex = 3;
            this.AccountNumberEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// BanknameEdit
			//
			this.BanknameEdit.Location = new System.Drawing.Point(163, 79);
			this.BanknameEdit.Name = "BanknameEdit";
			this.BanknameEdit.Required = false;
			this.BanknameEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BanknameEdit.Size = new System.Drawing.Size(140, 21);
			this.BanknameEdit.TabIndex = 6;
            this.BanknameEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// SortingCodeEdit
			//
			this.SortingCodeEdit.Location = new System.Drawing.Point(163, 33);
			this.SortingCodeEdit.Name = "SortingCodeEdit";
			this.SortingCodeEdit.Required = false;
			this.SortingCodeEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SortingCodeEdit.Size = new System.Drawing.Size(140, 21);
			this.SortingCodeEdit.TabIndex = 2;
            this.SortingCodeEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// LanguageComboBox
			//
			this.LanguageComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.LanguageComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.LanguageComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.LanguageComboBox.Delimiter = '|';
			this.LanguageComboBox.DropDownColumns = 1;
			this.LanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LanguageComboBox.ItemHeight = 13;
			this.LanguageComboBox.ItemIndex = -1;
			this.LanguageComboBox.LicenseCode = null;
			this.LanguageComboBox.Location = new System.Drawing.Point(438, 10);
			this.LanguageComboBox.Name = "LanguageComboBox";
			this.LanguageComboBox.OldIndex = 0;
			this.LanguageComboBox.Required = false;
			this.LanguageComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.LanguageComboBox.Size = new System.Drawing.Size(140, 21);
			this.LanguageComboBox.TabIndex = 1;
			this.LanguageComboBox.VItems = null;
            this.LanguageComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			//
			// CountryComboBox
			//
			this.CountryComboBox.AdditionalColor = System.Drawing.SystemColors.Info;
			this.CountryComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.CountryComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.CountryComboBox.Delimiter = '|';
			this.CountryComboBox.DropDownColumns = 1;
			this.CountryComboBox.ItemHeight = 13;
			this.CountryComboBox.ItemIndex = -1;
			this.CountryComboBox.LicenseCode = null;
			this.CountryComboBox.Location = new System.Drawing.Point(163, 10);
			this.CountryComboBox.Name = "CountryComboBox";
			this.CountryComboBox.OldIndex = 0;
			this.CountryComboBox.Required = false;
			this.CountryComboBox.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.CountryComboBox.Size = new System.Drawing.Size(140, 21);
			this.CountryComboBox.TabIndex = 0;
			this.CountryComboBox.VItems = null;
            this.CountryComboBox.SelectionChangeCommitted += new System.EventHandler(this.Change);
			//
			// IbanVEdit
			//
			this.IbanVEdit.Location = new System.Drawing.Point(438, 56);
			this.IbanVEdit.Name = "IbanVEdit";
			this.IbanVEdit.Required = false;
			this.IbanVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.IbanVEdit.Size = new System.Drawing.Size(140, 21);
			this.IbanVEdit.TabIndex = 5;
            this.IbanVEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// SwiftVEdit
			//
			this.SwiftVEdit.Location = new System.Drawing.Point(163, 56);
			this.SwiftVEdit.Name = "SwiftVEdit";
			this.SwiftVEdit.Required = false;
			this.SwiftVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.SwiftVEdit.Size = new System.Drawing.Size(140, 21);
			this.SwiftVEdit.TabIndex = 4;
            this.SwiftVEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// BranchVEdit
			//
			this.BranchVEdit.Location = new System.Drawing.Point(438, 79);
			this.BranchVEdit.Name = "BranchVEdit";
			this.BranchVEdit.Required = false;
			this.BranchVEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.BranchVEdit.Size = new System.Drawing.Size(140, 21);
			this.BranchVEdit.TabIndex = 7;
            this.BranchVEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// DeliveryAddressTabSheet
			//
            this.ActionList1.SetAction(this.DeliveryAddressTabSheet, null);
			this.DeliveryAddressTabSheet.Controls.Add(this.DeliveryAddressPanel);
			this.DeliveryAddressTabSheet.Controls.Add(this.DeliveryEcTaxPanel);
			this.DeliveryAddressTabSheet.ImageIndex = 5;
			this.DeliveryAddressTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DeliveryAddressTabSheet.Name = "DeliveryAddressTabSheet";
			this.DeliveryAddressTabSheet.Size = new System.Drawing.Size(902, 518);
			this.DeliveryAddressTabSheet.TabIndex = 4;
			this.DeliveryAddressTabSheet.Text = "Delivery Address";
			this.DeliveryAddressPanel.AutoSize = true;
			this.DeliveryAddressPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DeliveryAddressPanel.ChildrenEnabled = false;
			this.DeliveryAddressPanel.Dock = DockStyle.Top;
			this.DeliveryAddressPanel.EnablePostOfficeBox = false;
			this.DeliveryAddressPanel.FirstWidth = 121;
			this.DeliveryAddressPanel.FirstX = 110;
			this.DeliveryAddressPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DeliveryAddressPanel.Location = new System.Drawing.Point(0, 0);
			this.DeliveryAddressPanel.MinimumSize = new System.Drawing.Size(546, 160);
			this.DeliveryAddressPanel.Name = "DeliveryAddressPanel";
			this.DeliveryAddressPanel.SecondWidth = 121;
			this.DeliveryAddressPanel.SecondX = 425;
			this.DeliveryAddressPanel.Size = new System.Drawing.Size(902, 161);
			this.DeliveryAddressPanel.TabIndex = 0;
			this.DeliveryAddressPanel.VCountryRequired = false;
            this.DeliveryAddressPanel.OnChange += new OnAddressChangeEvent(this.Change);
			//
			// DeliveryEcTaxPanel
			//
            this.ActionList1.SetAction(this.DeliveryEcTaxPanel, null);
			this.DeliveryEcTaxPanel.Caption = null;
			this.DeliveryEcTaxPanel.Controls.Add(this.DeliveryEcTaxNumberLabel);
			this.DeliveryEcTaxPanel.Controls.Add(this.DeliveryEcTaxNumberEdit);
			this.DeliveryEcTaxPanel.Dock = DockStyle.Fill;
			this.DeliveryEcTaxPanel.Location = new System.Drawing.Point(0, 0);
			this.DeliveryEcTaxPanel.Name = "DeliveryEcTaxPanel";
			this.DeliveryEcTaxPanel.ShouldTranslate = true;
			this.DeliveryEcTaxPanel.Size = new System.Drawing.Size(902, 518);
			this.DeliveryEcTaxPanel.TabIndex = 1;
			this.DeliveryEcTaxPanel.Text = null;
			//
			// DeliveryEcTaxNumberLabel
			//
			this.DeliveryEcTaxNumberLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DeliveryEcTaxNumberLabel.AutoTruncate = false;
			this.DeliveryEcTaxNumberLabel.BackColor = System.Drawing.Color.Transparent;
			this.DeliveryEcTaxNumberLabel.CheckBox = null;
			this.DeliveryEcTaxNumberLabel.FocusControl = null;
			this.DeliveryEcTaxNumberLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DeliveryEcTaxNumberLabel.Location = new System.Drawing.Point(26, 12);
			this.DeliveryEcTaxNumberLabel.Margin = new System.Windows.Forms.Padding(0);
			this.DeliveryEcTaxNumberLabel.Name = "DeliveryEcTaxNumberLabel";
			this.DeliveryEcTaxNumberLabel.Size = new System.Drawing.Size(79, 13);
			this.DeliveryEcTaxNumberLabel.TabIndex = 1;
			this.DeliveryEcTaxNumberLabel.Text = "Ec Tax Number";
			this.DeliveryEcTaxNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// DeliveryEcTaxNumberEdit
			//
			this.DeliveryEcTaxNumberEdit.Location = new System.Drawing.Point(110, 8);
			this.DeliveryEcTaxNumberEdit.Name = "DeliveryEcTaxNumberEdit";
			this.DeliveryEcTaxNumberEdit.Required = false;
			this.DeliveryEcTaxNumberEdit.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.DeliveryEcTaxNumberEdit.Size = new System.Drawing.Size(121, 21);
			this.DeliveryEcTaxNumberEdit.TabIndex = 0;
            this.DeliveryEcTaxNumberEdit.TextChanged += new System.EventHandler(this.Change);
			//
			// DunningAddressTabSheet
			//
            this.ActionList1.SetAction(this.DunningAddressTabSheet, null);
			this.DunningAddressTabSheet.Controls.Add(this.DunningCustSuppAddressPanel);
			this.DunningAddressTabSheet.ImageIndex = 6;
			this.DunningAddressTabSheet.Location = new System.Drawing.Point(4, 22);
			this.DunningAddressTabSheet.Name = "DunningAddressTabSheet";
			this.DunningAddressTabSheet.Size = new System.Drawing.Size(902, 518);
			this.DunningAddressTabSheet.TabIndex = 5;
			this.DunningAddressTabSheet.Text = "Dunning Address";
			this.DunningCustSuppAddressPanel.AutoSize = true;
			this.DunningCustSuppAddressPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.DunningCustSuppAddressPanel.Dock = DockStyle.Fill;
			this.DunningCustSuppAddressPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DunningCustSuppAddressPanel.Left0 = 163;
			this.DunningCustSuppAddressPanel.Left1 = 446;
			this.DunningCustSuppAddressPanel.Location = new System.Drawing.Point(0, 0);
			this.DunningCustSuppAddressPanel.Margin = new System.Windows.Forms.Padding(0);
			this.DunningCustSuppAddressPanel.MinimumSize = new System.Drawing.Size(546, 229);
			this.DunningCustSuppAddressPanel.Name = "DunningCustSuppAddressPanel";
			this.DunningCustSuppAddressPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
			this.DunningCustSuppAddressPanel.Size = new System.Drawing.Size(902, 518);
			this.DunningCustSuppAddressPanel.TabIndex = 0;
			this.DunningCustSuppAddressPanel.VCountryRequired = true;
			this.DunningCustSuppAddressPanel.VEnableCompanyNumber = true;
			this.DunningCustSuppAddressPanel.VEnableContacts = true;
			this.DunningCustSuppAddressPanel.VEnableDataIT = true;
			this.DunningCustSuppAddressPanel.VEnableShortAddress = true;
			this.DunningCustSuppAddressPanel.VEnableSupplierDataIT = false;
			this.DunningCustSuppAddressPanel.VEnableTaxes = true;
			this.DunningCustSuppAddressPanel.VFieldsRequired = true;
			this.DunningCustSuppAddressPanel.VMarkAsRequired = false;
			this.DunningCustSuppAddressPanel.VNameRequired = true;
			this.DunningCustSuppAddressPanel.VShortAddressRequired = false;
			this.DunningCustSuppAddressPanel.VTownRequired = true;
			this.DunningCustSuppAddressPanel.Width0 = 100;
			this.DunningCustSuppAddressPanel.Width1 = 120;
            this.DunningCustSuppAddressPanel.OnChange += new OnChangeEvent(this.DunningCustSuppAddressPanelChange);
			//
			// AllocationTabSheet
			//
            this.ActionList1.SetAction(this.AllocationTabSheet, null);
			this.AllocationTabSheet.Controls.Add(this.VOpenItemAllocationListFrame1);
			this.AllocationTabSheet.ImageIndex = 6;
			this.AllocationTabSheet.Location = new System.Drawing.Point(4, 22);
			this.AllocationTabSheet.Name = "AllocationTabSheet";
			this.AllocationTabSheet.Size = new System.Drawing.Size(902, 518);
			this.AllocationTabSheet.TabIndex = 6;
			this.AllocationTabSheet.Text = "Allocation";
			this.VOpenItemAllocationListFrame1.Dock = DockStyle.Fill;
			this.VOpenItemAllocationListFrame1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VOpenItemAllocationListFrame1.Location = new System.Drawing.Point(0, 0);
			this.VOpenItemAllocationListFrame1.Name = "VOpenItemAllocationListFrame1";
			this.VOpenItemAllocationListFrame1.Size = new System.Drawing.Size(902, 518);
			this.VOpenItemAllocationListFrame1.TabIndex = 0;
			//
			// AnalysisTabSheet
			//
            this.ActionList1.SetAction(this.AnalysisTabSheet, null);
			this.AnalysisTabSheet.Controls.Add(this.AnalysisFilterPanel1);
			this.AnalysisTabSheet.ImageIndex = 7;
			this.AnalysisTabSheet.Location = new System.Drawing.Point(4, 22);
			this.AnalysisTabSheet.Name = "AnalysisTabSheet";
			this.AnalysisTabSheet.Size = new System.Drawing.Size(902, 518);
			this.AnalysisTabSheet.TabIndex = 7;
			this.AnalysisTabSheet.Text = "Analysis";
			this.AnalysisFilterPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AnalysisFilterPanel1.Location = new System.Drawing.Point(20, 10);
			this.AnalysisFilterPanel1.Name = "AnalysisFilterPanel1";
			this.AnalysisFilterPanel1.Size = new System.Drawing.Size(275, 223);
			this.AnalysisFilterPanel1.TabIndex = 0;
            this.AnalysisFilterPanel1.OnChange += new OnChangePanelEvent(this.Change);
			//
			// OpenItemDetailNoteTabSheet
			//
            this.ActionList1.SetAction(this.OpenItemDetailNoteTabSheet, null);
			this.OpenItemDetailNoteTabSheet.Controls.Add(this.OpenItemDetailNoteMemo);
			this.OpenItemDetailNoteTabSheet.ImageIndex = 8;
			this.OpenItemDetailNoteTabSheet.Location = new System.Drawing.Point(4, 22);
			this.OpenItemDetailNoteTabSheet.Name = "OpenItemDetailNoteTabSheet";
			this.OpenItemDetailNoteTabSheet.Size = new System.Drawing.Size(902, 518);
			this.OpenItemDetailNoteTabSheet.TabIndex = 8;
			this.OpenItemDetailNoteTabSheet.Text = "Note";
			this.OpenItemDetailNoteMemo.Dock = DockStyle.Top;
			this.OpenItemDetailNoteMemo.Location = new System.Drawing.Point(0, 0);
			this.OpenItemDetailNoteMemo.MaxLength = 254;
			this.OpenItemDetailNoteMemo.MaxLines = -1;
			this.OpenItemDetailNoteMemo.Multiline = true;
			this.OpenItemDetailNoteMemo.Name = "OpenItemDetailNoteMemo";
			this.OpenItemDetailNoteMemo.Required = false;
			this.OpenItemDetailNoteMemo.RequiredColor = System.Drawing.SystemColors.ActiveCaption;
			this.OpenItemDetailNoteMemo.Size = new System.Drawing.Size(902, 160);
			this.OpenItemDetailNoteMemo.TabIndex = 0;
			this.OpenItemDetailNoteMemo.UseMaxDBSize = true;
			this.OpenItemDetailNoteMemo.WordWrap = false;
            this.OpenItemDetailNoteMemo.TextChanged += new System.EventHandler(this.Change);
			//
			// Panel3
			//
            this.ActionList1.SetAction(this.Panel3, null);
			this.Panel3.Caption = null;
			this.Panel3.Controls.Add(this.OpenItemDetailOpenItemLabel);
			this.Panel3.Dock = DockStyle.Top;
			this.Panel3.Location = new System.Drawing.Point(0, 0);
			this.Panel3.Name = "Panel3";
			this.Panel3.ShouldTranslate = true;
			this.Panel3.Size = new System.Drawing.Size(910, 25);
			this.Panel3.TabIndex = 1;
			this.Panel3.Text = null;
			//
			// OpenItemDetailOpenItemLabel
			//
			this.OpenItemDetailOpenItemLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.OpenItemDetailOpenItemLabel.AutoTruncate = false;
			this.OpenItemDetailOpenItemLabel.BackColor = System.Drawing.Color.Transparent;
			this.OpenItemDetailOpenItemLabel.CheckBox = null;
			this.OpenItemDetailOpenItemLabel.FocusControl = null;
			this.OpenItemDetailOpenItemLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OpenItemDetailOpenItemLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.OpenItemDetailOpenItemLabel.Location = new System.Drawing.Point(6, 6);
			this.OpenItemDetailOpenItemLabel.Margin = new System.Windows.Forms.Padding(0);
			this.OpenItemDetailOpenItemLabel.Name = "OpenItemDetailOpenItemLabel";
			this.OpenItemDetailOpenItemLabel.Size = new System.Drawing.Size(67, 13);
			this.OpenItemDetailOpenItemLabel.TabIndex = 1;
			this.OpenItemDetailOpenItemLabel.Text = "Open Item";
			//
			// PersonalAccountHeaderPanel1
			//
			this.PersonalAccountHeaderPanel1.Dock = DockStyle.Top;
			this.PersonalAccountHeaderPanel1.Enabled = false;
			this.PersonalAccountHeaderPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PersonalAccountHeaderPanel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PersonalAccountHeaderPanel1.Location = new System.Drawing.Point(0, 0);
			this.PersonalAccountHeaderPanel1.Name = "PersonalAccountHeaderPanel1";
			this.PersonalAccountHeaderPanel1.Size = new System.Drawing.Size(910, 77);
			this.PersonalAccountHeaderPanel1.TabIndex = 0;
			//
			// VTranslator1
			//
			this.VTranslator1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("VTranslator1.BackgroundImage")));
			this.VTranslator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.VTranslator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.VTranslator1.DifferentParent = null;
			this.VTranslator1.Location = new System.Drawing.Point(16, 32);
			this.VTranslator1.MaximumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.MinimumSize = new System.Drawing.Size(26, 26);
			this.VTranslator1.Module = "OpenItemDetailPanel";
			this.VTranslator1.Name = "VTranslator1";
			this.VTranslator1.ParentControl = this;
			this.VTranslator1.Size = new System.Drawing.Size(26, 26);
			this.VTranslator1.TabIndex = 1;
			//
			// ActionList1
			//
            this.ActionList1.ActionImages = this.BaseImageListSmall;
			this.ActionList1.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("ActionList1.BackgroundImage")));
			this.ActionList1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ActionList1.Location = new System.Drawing.Point(567, 156);
			this.ActionList1.MaximumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.MinimumSize = new System.Drawing.Size(26, 26);
			this.ActionList1.Name = "ActionList1";
			this.ActionList1.Size = new System.Drawing.Size(26, 26);
			this.ActionList1.TabIndex = 2;
			this.ActionList1.Visible = false;
			//
			// TVOpenItemDetailPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.Panel_Aligner);
			this.Controls.Add(this.VTranslator1);
			this.Controls.Add(this.ActionList1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TVOpenItemDetailPanel";
			this.Size = new System.Drawing.Size(910, 646);
			this.Load += new System.EventHandler(this.TVOpenItemDetailPanel_Load);
			this.Panel_Aligner.ResumeLayout(false);
			this.Panel1.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			this.PageControl1.ResumeLayout(false);
			this.OpenItemDetailBaseTabSheet.ResumeLayout(false);
			this.Panel5.ResumeLayout(false);
			this.Panel5.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.DiscountGrid)).EndInit();
			this.OpenItemStatusVPanel.ResumeLayout(false);
			this.OpenItemStatusVPanel.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.GuideTaxSplitGrid)).EndInit();
			this.PaymentTermsPanel.ResumeLayout(false);
			this.PaymentTermsPanel.PerformLayout();
			this.Panel4.ResumeLayout(false);
			this.Panel4.PerformLayout();
			this.BankPanel.ResumeLayout(false);
			this.OptionsTabSheet.ResumeLayout(false);
			this.PayableSpecificPanel.ResumeLayout(false);
			this.PayableSpecificPanel.PerformLayout();
			this.ReceivableSpecificPanel.ResumeLayout(false);
			this.ReceivableSpecificPanel.PerformLayout();
			this.OpenItemDetailAddressTabSheet.ResumeLayout(false);
			this.OpenItemDetailAddressTabSheet.PerformLayout();
			this.BankTabSheet.ResumeLayout(false);
			this.BankTabSheet.PerformLayout();
			this.DeliveryAddressTabSheet.ResumeLayout(false);
			this.DeliveryAddressTabSheet.PerformLayout();
			this.DeliveryEcTaxPanel.ResumeLayout(false);
			this.DeliveryEcTaxPanel.PerformLayout();
			this.DunningAddressTabSheet.ResumeLayout(false);
			this.DunningAddressTabSheet.PerformLayout();
			this.AllocationTabSheet.ResumeLayout(false);
			this.AnalysisTabSheet.ResumeLayout(false);
			this.OpenItemDetailNoteTabSheet.ResumeLayout(false);
			this.OpenItemDetailNoteTabSheet.PerformLayout();
			this.Panel3.ResumeLayout(false);
			this.Panel3.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.VTranslator1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.ActionList1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
