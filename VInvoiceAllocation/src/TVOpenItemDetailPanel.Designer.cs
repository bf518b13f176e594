namespace VInvoiceAllocation {
    using System;
    using System.Windows.Forms;
    using NomledgerComponents;
    using PersonalAccWrapper;
    using VarCom10;
    using VFrameworkComponents;
    using VPersonalAccComponents;
    using VPersonalAccount;
    using VPersonalAccountDialogs;

    public partial class TVOpenItemDetailPanel : System.Windows.Forms.UserControl {
        public TVPanel Panel_Aligner;
        public TVPanel Panel1;

        public TVPersonalAccountHeaderPanel PersonalAccountHeaderPanel1;

        public TVPanel Panel2;
        public TVPageControl PageControl1;
        public TabPage OpenItemDetailBaseTabSheet;
        public TVPanel Panel4;
        public TVLabel DocumentDateLabel;
        public TVLabel ReferenceLabel;
        public TVLabel SequenceNumberLabel;
        public TVLabel ProcessIdLabel;
        public TVLabel VatLabel;
        public TVLabel VatPercentLabel;
        public TVLabel ValueDateLabel;
        public TVLabel TransactionTypeLabel;
        public TVLabel TaxDateVLabel;

        public TVForeignAmountRateBaseAmountPanel VForeignAmountRateBaseAmountPanel1;

        public TVDateField DocumentDateDateField;
        public TVEdit ReferenceEdit;
        public TVEdit SequenceNumberEdit;
        public TVEdit ProcessIdEdit;
        public TVNumberField VatNumberField;
        public TVComboBox TaxCodeComboBox;
        public TVDateField ValueDateDateField;

        public TVCurrencyAmountPanel VatCurrencyAmountPanel;

        public TVComboBox TransactionTypeComboBox;

        public TVTransactionDateFinancialYearPanel VTransactionDateFinancialYearPanel1;

        public TVNumberField VatPercentPanel;
        public TVDateField TaxDateVDateField;
        public TVPanel PaymentTermsPanel;
        public TVLabel SettlementDiscountLabel;
        public TVLabel DueDateLabel;
        public TVLabel DunningGradeLabel;
        public TVLabel LastDunningDateLabel;
        public TVLabel DunningStatusLabel;
        public TVLabel TaxDistributionLabel;
        public TVLabel DiscountTypeLabel;

        public TermOfPaymentField TermsOfPaymentField;

        public TVDateField DueDateDateField;
        public TVComboBox DiscountTypeComboBox;
        public TVComboBox DunningGradeVComboBox;
        public TVDateField LastDunningDateVDateField;
        public TVComboBox DunningStatusVComboBox;
        public TVPanel BankPanel;

        public TVBankAccountBalancePanel VBankAccountBalancePanel1;

        public TVPanel Panel5;
        public TVLabel SequenceSetupDetailCurrentStartNoLabel;
        public VGrid DiscountGrid;
        private VDataGridEditColumn DiscountGrid_colDate;
        private VDataGridEditColumn DiscountGrid_colPercent;
        public TVPanel OpenItemStatusVPanel;
        public TVLabel SetStatusDateVLabel;
        public TVLabel OpenItemStatusTypeVLabel;
        public TVLabel TransferredAmountVLabel;
        public TVLabel AccountOfTransferVLabel;
        public TVLabel DownPaymentLabel;
        public TVLabel FinalLabel;
        public TVDateField SetStatusDateVDateField;
        public TVComboBox OpenItemStatusVComboBox;
        public TVNumberField TransferredAmountVNumberField;
        public TVEdit AccountOfTransferVEdit;
        public TVCheckBox DownPaymentCheckBox;
        public TVCheckBox FinalCheckBox;
        public VGrid GuideTaxSplitGrid;
        private VDataGridEditColumn GuideTaxSplitGrid_colDate;
        private VDataGridEditColumn GuideTaxSplitGrid_colPercent;
        private VDataGridEditColumn GuideTaxSplitGrid_colAmount;
        private VDataGridEditColumn GuideTaxSplitGrid_column_3;
        public TabPage OptionsTabSheet;
        public TVPanel PayableSpecificPanel;
        public TVLabel WithholdPaymentLabel;
        public TVLabel TypeOfPament1Label;
        public TVLabel Bank1Label;
        public TVLabel DetailsForPaymentLabel;
        public TVLabel ForcedLabel;
        public TVLabel ExcludeCentralizedPayment1Label;
        public TVDateField WithholdPaymentDateField;
        public TVComboBox TypeOfPayment1ComboBox;
        public TVComboBox Bank1ComboBox;
        public TVEdit DetailsForPaymentEdit;
        public TVCheckBox ForcedCheckBox;
        public TVCheckBox ExcludeCentralizedPayment1CheckBox;
        public TVPanel ReceivableSpecificPanel;
        public TVLabel WithholdReminderToDateLabel;
        public TVLabel WithholdDirectDebitToDateLabel;
        public TVLabel TypeOfPaymentLabel;
        public TVLabel BankLabel;
        public TVLabel DetailForDirectDebitLabel;
        public TVLabel ExcludeCentralizedPaymentLabel;
        public TVDateField WithholdReminderToDateDateField;
        public TVDateField WithholdDirectDebitToDateDateField;
        public TVComboBox TypeOfPaymentComboBox;
        public TVComboBox BankComboBox;
        public TVEdit DetailForDirectDebitEdit;
        public TVCheckBox ExcludeCentralizedPaymentCheckBox;
        public TabPage OpenItemDetailAddressTabSheet;

        public TVCustSuppAddressPanel VCustSuppAddressPanel1;

        public TabPage BankTabSheet;
        public TVLabel AccountNumberLabel;
        public TVLabel BanknameLabel;
        public TVLabel SortingCodeLabel;
        public TVLabel LanguageLabel;
        public TVLabel CountryLabel;
        public TVLabel IbanLabel;
        public TVLabel SwiftLabel;
        public TVLabel BranchLabel;
        public TVEdit AccountNumberEdit;
        public TVEdit BanknameEdit;
        public TVEdit SortingCodeEdit;
        public TVComboBox LanguageComboBox;
        public TVComboBox CountryComboBox;
        public TVEdit IbanVEdit;
        public TVEdit SwiftVEdit;
        public TVEdit BranchVEdit;
        public TabPage DeliveryAddressTabSheet;

        public TVAddressPanel DeliveryAddressPanel;

        public TVPanel DeliveryEcTaxPanel;
        public TVLabel DeliveryEcTaxNumberLabel;
        public TVEdit DeliveryEcTaxNumberEdit;
        public TabPage DunningAddressTabSheet;

        public TVCustSuppAddressPanel DunningCustSuppAddressPanel;

        public TabPage AllocationTabSheet;

        public TVOpenItemAllocationListFrame VOpenItemAllocationListFrame1;

        public TabPage AnalysisTabSheet;

        public TAnalysisFilterPanel AnalysisFilterPanel1;

        public TabPage OpenItemDetailNoteTabSheet;
        public TVMemo OpenItemDetailNoteMemo;
        public TVPanel Panel3;
        public TVLabel OpenItemDetailOpenItemLabel;
        public TVTranslator VTranslator1;
        public TTntActionList ActionList1;
        public TVLabel ConstructionProjectCostUnitLabel;
        public TVEditPanel ConstructionProjectCostUnitVEditPanel;
        public TVEdit ConstructionProjectCostUnitDescriptionPanel;
        protected internal System.Windows.Forms.ImageList BaseImageListSmall;
        private SharedImageList1 sharedImageList11;
        public TVLabel SEPACreditorIdentifierLabel;
        public TVEdit SEPACreditorIdentifierEdit;
        private TVLabel OneOffDirectDebitLabel;
        private TVLabel BasicDirectDebitLabel;
        public TVCheckBox OneOffDirectDebitCheckBox;
        public TVCheckBox BasicDirectDebitCheckBox;
        private TVLabel SepaMandateDateLabel;
        private TVLabel SepaMandateLabel;
        public TVEdit SepaMandateEdit;
        public TVDateField SepaMandateDateField;
        private TVLabel tvLabel2;
        private TVLabel tvLabel1;
        public TVEdit AccountOfTransferDescriptionEdit;
        public TVEdit TermsOfPaymentDescriptionEdit;
        public TVEdit TaxCodeDescriptionEdit;
        private VDataGridEditColumn DiscountGrid_colAmount;

        protected OpenItemDetailState mState;
        private System.ComponentModel.IContainer components;

        public TVOpenItemDetailPanel() {
            bool InitializingComponentsSucceeded = false;
            try {
                InitializeComponent();

                InitializingComponentsSucceeded = true;
            }
            finally {
                if (!InitializingComponentsSucceeded) {
                    base.Dispose(true);
                }
            }
        }

        #region Procedure SetState
        /// <summary>
        /// Procedure SetState
        /// </summary>
        /// <param name="state">
        /// Nom.: state
        /// Type: OpenItemDetailState
        /// Acc.: Read
        /// Mec.: By_Reference
        /// </param>
        public void SetState(OpenItemDetailState state) {
            this.mState = state;
        }
        #endregion Procedure SetState

        #region Procedure ReloadComboBoxes
        /// <summary>
        /// Procedure ReloadComboBoxes
        /// </summary>
        public void ReloadComboBoxes() {
            if (mState != null) {
                mState.ReloadComboBoxes();
            }
        }
        #endregion Procedure ReloadComboBoxes

        #region Function GetOpenItemDetailState
        /// <summary>
        /// Function GetOpenItemDetailState: OpenItemDetailState
        /// </summary>
        /// <param name="controller">
        /// Nom.: controller
        /// Type: VarCom10.VDocumentController
        /// Acc.: Read
        /// Mec.: By_Value
        /// </param>
        /// <param name="dataSource">
        /// Nom.: dataSource
        /// Type: VarCom10.DataSource[PersonalAccWrapper.OpenItem,PersonalAccWrapper.PersonalAccount]
        /// Acc.: Read
        /// Mec.: By_Reference
        /// </param>
        /// <param name="parent">
        /// Nom.: parent
        /// Type: OpenItemDetailParentBaseInterface
        /// Acc.: Read
        /// Mec.: By_Reference
        /// </param>
        /// <param name="enableDialogs">
        /// Nom.: enableDialogs
        /// Type: System.Boolean
        /// Acc.: Read
        /// Mec.: By_Value
        /// </param>
        public OpenItemDetailState GetOpenItemDetailState(VDocumentController controller, DataSource<OpenItem, PersonalAccount> dataSource, OpenItemDetailParentBaseInterface parent, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enableDialogs) {
            OpenItemDetailState Result = new OpenItemDetailState(this, controller, dataSource, parent, enableDialogs);


            return Result;
        }
        #endregion Function GetOpenItemDetailState
        #region ==================== MAIN CLASS DISPOSE =======================

        /// <summary>Disposes the designer's components; Dispose(bool) in the main file calls it.</summary>
        private void DisposeComponents() {
                if (components != null) {
                    components.Dispose();
                }
        }
        #endregion ==================== MAIN CLASS DISPOSE =======================
    }
}
