/*
 * Edits one open item, held by the base state as mBo, for the personal account the data source has
 * selected, on a TVOpenItemDetailPanel frame. The constructor fills combo boxes from translatable
 * string lists. It reuses lookup lists the document controller shares by name. It also builds a
 * child OpenItemAllocationListState, which handles next-state navigation, save enabling and action
 * updates together with this state. RetrieveData copies the frame's values back into mBo. Whether
 * the account is a customer decides which combo pair is used: TypeOfPaymentComboBox and
 * BankComboBox for customers, TypeOfPayment1ComboBox and Bank1ComboBox for suppliers.
 * mViewDisabled and the company-dependent fields, which CheckCompany rebuilds only when the
 * current company changes, are shared by most helpers.
 */
namespace VInvoiceAllocation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using VarCom10;
    using VInvoiceAllocation;
    using BaseWrapper;
    using FrameworkWrapper;
    using NomledgerWrapper;
    using VPersonalAccComponents;
    using PersonalAccWrapper;
    using FrameworkStringLists;
    using VNomledgerDialogs;
    using VFrameworkComponents;
    using VPersonalAccStringLists;
    using VPersonalAccountDialogs;
    
    public partial class OpenItemDetailState : VDetailState<OpenItem, PersonalAccount>, BankAccountBalanceStateInterface, NomledgerComponents.ForeignAmountRateBaseAmountStateInterface
    {
        
        /// <summary>
        /// A single message, registered with the translator under "OpenItemDetailStringList",
        /// saying that the default terms of payment were cleared.
        /// </summary>
        private TTntStringList mStringList;
        
        /// <summary>
        /// A single translatable question, registered as "StringListRemainder", asking whether a
        /// remainder open item should be created.
        /// </summary>
        private TTntStringList mStringListRemainder;
        
        /// <summary>
        /// Set by InitializeOnce so that its one-time reset of the terms-of-payment field runs only
        /// on the first call.
        /// </summary>
        private bool mInitializedOnce;
        
        /// <summary>
        /// The company CheckCompany last built its helpers for. IsEqual against the controller's
        /// current company decides whether those helpers must be rebuilt. It is null while no
        /// company is current.
        /// </summary>
        private BaseWrapper.CompanyShort mCompanyShort;
        
        /// <summary>
        /// Taken from the document controller under "CountryShortStringList", or created and added
        /// there, so other states share the same instance. The country combo is bound to it through
        /// VItems.
        /// </summary>
        private FrameworkStringLists.CountryShortStringList mCountryShortStringList;
        
        private OpenItemDetailParentBaseInterface mParent;
        
        /// <summary>
        /// The same data source the base state and the allocation list state use. Its
        /// GetSelectedData account decides customer or supplier (IsCustomer) and one-off handling
        /// (IsOneOffAccount) throughout this class.
        /// </summary>
        private DataSource<OpenItem, PersonalAccount> mDataSource;
        
        /// <summary>
        /// True after DisableView or EnableView(false). The Enable* helpers AND their argument with
        /// its negation, so while it is set they cannot turn controls back on.
        /// </summary>
        private bool mViewDisabled;
        
        /// <summary>
        /// True once CalculateAndSetDueDate has written a due date derived from a term of payment.
        /// While it is true, UpdateDueDate leaves the due date field alone.
        /// </summary>
        private bool mDueDateChanged;
        
        /// <summary>
        /// Rebuilt by CheckCompany for the current company and dated with a default VDate.
        /// RetrieveData, GetBaseCurrency, GetFinanceSetupShort and FillBankData read jurisdiction,
        /// currency, finance setup and company data from it, so those calls need it set.
        /// </summary>
        private NomledgerHelpers.VAccountingStateHelper mCompanyHelper;
        
        /// <summary>
        /// Replaced by a new VCurrency on every GetBaseCurrency call. DisposeMembers releases
        /// whichever instance is held last.
        /// </summary>
        private FrameworkWrapper.VCurrency mBaseCurrency;
        
        private VPersonalAccStringLists.DunningStatusStringList mDunningStatusStringList;
        
        private VPersonalAccStringLists.OpenItemStatusTypeStringList mOpenItemStatusTypeStringList;
        
        private VPersonalAccStringLists.DunningGradeStringList mDunningGradeStringList;
        
        private VPersonalAccStringLists.PASupplierPaymentTypeStringList mPASupplierPaymentTypeStringList;
        
        private VPersonalAccStringLists.PACustomerPaymentTypeAnticipatedStringList mPACustomerPaymentTypeAnticipatedStringList;
        
        /// <summary>
        /// Copied from the company jurisdiction in CheckCompany. It selects which customer payment
        /// type list fills TypeOfPaymentComboBox. RetrieveData and UpdatePaymentType must decode
        /// the combo index with that same list, or the index maps to the wrong enum value.
        /// </summary>
        private bool mUsesDirectdebitAnticipated;
        
        private VPersonalAccStringLists.PACustomerPaymentTypeStringList mPACustomerPaymentTypeStringList;
        
        private VPersonalAccStringLists.DiscountTypeStringList mDiscountTypeStringList;
        
        /// <summary>
        /// The cost unit chosen through SelectCostunit. Null means none, and RetrieveData then
        /// stores an empty cost unit OID.
        /// </summary>
        private BasicCostingWrapper.CostUnitShort mCostunit;
        
        /// <summary>
        /// Created in the constructor only when writing translations, otherwise on first use by
        /// GetCUDialog.
        /// </summary>
        private CostingEditDialogs.TVTinyCUForm mCUDialog;
        
        /// <summary>
        /// Indexed directly by the bank combo's selected index in BankComboBoxChange. Index 0 is
        /// handled there as "no bank", so it never reaches this list.
        /// </summary>
        private VPersonalAccStringLists.BankAddressStringList mBankAddressStringList;
        
        private VPersonalAccStringLists.OpenItemTypeStringList mOpenItemTypeStringList;
        
        private VPersonalAccStringLists.OpenItemStatusChangeableTypeStringList mOpenItemStatusChangeableTypeStringList;
        
        private LanguageStringList mLanguageStringList;
        
        /// <summary>
        /// Created in the constructor only when writing translations, otherwise on first use by
        /// GetSelectAllocationDate.
        /// </summary>
        private TVSelectAllocationDate mSelectAllocationDate;
        
        private TVOpenItemDetailPanel mFrame;
        
        /// <summary>
        /// Child state bound to the frame's allocation list panel. It is this state's route to the
        /// next state and takes part in EnableSave and UpdateActions. DisposeMembers disposes it
        /// and sets it to null.
        /// </summary>
        private OpenItemAllocationListState mOpenItemAllocationListState;
        
        public OpenItemDetailState(TVOpenItemDetailPanel frame, VDocumentController controller, DataSource<OpenItem, PersonalAccount> dataSource, OpenItemDetailParentBaseInterface parent, [MarshalAs(UnmanagedType.U1)] bool enableDialogs) : 
                base(controller, dataSource)
        {
            // Each field is reset before any control is touched, so a constructor that throws part
            // way leaves known nulls rather than half-set values.
            this.mCostunit = null;
            this.mOpenItemAllocationListState = null;
            this.mDueDateChanged = false;
            this.mBaseCurrency = null;
            this.mFrame = frame;
            this.mDiscountTypeStringList = null;
            this.mPACustomerPaymentTypeStringList = null;
            this.mPACustomerPaymentTypeAnticipatedStringList = null;
            this.mUsesDirectdebitAnticipated = false;
            this.mPASupplierPaymentTypeStringList = null;
            this.mBankAddressStringList = null;
            this.mLanguageStringList = null;
            this.mDunningGradeStringList = null;
            this.mCompanyHelper = null;
            this.mViewDisabled = false;
            this.mCompanyShort = null;
            this.mDataSource = dataSource;
            this.mParent = parent;
            this.mInitializedOnce = false;
            this.mSelectAllocationDate = null;
            CurrencyStringList currencyStringList = null;
            // Becomes true only after the last setup step succeeds. The finally block uses it to
            // tell success from an exception.
            bool gv = false;
            try
            {
                // While translations are being written, both dialogs are created at once.
                // Otherwise they wait for GetCUDialog or GetSelectAllocationDate to create them on
                // first use.
                if(IsWritingTranslation())
                {
                    this.mSelectAllocationDate = new TVSelectAllocationDate();
                    this.mCUDialog = new CostingEditDialogs.TVTinyCUForm();
                }
                // The transaction type combo gets the list's strings through Items.AddRange. The
                // combo keeps the strings it was given, so TranslationStarted refills it from the
                // list after translation.
                this.mOpenItemTypeStringList = new VPersonalAccStringLists.OpenItemTypeStringList();
                this.mFrame.TransactionTypeComboBox.Items.Clear();
                this.mFrame.TransactionTypeComboBox.Items.AddRange(this.mOpenItemTypeStringList.Strings.ToArray());
                this.GetTranslator().Register(this.mOpenItemTypeStringList, "openitemtypestrings");
                // Registered only. FillCurrentStatus puts these strings into the status combo when
                // the item's status is one of them.
                this.mOpenItemStatusChangeableTypeStringList = new VPersonalAccStringLists.OpenItemStatusChangeableTypeStringList();
                this.GetTranslator().Register(this.mOpenItemStatusChangeableTypeStringList, "OpenItemStatusChangeableTypeStringList");
                this.mDunningStatusStringList = new VPersonalAccStringLists.DunningStatusStringList();
                this.mFrame.DunningStatusVComboBox.Items.Clear();
                this.mFrame.DunningStatusVComboBox.Items.AddRange(this.mDunningStatusStringList.Strings.ToArray());
                this.GetTranslator().Register(this.mDunningStatusStringList, "dunningstatusstrings");
                // The full status list. The status combo shows it when the current status is not
                // in the changeable list.
                this.mOpenItemStatusTypeStringList = new VPersonalAccStringLists.OpenItemStatusTypeStringList();
                this.GetTranslator().Register(this.mOpenItemStatusTypeStringList, "OpenItemStatusTypeStrings2");
                // The two customer payment type lists are only registered here. CheckCompany puts
                // one of them into TypeOfPaymentComboBox once the jurisdiction is known.
                this.mPACustomerPaymentTypeStringList = new VPersonalAccStringLists.PACustomerPaymentTypeStringList();
                this.GetTranslator().Register(this.mPACustomerPaymentTypeStringList, "CustomerPaymentType");
                this.mPACustomerPaymentTypeAnticipatedStringList = new VPersonalAccStringLists.PACustomerPaymentTypeAnticipatedStringList();
                this.GetTranslator().Register(this.mPACustomerPaymentTypeAnticipatedStringList, "PACustPaymTypeAntiStringList");
                this.mPASupplierPaymentTypeStringList = new VPersonalAccStringLists.PASupplierPaymentTypeStringList();
                this.mFrame.TypeOfPayment1ComboBox.Items.Clear();
                this.mFrame.TypeOfPayment1ComboBox.Items.AddRange(this.mPASupplierPaymentTypeStringList.Strings.ToArray());
                // Index 0 selects the first supplier payment type, so the combo never starts
                // empty.
                this.mFrame.TypeOfPayment1ComboBox.SelectedIndex = 0;
                this.GetTranslator().Register(this.mPASupplierPaymentTypeStringList, "SupplierPaymentType");
                // stringListName is passed by ref, so it is set again before each controller call.
                // If the shared list is missing, a new one is created and added under the same
                // name for other states to find.
                string stringListName = "LanguageStringList";
                this.mLanguageStringList = ((VarCom10.LanguageStringList)(this.mDocumentController.GetStringList(ref stringListName)));
                if((this.mLanguageStringList == null))
                {
                    this.mLanguageStringList = new LanguageStringList();
                    stringListName = "LanguageStringList";
                    this.mDocumentController.AddStringList(ref stringListName, this.mLanguageStringList);
                }
                // Unlike the Items-filled combos, VItems binds the list object itself. That is why
                // these combos are left out of TranslationStarted.
                this.mFrame.LanguageComboBox.VItems = this.mLanguageStringList;
                this.mFrame.LanguageComboBox.SelectedIndex = 0;
                this.mDiscountTypeStringList = new VPersonalAccStringLists.DiscountTypeStringList();
                this.mFrame.DiscountTypeComboBox.VItems = this.mDiscountTypeStringList;
                this.mFrame.DiscountTypeComboBox.SelectedIndex = 0;
                this.GetTranslator().Register(this.mDiscountTypeStringList, "DiscountType");
                stringListName = "CurrencyStringList";
                currencyStringList = ((FrameworkStringLists.CurrencyStringList)(this.mDocumentController.GetStringList(ref stringListName)));
                if((currencyStringList == null))
                {
                    currencyStringList = new CurrencyStringList();
                    stringListName = "CurrencyStringList";
                    this.mDocumentController.AddStringList(ref stringListName, currencyStringList);
                }
                // The amount panel gets its own CurrencyStringList built from the shared one. The
                // panel and its base amount edit are disabled, so amounts are shown but cannot be
                // typed here.
                this.mFrame.VForeignAmountRateBaseAmountPanel1.SetForeignCurrencies(new CurrencyStringList(currencyStringList));
                this.mFrame.VForeignAmountRateBaseAmountPanel1.SetEnabled(false);
                this.mFrame.VForeignAmountRateBaseAmountPanel1.BaseAmountEdit.Enabled = false;
                // The child state shares the controller and data source. Giving it this state as
                // PREVIOUS_STATE lets it navigate back here. Binding it to its frame and
                // registering it with the controller makes it a state of its own.
                this.mOpenItemAllocationListState = new OpenItemAllocationListState(this.mFrame.VOpenItemAllocationListFrame1, this.mDocumentController, this.mDataSource);
                this.mOpenItemAllocationListState.AddState(StateNavigation.PREVIOUS_STATE, this);
                this.mFrame.VOpenItemAllocationListFrame1.SetState(this.mOpenItemAllocationListState);
                this.mDocumentController.AddState(this.mOpenItemAllocationListState);
                this.mFrame.VCustSuppAddressPanel1.SetDocumentController(this.mDocumentController, true);
                this.mFrame.DunningCustSuppAddressPanel.SetDocumentController(this.mDocumentController, true);
                this.mFrame.DeliveryAddressPanel.SetDocumentController(this.mDocumentController);
                // Caps the delivery address name memo at 80 characters.
                this.mFrame.DeliveryAddressPanel.DataNameMemo.MaxLength = 80;
                // The bank balance panel calls back into this state through
                // BankAccountBalanceStateInterface.
                this.mFrame.VBankAccountBalancePanel1.SetState(this);
                // Hidden at construction.
                this.mFrame.BankPanel.Visible = false;
                stringListName = "CountryShortStringList";
                this.mCountryShortStringList = ((FrameworkStringLists.CountryShortStringList)(this.mDocumentController.GetStringList(ref stringListName)));
                if((this.mCountryShortStringList == null))
                {
                    this.mCountryShortStringList = new CountryShortStringList();
                    stringListName = "CountryShortStringList";
                    this.mDocumentController.AddStringList(ref stringListName, this.mCountryShortStringList);
                }
                this.mFrame.CountryComboBox.VItems = this.mCountryShortStringList;
                this.mFrame.CountryComboBox.SelectedIndex = 0;
                this.mStringListRemainder = new TTntStringList();
                this.mStringListRemainder.Add("Create remainder open item?");
                // Each message list is registered right after its English text is added, so the
                // translator can replace that text.
                this.GetTranslator().Register(this.mStringListRemainder, "StringListRemainder");
                this.mStringList = new TTntStringList();
                this.mStringList.Add("Attention! Default terms of payment has been cleared as it cannot be used.");
                this.GetTranslator().Register(this.mStringList, "OpenItemDetailStringList");
                gv = true;
            }
            finally
            {
                // gv is still false when any step above threw. base.Dispose(true) then releases
                // the base state before the exception leaves the constructor. On success the state
                // is kept.
                if((gv == false))
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Every Register call in this class goes through the frame's translator, so the string
        /// lists follow the panel's translation.
        /// </summary>
        public override VarCom10.TVTranslator GetTranslator()
        {
            #region Polyglot Code: Translator
            TVTranslator returnValue = this.mFrame.VTranslator1;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Copies the frame's editable values into mBo. It does nothing unless mChanged is set. The
        /// customer/supplier and invoice/credit-note tests decide which controls are read, so the
        /// same branches must match how the controls were filled.
        /// </summary>
        public override void RetrieveData()
        {
            #region Polyglot Code: Retrieve
            PersonalAccWrapper.DeliveryAddress deliveryAddress = null;
            PersonalAccWrapper.CurrentStatus currentStatus = null;
            PersonalAccWrapper.personalacc.CustomerSpecificData customerSpecificData = null;
            int curStatusIndex = 0;
            BaseWrapper.VString openItemDetailNote = default(BaseWrapper.VString);
            BaseWrapper.VString processId = default(BaseWrapper.VString);
            NomledgerWrapper.FinancialYear financialYear = default(NomledgerWrapper.FinancialYear);
            BaseWrapper.Jurisdiction companyJurisdiction = null;
            if((this.mChanged == false))
            {
                return;
            }
            this.mBo.SetValueDate(this.mFrame.ValueDateDateField.GetVDate());
            this.mBo.SetDueDate(this.mFrame.DueDateDateField.GetVDate());
            // The VString wrapper lives only for the setter call and is disposed right after.
            using (processId = new BaseWrapper.VString(this.mFrame.ProcessIdEdit.Text))
            {
                this.mBo.SetProcessId(processId);
            }
            using (openItemDetailNote = new BaseWrapper.VString(this.mFrame.OpenItemDetailNoteMemo.Text))
            {
                this.mBo.SetNote(openItemDetailNote);
            }
            // Only a saved term (non-null and not new, see IsTermOfPaymentSelected) is stored.
            // Anything else, including a new unsaved term, clears the item's term of payment.
            if((this.IsTermOfPaymentSelected() == true))
            {
                this.mBo.SetTermOfPayment(this.GetSelectedTermOfPayment());
            }
            else
            {
                this.mBo.ClearTermOfPayment();
            }
            // Index 0 and no selection (-1) both clear the dunning grade. For example, index 2
            // stores the grade GetObject returns for 2, while index 0 calls ClearDunningGrade.
            int dunningGradeIndex = this.mFrame.DunningGradeVComboBox.SelectedIndex;
            if((dunningGradeIndex > 0))
            {
                this.mBo.SetDunningGrade(this.mDunningGradeStringList.GetObject(ref dunningGradeIndex));
            }
            else
            {
                this.mBo.ClearDunningGrade();
            }
            this.mBo.SetLastDunningDate(this.mFrame.LastDunningDateVDateField.GetVDate());
            // The dunning status index is decoded with the same list, in the same order, that
            // filled DunningStatusVComboBox in the constructor and in TranslationStarted.
            this.mBo.SetDunningStatus(this.mDunningStatusStringList.GetEnum(this.mFrame.DunningStatusVComboBox.SelectedIndex));
            // Payment type is written only for the fourteen types IsInvoiceOrCreditNote accepts.
            // Customers use TypeOfPaymentComboBox with the list chosen by
            // mUsesDirectdebitAnticipated. Suppliers use TypeOfPayment1ComboBox with the supplier
            // list.
            if((this.IsInvoiceOrCreditNote() == true))
            {
                if((this.IsInvoiceReceivable() == true))
                {
                    if((this.mUsesDirectdebitAnticipated == true))
                    {
                        this.mBo.SetPaymentType(this.mPACustomerPaymentTypeAnticipatedStringList.GetEnum(this.mFrame.TypeOfPaymentComboBox.SelectedIndex));
                    }
                    else
                    {
                        this.mBo.SetPaymentType(this.mPACustomerPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPaymentComboBox.SelectedIndex));
                    }
                }
                else
                {
                    this.mBo.SetPaymentType(this.mPASupplierPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPayment1ComboBox.SelectedIndex));
                }
            }
            // Only one-off accounts keep an address on the item. For any other account an address
            // left on the item is cleared.
            if((this.mDataSource.GetSelectedData().IsOneOffAccount() == true))
            {
                this.mBo.SetOneOffAddress(this.mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress());
            }
            else
            {
                this.mBo.ClearOneOffAddress();
            }
            if((this.IsInvoiceOrCreditNote() == true))
            {
                if((this.IsInvoiceReceivable() == true))
                {
                    this.RetrieveCustomerSpecificData();
                }
                else
                {
                    this.RetrieveSupplierSpecificData();
                }
            }
            // Starts from an empty object but switches to the item's existing customer data when
            // it has some. Only WithholdReminderToDate is overwritten, and the other customer
            // fields are written back as they were.
            if((this.IsInvoiceReceivable() == true))
            {
                customerSpecificData = new PersonalAccWrapper.personalacc.CustomerSpecificData();
                if((this.mBo.HasCustomerSpecificData() == true))
                {
                    customerSpecificData = this.mBo.GetCustomerSpecificData();
                }
                customerSpecificData.WithholdReminderToDate = this.mFrame.WithholdReminderToDateDateField.GetDate();
                this.mBo.SetCustomerSpecificData(customerSpecificData);
            }
            // A status index of -1 clears the status. Otherwise the combo's Enabled flag decides
            // which list decodes the index: the changeable list when enabled, the full list when
            // not. FillCurrentStatus fills the combo on the same basis, so a change to one needs
            // the other.
            curStatusIndex = this.mFrame.OpenItemStatusVComboBox.SelectedIndex;
            if((curStatusIndex > -1))
            {
                currentStatus = new CurrentStatus();
                if((this.mFrame.OpenItemStatusVComboBox.Enabled == true))
                {
                    currentStatus.OpenItemStatusType = this.mOpenItemStatusChangeableTypeStringList.GetEnum(curStatusIndex);
                }
                else
                {
                    currentStatus.OpenItemStatusType = this.mOpenItemStatusTypeStringList.GetEnum(curStatusIndex);
                }
                this.mBo.SetCurrentStatus(currentStatus);
            }
            else
            {
                this.mBo.ClearCurrentStatus();
            }
            // The delivery address and its EC tax number are stored only when the company
            // jurisdiction uses delivery addresses. Otherwise they are cleared.
            companyJurisdiction = this.mCompanyHelper.GetJurisdiction();
            if((companyJurisdiction.UsesDeliveryAddress == true))
            {
                deliveryAddress = new DeliveryAddress();
                deliveryAddress.PostalAddress = this.mFrame.DeliveryAddressPanel.GetPostalAddress();
                deliveryAddress.DeliveryEcTaxNumber = this.mFrame.DeliveryEcTaxNumberEdit.Text;
                this.mBo.SetDeliveryAddress(deliveryAddress);
            }
            else
            {
                this.mBo.ClearDeliveryAddress();
            }
            // With no cost unit chosen, an empty OID is stored.
            if((this.mCostunit != null))
            {
                this.mBo.SetCostUnitOid(this.mCostunit.ObjectID);
            }
            else
            {
                this.mBo.SetCostUnitOid("");
            }
            // The financial year comes from the same panel as the transaction date, filled through
            // the ref argument.
            this.mBo.SetTransactionDate(this.mFrame.VTransactionDateFinancialYearPanel1.GetDate());
            this.mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref financialYear);
            this.mBo.SetFinancialYear(financialYear);
            this.mBo.SetAnalysisCodes(this.mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList());
            #endregion
        }
        
        /// <summary>
        /// Returns STATE_ID, the same value DisposeMembers' partial class declares.
        /// </summary>
        public override string GetId()
        {
            #region Polyglot Code: GetId
            string returnValue = OpenItemDetailState.STATE_ID;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Runs Initialize again and then refreshes the balance in the account header panel.
        /// </summary>
        public override void Reload()
        {
            #region Polyglot Code: Reload
            this.Initialize();
            this.mFrame.PersonalAccountHeaderPanel1.UpdateBalance();
            #endregion
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsReloadable()
        {
            #region Polyglot Code: IsReloadable
            bool returnValue = true;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Does nothing while the controller reports IsInUpdate. Otherwise it marks the state
        /// changed and shows the bank chosen in the customer or supplier bank combo. Index 0 means
        /// no bank: FillBankData then gets a new empty BankAddress, which blanks the bank fields.
        /// For example, supplier Bank1ComboBox index 3 fills from GetObject(3).
        /// </summary>
        public void BankComboBoxChange()
        {
            #region Polyglot Code: BankComboBoxChange
            if((this.mDocumentController.IsInUpdate() == true))
            {
                return;
            }
            this.EnableSave();
            if((this.IsInvoiceReceivable() == true))
            {
                if((this.mFrame.BankComboBox.SelectedIndex > 0))
                {
                    int bankIndex = this.mFrame.BankComboBox.SelectedIndex;
                    this.FillBankData(this.mBankAddressStringList.GetObject(ref bankIndex));
                }
                else
                {
                    PersonalAccWrapper.BankAddress bankAddress = new BankAddress();
                    this.FillBankData(bankAddress);
                }
            }
            else
            {
                if((this.mFrame.Bank1ComboBox.SelectedIndex > 0))
                {
                    int bankIndex = this.mFrame.Bank1ComboBox.SelectedIndex;
                    this.FillBankData(this.mBankAddressStringList.GetObject(ref bankIndex));
                }
                else
                {
                    PersonalAccWrapper.BankAddress bankAddress = new BankAddress();
                    this.FillBankData(bankAddress);
                }
            }
            #endregion
        }
        
        /// <summary>
        /// Skipped while the controller reports IsInUpdate. When the new payment type is cash
        /// ledger or exemption, the matching bank combo goes back to index 0 and its handler runs
        /// to clear the bank fields. In every case, UpdatePaymentType then enables or disables the
        /// payment and bank controls for the new type. The same list that filled the combo turns
        /// each enum into an index for comparison.
        /// </summary>
        public void TypeOfPaymentComboBoxChange()
        {
            #region Polyglot Code: TypeOfPaymentComboBoxChange
            if((this.mDocumentController.IsInUpdate() == true))
            {
                return;
            }
            this.EnableSave();
            using (Guard guard = new Guard(this.mDocumentController))
            {
                if((this.IsInvoiceReceivable() == true))
                {
                    if((this.mUsesDirectdebitAnticipated == true))
                    {
                        if(((this.mFrame.TypeOfPaymentComboBox.SelectedIndex == this.mPACustomerPaymentTypeAnticipatedStringList.GetIndex(FrameworkWrapper.PaymentTypeEnum.eValue_CashLedger)) 
                                    || (this.mFrame.TypeOfPaymentComboBox.SelectedIndex == this.mPACustomerPaymentTypeAnticipatedStringList.GetIndex(FrameworkWrapper.PaymentTypeEnum.eValue_Exemption))))
                        {
                            this.mFrame.BankComboBox.SelectedIndex = 0;
                            this.BankComboBoxChange();
                        }
                    }
                    else
                    {
                        if(((this.mFrame.TypeOfPaymentComboBox.SelectedIndex == this.mPACustomerPaymentTypeStringList.GetIndex(FrameworkWrapper.PaymentTypeEnum.eValue_CashLedger)) 
                                    || (this.mFrame.TypeOfPaymentComboBox.SelectedIndex == this.mPACustomerPaymentTypeStringList.GetIndex(FrameworkWrapper.PaymentTypeEnum.eValue_Exemption))))
                        {
                            this.mFrame.BankComboBox.SelectedIndex = 0;
                            this.BankComboBoxChange();
                        }
                    }
                }
                else
                {
                    if(((this.mFrame.TypeOfPayment1ComboBox.SelectedIndex == this.mPASupplierPaymentTypeStringList.GetIndex(FrameworkWrapper.PaymentTypeEnum.eValue_CashLedger)) 
                                || (this.mFrame.TypeOfPayment1ComboBox.SelectedIndex == this.mPASupplierPaymentTypeStringList.GetIndex(FrameworkWrapper.PaymentTypeEnum.eValue_Exemption))))
                    {
                        this.mFrame.Bank1ComboBox.SelectedIndex = 0;
                        this.BankComboBoxChange();
                    }
                }
                this.UpdatePaymentType();
            }
            #endregion
        }
        
        /// <summary>
        /// The personal account currently selected in the shared data source.
        /// </summary>
        public PersonalAccount GetSelectedData()
        {
            #region Polyglot Code: GetSelectedData
            PersonalAccWrapper.PersonalAccount returnValue = this.mDataSource.GetSelectedData();
            return returnValue;
            #endregion
        }
        
        public OpenItemAllocationListState GetOpenItemAllocationListState()
        {
            #region Polyglot Code: GetOpenItemAllocationListState
            OpenItemAllocationListState returnValue = this.mOpenItemAllocationListState;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Disabled states are skipped. After base navigation to the next state, that state's view
        /// is made read-only. Going back while this state is no longer current drops the business
        /// object through ClearBo.
        /// </summary>
        public override void NextState(int state_id)
        {
            #region Polyglot Code: NextState
            if((this.IsStateEnabled(state_id) == false))
            {
                return;
            }
            base.NextState(state_id);
            if((state_id == StateNavigation.NEXT_STATE))
            {
                this.GetState(StateNavigation.NEXT_STATE).DisableView();
            }
            if(((this.IsCurrentState() == false) 
                        && (state_id == StateNavigation.PREVIOUS_STATE)))
            {
                this.ClearBo();
            }
            #endregion
        }
        
        /// <summary>
        /// The next state is the one the allocation list state reports as its next. Other ids fall
        /// back to the base navigation.
        /// </summary>
        public override VState GetState(int state_id)
        {
            #region Polyglot Code: GetState
            if((state_id == StateNavigation.NEXT_STATE))
            {
                VState returnvalue = this.mOpenItemAllocationListState.GetState(state_id);
                return returnvalue;
            }
            return base.GetState(state_id);
            #endregion
        }
        
        /// <summary>
        /// Enabling the next state follows the allocation list state's answer, so both states
        /// agree.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsStateEnabled(int stateId)
        {
            #region Polyglot Code: IsStateEnabled
            if((stateId == StateNavigation.NEXT_STATE))
            {
                return this.mOpenItemAllocationListState.IsStateEnabled(stateId);
            }
            return base.IsStateEnabled(stateId);
            #endregion
        }
        
        /// <summary>
        /// Open items cannot be printed from this state.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsPrintable()
        {
            #region Polyglot Code: IsPrintable
            bool returnValue = false;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// The child allocation list state is updated together with this state.
        /// </summary>
        public override void UpdateActions()
        {
            #region Polyglot Code: UpdateActions
            base.UpdateActions();
            this.mOpenItemAllocationListState.UpdateActions();
            #endregion
        }
        
        /// <summary>
        /// The three Items-filled combos hold plain strings, so after translation each is refilled
        /// from its list. Its previous index is then restored, which relies on translation keeping
        /// the list order. For example, supplier payment index 2 stays 2 with the new text.
        /// </summary>
        public override void TranslationStarted()
        {
            #region Polyglot Code: TranslationStarted
            int selIndex = this.mFrame.TransactionTypeComboBox.SelectedIndex;
            this.mFrame.TransactionTypeComboBox.Items.Clear();
            this.mFrame.TransactionTypeComboBox.Items.AddRange(this.mOpenItemTypeStringList.Strings.ToArray());
            this.mFrame.TransactionTypeComboBox.SelectedIndex = selIndex;
            selIndex = this.mFrame.TypeOfPayment1ComboBox.SelectedIndex;
            this.mFrame.TypeOfPayment1ComboBox.Items.Clear();
            this.mFrame.TypeOfPayment1ComboBox.Items.AddRange(this.mPASupplierPaymentTypeStringList.Strings.ToArray());
            this.mFrame.TypeOfPayment1ComboBox.SelectedIndex = selIndex;
            selIndex = this.mFrame.DunningStatusVComboBox.SelectedIndex;
            this.mFrame.DunningStatusVComboBox.Items.Clear();
            this.mFrame.DunningStatusVComboBox.Items.AddRange(this.mDunningStatusStringList.Strings.ToArray());
            this.mFrame.DunningStatusVComboBox.SelectedIndex = selIndex;
            #endregion
        }
        
        /// <summary>
        /// Interface member with no behaviour in this state.
        /// </summary>
        public virtual void AccountChanged(object Sender)
        {
        }
        
        /// <summary>
        /// Always returns default(DialogResult), which is DialogResult.None, without showing the
        /// form.
        /// </summary>
        public virtual System.Windows.Forms.DialogResult SelectBankAccount(TVSelectBankAccountForm selectBankAccount, string code, [MarshalAs(UnmanagedType.U1)] bool showForced)
        {
            return default(System.Windows.Forms.DialogResult);
        }
        
        public virtual VarCom10.VDocumentController GetDocumentController()
        {
            #region Polyglot Code: GetDocumentController
            VarCom10.VDocumentController returnValue = this.mDocumentController;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Returns a new FinancialYear wrapper around mBo's financial year, so mBo must be set.
        /// </summary>
        public virtual NomledgerWrapper.FinancialYear GetFinancialYear()
        {
            #region Polyglot Code: GetFinancialYear
            NomledgerWrapper.FinancialYear returnValue = new FinancialYear(this.mBo.GetFinancialYear());
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// With no business object or no bank account, the answer is true. Otherwise it is true
        /// only when the account type is not None. For example, an item with a bank account of type
        /// None gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBankAccount()
        {
            #region Polyglot Code: IsBankAccount
            if(((this.mBo == null) 
                        || (this.mBo.HasBankAccount() == false)))
            {
                return true;
            }
            bool returnValue = (this.mBo.GetBankAccount().AccountType != PersonalAccWrapper.BankAccountTypeEnum.eValue_None);
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Uses the item's own conversion rate when mBo is set. Otherwise it builds a
        /// ConversionRate from a zero VFixed and true, and disposes the VFixed once it is built.
        /// The currency arguments are not read.
        /// </summary>
        public virtual FrameworkWrapper.ConversionRate GetRateStruct(FrameworkWrapper.VCurrency currency, FrameworkWrapper.VCurrency baseCurrency)
        {
            BaseWrapper.VFixed amount = default(BaseWrapper.VFixed);
            #region Polyglot Code: GetRateStruct
            if((this.mBo != null))
            {
                return this.mBo.GetConversionRate();
            }
            ConversionRate conversionRate;
            using (amount = new BaseWrapper.VFixed(0))
            {
                conversionRate = new FrameworkWrapper.ConversionRate(amount, true);
            }
            return conversionRate;
            #endregion
        }
        
        /// <summary>
        /// Builds a new VCurrency from the company helper's base currency on every call and keeps
        /// it in mBaseCurrency, so a CheckCompany run must come first.
        /// </summary>
        public virtual FrameworkWrapper.VCurrency GetBaseCurrency()
        {
            #region Polyglot Code: GetBaseCurrency
            this.mBaseCurrency = new VCurrency(this.mCompanyHelper.GetBaseCurrency());
            return this.mBaseCurrency;
            #endregion
        }
        
        /// <summary>
        /// The three foreign amount callbacks have no behaviour in this state, matching its
        /// read-only amount panel.
        /// </summary>
        public virtual void ForeignCurrencyChanged(FrameworkWrapper.VCurrency currency)
        {
        }
        
        public virtual void ForeignAmountChanged(BaseWrapper.VFixed amount)
        {
        }
        
        public virtual void ForeignAmountEditExit(BaseWrapper.VFixed amount)
        {
        }
        
        /// <summary>
        /// Read from the company helper's finance setup, so it needs CheckCompany to have run.
        /// </summary>
        public virtual NomledgerWrapper.FinanceSetupShort GetFinanceSetupShort()
        {
            #region Polyglot Code: GetFinanceSetupShort
            return this.mCompanyHelper.GetFinanceSetup().GetFinanceSetupShort();
            #endregion
        }
        
        /// <summary>
        /// Passes the exception on to the base handler unchanged.
        /// </summary>
        public override void LoadExceptionHandler(BaseWrapper.VException exception)
        {
            #region Polyglot Code: LoadExceptionHandler
            base.LoadExceptionHandler(exception);
            #endregion
        }
        
        /// <summary>
        /// Binds the shared country list to the combo again, so any entries added to the list since
        /// the last binding are offered, then marks the state changed.
        /// </summary>
        public virtual void VCustSuppAddressPanel1Change()
        {
            #region Polyglot Code: VCustSuppAddressPanel1DataChanged
            this.mFrame.CountryComboBox.VItems = this.mCountryShortStringList;
            this.EnableSave();
            #endregion
        }
        
        /// <summary>
        /// A change here enables saving in the allocation list state as well.
        /// </summary>
        public override void EnableSave()
        {
            #region Polyglot Code: EnableSave
            base.EnableSave();
            this.mOpenItemAllocationListState.EnableSave();
            #endregion
        }
        
        /// <summary>
        /// The flag is set first so that the three Enable* helpers, which AND with !mViewDisabled,
        /// turn their controls off. The rest are disabled one by one. EnableView(true) does not
        /// turn back on the note memo, process id, tax date or cost unit panel disabled here.
        /// </summary>
        public override void DisableView()
        {
            #region Polyglot Code: DisableView
            this.mViewDisabled = true;
            this.EnableAddressView(false);
            this.EnablePaymentTypeSpecificView(false);
            this.EnableBankView(false);
            this.mFrame.OpenItemDetailNoteMemo.Enabled = false;
            this.mFrame.ProcessIdEdit.Enabled = false;
            this.mFrame.TaxDateVDateField.Enabled = false;
            this.mFrame.ValueDateDateField.Enabled = false;
            this.mFrame.DueDateDateField.Enabled = false;
            this.mFrame.WithholdReminderToDateDateField.Enabled = false;
            this.mFrame.WithholdDirectDebitToDateDateField.Enabled = false;
            this.mFrame.DetailForDirectDebitEdit.Enabled = false;
            this.mFrame.ForcedCheckBox.Enabled = false;
            this.mFrame.WithholdPaymentDateField.Enabled = false;
            this.mFrame.DetailsForPaymentEdit.Enabled = false;
            this.mFrame.BankComboBox.Enabled = false;
            this.mFrame.Bank1ComboBox.Enabled = false;
            this.mFrame.TypeOfPaymentComboBox.Enabled = false;
            this.mFrame.TypeOfPayment1ComboBox.Enabled = false;
            this.mFrame.TermsOfPaymentField.Enabled = false;
            this.mFrame.DunningGradeVComboBox.Enabled = false;
            this.mFrame.DunningStatusVComboBox.Enabled = false;
            this.mFrame.LastDunningDateVDateField.Enabled = false;
            this.mFrame.OpenItemStatusVComboBox.Enabled = false;
            this.mFrame.AnalysisFilterPanel1.Enabled = false;
            this.mFrame.ConstructionProjectCostUnitVEditPanel.Enabled = false;
            #endregion
        }
        
        /// <summary>
        /// Sets every listed control to b and keeps mViewDisabled as its inverse. The status combo
        /// is then restricted again: it stays disabled with no selection, or when mBo's current
        /// status is not in the changeable list. For example, EnableView(true) with an unchangeable
        /// status still leaves that combo disabled.
        /// </summary>
        public override void EnableView([MarshalAs(UnmanagedType.U1)] bool b)
        {
            #region Polyglot Code: EnableView
            this.mViewDisabled = !(b);
            this.mFrame.ValueDateDateField.Enabled = b;
            this.mFrame.DueDateDateField.Enabled = b;
            this.mFrame.WithholdReminderToDateDateField.Enabled = b;
            this.mFrame.WithholdDirectDebitToDateDateField.Enabled = b;
            this.mFrame.DetailForDirectDebitEdit.Enabled = b;
            this.mFrame.ForcedCheckBox.Enabled = b;
            this.mFrame.WithholdPaymentDateField.Enabled = b;
            this.mFrame.DetailsForPaymentEdit.Enabled = b;
            this.mFrame.BankComboBox.Enabled = b;
            this.mFrame.Bank1ComboBox.Enabled = b;
            this.mFrame.TypeOfPaymentComboBox.Enabled = b;
            this.mFrame.TypeOfPayment1ComboBox.Enabled = b;
            this.mFrame.TermsOfPaymentField.Enabled = b;
            this.mFrame.DunningGradeVComboBox.Enabled = b;
            this.mFrame.DunningStatusVComboBox.Enabled = b;
            this.mFrame.LastDunningDateVDateField.Enabled = b;
            this.mFrame.OpenItemStatusVComboBox.Enabled = b;
            int openItemStatusIndex = this.mFrame.OpenItemStatusVComboBox.SelectedIndex;
            if((openItemStatusIndex >= 0))
            {
                if(((this.mBo != null) 
                            && (this.mBo.HasCurrentStatus() == true) 
                            && !mOpenItemStatusChangeableTypeStringList.Contains(new CurrentStatus(this.mBo.GetCurrentStatus()).OpenItemStatusType)))
                {
                    mFrame.OpenItemStatusVComboBox.Enabled = false;
                }
            }
            else
            {
                mFrame.OpenItemStatusVComboBox.Enabled = false;
            }
            this.mFrame.DunningCustSuppAddressPanel.Enabled = b;
            this.mFrame.DeliveryAddressPanel.Enabled = b;
            this.mFrame.AnalysisFilterPanel1.Enabled = b;
            #endregion
        }
        
        /// <summary>
        /// The company cannot be changed from this state.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsCompanySelectable()
        {
            #region Polyglot Code: IsCompanySelectable
            bool returnValue = false;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Open items cannot be created from this state.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsCreateable()
        {
            #region Polyglot Code: IsCreateable
            bool returnValue = false;
            return returnValue;
            #endregion
        }
        
        /// <summary>
        /// Reloads the VItems-bound combos and the combos inside both address panels.
        /// </summary>
        public void ReloadComboBoxes()
        {
            #region Polyglot Code: ReloadComboBoxes
            this.mFrame.CountryComboBox.Reload();
            this.mFrame.LanguageComboBox.Reload();
            this.mFrame.DunningGradeVComboBox.Reload();
            this.mFrame.VCustSuppAddressPanel1.ReloadComboBoxes();
            this.mFrame.DunningCustSuppAddressPanel.ReloadComboBoxes();
            #endregion
        }
        
        /// <summary>
        /// Works out the due date only when the value date was edited outside a controller update
        /// and is not empty.
        /// </summary>
        public void ValueDateDateFieldExit()
        {
            #region Polyglot Code: ValueDateDateFieldExit
            if(((this.mDocumentController.IsInUpdate() == true) 
                        || ((this.mFrame.ValueDateDateField.IsChanged() == false) 
                        || (this.mFrame.ValueDateDateField.GetVDate().IsEmpty() == true))))
            {
                return;
            }
            this.CalculateAndSetDueDate();
            #endregion
        }
        
        /// <summary>
        /// Does nothing before the child state exists. When single allocation is turned on, the
        /// allocation tab is brought to the front first.
        /// </summary>
        public void SetShowSingleAllocation([MarshalAs(UnmanagedType.U1)] bool showSingleAllocation)
        {
            #region Polyglot Code: SetShowSingleAllocation
            if((this.mOpenItemAllocationListState != null))
            {
                if(showSingleAllocation)
                {
                    this.ShowAllocationTab();
                }
                this.mOpenItemAllocationListState.SetShowSingleAllocation(showSingleAllocation);
            }
            #endregion
        }
        
        /// <summary>
        /// False when there is no allocation list state.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetShowSingleAllocation()
        {
            #region Polyglot Code: GetShowSingleAllocation
            if((this.mOpenItemAllocationListState != null))
            {
                return this.mOpenItemAllocationListState.GetShowSingleAllocation();
            }
            else
            {
                return false;
            }
            #endregion
        }
        
        /// <summary>
        /// The language comes from the LocaleManager's current language, not from the item or the
        /// account.
        /// </summary>
        public BaseWrapper.Language GetLanguage()
        {
            #region Polyglot Code: GetLanguage
            return LocaleManager.Instance().GetCurrentLanguage();
            #endregion
        }
        
        public void ShowAllocationTab()
        {
            #region Polyglot Code: ShowAllocationTab
            this.mFrame.PageControl1.ActivePage = this.mFrame.AllocationTabSheet;
            #endregion
        }
        
        /// <summary>
        /// Dunning address fields are required only once some of the address is filled, so a fully
        /// empty dunning address is still accepted.
        /// </summary>
        public void DunningAddressChanged()
        {
            #region Polyglot Code: DunningAddressChanged
            this.EnableSave();
            if((this.mFrame.DunningCustSuppAddressPanel.GetPersonalAccountAddress().IsEmpty == true))
            {
                this.mFrame.DunningCustSuppAddressPanel.VFieldsRequired = false;
            }
            else
            {
                this.mFrame.DunningCustSuppAddressPanel.VFieldsRequired = true;
            }
            #endregion
        }
        
        /// <summary>
        /// An empty cost unit text without showForced clears the cost unit. Otherwise the dialog is
        /// preset with the typed text and the current company's id. Only OK replaces mCostunit, so
        /// Cancel keeps the earlier choice. A VException goes to LoadExceptionHandler. The fields
        /// and actions are refreshed whatever the outcome.
        /// </summary>
        public void SelectCostunit([MarshalAs(UnmanagedType.U1)] bool showForced)
        {
            #region Polyglot Code: SelectCostunit
            System.Windows.Forms.DialogResult returnButton;
            try
            {
                if(((showForced == false) 
                            && (string.IsNullOrEmpty(this.mFrame.ConstructionProjectCostUnitVEditPanel.Text) == true)))
                {
                    this.mCostunit = null;
                }
                else
                {
                    returnButton = System.Windows.Forms.DialogResult.Cancel;
                    this.GetCUDialog().DefaultParameter(this.mFrame.ConstructionProjectCostUnitVEditPanel.Text, this.mDocumentController.GetCurrentCompany().ObjectID);
                    returnButton = this.GetCUDialog().ShowForm(showForced);
                    if((returnButton == System.Windows.Forms.DialogResult.OK))
                    {
                        this.mCostunit = new BasicCostingWrapper.CostUnitShort(this.GetCUDialog().GetSelectedCU());
                    }
                }
            }
            catch(BaseWrapper.VException e)
            {
                this.LoadExceptionHandler(e);
            }
            this.FillCostunit();
            this.mDocumentController.UpdateActions();
            #endregion
        }
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Shows the cost unit's code and description, or blanks both fields when there is none.
        /// </summary>
        private void FillCostunit()
        {
            if((this.mCostunit != null))
            {
                this.mFrame.ConstructionProjectCostUnitVEditPanel.Text = this.mCostunit.Code;
                this.mFrame.ConstructionProjectCostUnitDescriptionPanel.Text = this.mCostunit.Description.GetString();
            }
            else
            {
                this.mFrame.ConstructionProjectCostUnitVEditPanel.Text = "";
                this.mFrame.ConstructionProjectCostUnitDescriptionPanel.Text = "";
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Creates the cost unit dialog on first use and returns the same instance afterwards.
        /// </summary>
        private CostingEditDialogs.TVTinyCUForm GetCUDialog()
        {
            if((this.mCUDialog == null))
            {
                this.mCUDialog = new CostingEditDialogs.TVTinyCUForm();
            }
            return  this.mCUDialog;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Writes the given date into the due date field only while no term-based due date has been
        /// set.
        /// </summary>
        private void UpdateDueDate(BaseWrapper.VDate date)
        {
            if((this.mDueDateChanged == false))
            {
                using (Guard guard = new Guard(this.mDocumentController))
                {
                    this.mFrame.DueDateDateField.SetDate(date);
                }
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Works on its own copy of the value date. With a saved term of payment, the due date
        /// comes from PersonalAccount.GetDueDate for this account and term, and mDueDateChanged
        /// becomes true. Without one, the flag is reset and UpdateDueDate puts the value date
        /// itself into the due date field. For example, with no term, a value date of the 10th
        /// gives a due date of the 10th.
        /// </summary>
        private void CalculateAndSetDueDate()
        {
            using (BaseWrapper.VDate date = new BaseWrapper.VDate(this.mFrame.ValueDateDateField.GetVDate()))
            {
                if((this.IsTermOfPaymentSelected() == true))
                {
                    using (Guard guard = new Guard(this.mDocumentController))
                    {
                        this.mFrame.DueDateDateField.SetDate(PersonalAccWrapper.PersonalAccount.GetDueDate(date, this.GetSelectedData().GetObjectID(), this.GetSelectedTermOfPayment()));
                        this.mDueDateChanged = true;
                    }
                    return;
                }
                this.mDueDateChanged = false;
                this.UpdateDueDate(date);
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// The term shown in the terms-of-payment field, which may be null or a new, unsaved term.
        /// </summary>
        private PersonalAccWrapper.TermOfPayment GetSelectedTermOfPayment()
        {
            return  this.mFrame.TermsOfPaymentField.GetTermOfPayment();
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// True only for a non-null term that is not new, so a blank or unsaved term counts as
        /// none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] private bool IsTermOfPaymentSelected()
        {
            PersonalAccWrapper.TermOfPayment termOfPayment = null;
            termOfPayment = this.GetSelectedTermOfPayment();
            return (((termOfPayment != null) 
                        && (termOfPayment.IsNew() == false)) 
                        == true);
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Looks up the discount percent the selected term gives for the value date, used as both
        /// dates. A percent above zero picks discount type 1 and locks the combo. Zero, or no saved
        /// term, picks type 0. For example, a 2 percent term gives index 1 with the combo disabled.
        /// A VException leaves the discount type as it was. The amount from the panel is disposed
        /// after use.
        /// </summary>
        private void CheckTermOfPayment()
        {
            BaseWrapper.VFixed maxDiscount = null;
            BaseWrapper.VFixed amount = null;
            try
            {
                using (Guard guard = new Guard(this.mDocumentController))
                {
                    using (BaseWrapper.VFixed discount = new BaseWrapper.VFixed(0))
                    {
                        this.mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref amount);
                        using (amount)
                        {
                            if((this.IsTermOfPaymentSelected() == true))
                            {
                                discount.op_Assign(this.GetSelectedTermOfPayment().GetPercentDiscount(this.mFrame.ValueDateDateField.GetVDate(), this.mFrame.ValueDateDateField.GetVDate()));
                                maxDiscount = new BaseWrapper.VFixed(discount);
                                if((maxDiscount > 0))
                                {
                                    this.mFrame.DiscountTypeComboBox.Enabled = false;
                                    this.mFrame.DiscountTypeComboBox.SelectedIndex = 1;
                                }
                                else
                                {
                                    this.mFrame.DiscountTypeComboBox.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                this.mFrame.DiscountTypeComboBox.SelectedIndex = 0;
                            }
                        }
                    }
                }
            }
            catch(BaseWrapper.VException)
            {
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// When the current company differs from mCompanyShort, the company copy and helper are
        /// disposed and rebuilt, and the company-dependent controls are set up again. When there is
        /// no current company, both are released.
        /// </summary>
        private void CheckCompany()
        {
            BaseWrapper.CompanyShort company = this.mDocumentController.GetCurrentCompany();
            if((company != null))
            {
                if((((this.mCompanyShort == null) 
                            || (company.IsEqual(this.mCompanyShort) == false)) 
                            == true))
                {
                    ((object)this.mCompanyShort as IDisposable)?.Dispose();
                    this.mCompanyShort = new BaseWrapper.CompanyShort(company);
                    this.mCompanyHelper?.Dispose();
                    this.mCompanyHelper = new NomledgerHelpers.VAccountingStateHelper(this.mCompanyShort);
                    using (BaseWrapper.VDate date = new BaseWrapper.VDate())
                    {
                        this.mCompanyHelper.SetDate(date);
                    }
                    BaseWrapper.Jurisdiction jurisdiction = new BaseWrapper.Jurisdiction(company.Jurisdiction);
                    // Whether the terms of payment may be changed for an open item, and which
                    // customer payment type list is used, both come from the company jurisdiction.
                    this.mFrame.TermsOfPaymentField.Enabled = jurisdiction.TermsOfPaymentCouldBeChangedForOpenItem;
                    this.mUsesDirectdebitAnticipated = jurisdiction.UsesDirectdebitAnticipated;
                    // TypeOfPaymentComboBox is refilled with the list mUsesDirectdebitAnticipated
                    // selects and reset to index 0. RetrieveData and UpdatePaymentType decode it
                    // with that same list.
                    this.mFrame.TypeOfPaymentComboBox.Items.Clear();
                    if((this.mUsesDirectdebitAnticipated == true))
                    {
                        this.mFrame.TypeOfPaymentComboBox.Items.AddRange(this.mPACustomerPaymentTypeAnticipatedStringList.Strings.ToArray());
                    }
                    else
                    {
                        this.mFrame.TypeOfPaymentComboBox.Items.AddRange(this.mPACustomerPaymentTypeStringList.Strings.ToArray());
                    }
                    this.mFrame.TypeOfPaymentComboBox.SelectedIndex = 0;
                    this.mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(company);
                    // The centralized payment controls are shown only for a company that has a
                    // group. Their checkboxes are enabled only when the finance setup lists at
                    // least one intercompany entry.
                    bool hasGroup = BaseWrapper.Company.GetCompany(this.mCompanyHelper.GetCompanyShort().ObjectID).HasGroup;
                    this.mFrame.ExcludeCentralizedPaymentLabel.Visible = hasGroup;
                    this.mFrame.ExcludeCentralizedPaymentCheckBox.Visible = hasGroup;
                    this.mFrame.ExcludeCentralizedPayment1Label.Visible = hasGroup;
                    this.mFrame.ExcludeCentralizedPayment1CheckBox.Visible = hasGroup;
                    if((hasGroup == true))
                    {
                        List<NomledgerWrapper.FinanceSetupIntercompany> intercompanies = this.mCompanyHelper.GetFinanceSetup().GetCompanies();
                        this.mFrame.ExcludeCentralizedPaymentCheckBox.Enabled = (intercompanies.Count > 0);
                        this.mFrame.ExcludeCentralizedPayment1CheckBox.Enabled = (intercompanies.Count > 0);
                    }
                    this.mFrame.AnalysisFilterPanel1.SetCompanyShort(this.mCompanyShort);
                    // Analysis codes use the debtor category for customer accounts and the
                    // creditor category for suppliers.
                    if((this.IsInvoiceReceivable() == true))
                    {
                        this.mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.eValue_OpenItemCreditor_Debtor);
                    }
                    else
                    {
                        this.mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(FrameworkWrapper.AnalysisCodeCategoryEnum.eValue_OpenItemCreditor_Creditor);
                    }
                }
            }
            else if((this.mCompanyShort != null))
            {
                ((object)this.mCompanyShort as IDisposable)?.Dispose();
                this.mCompanyShort = null;
                this.mCompanyHelper?.Dispose();
                this.mCompanyHelper = null;
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Fills the status combo from the changeable list when the item's status is in it, and
        /// enables it unless the view is disabled. Otherwise the combo gets the full list and stays
        /// disabled. RetrieveData relies on this pairing. With no status at all, every status field
        /// is blanked and the combo is left with no selection.
        /// </summary>
        private void FillCurrentStatus(PersonalAccWrapper.OpenItem openItem)
        {
            PersonalAccWrapper.CurrentStatus currentStatus = null;
            if((openItem.HasCurrentStatus() == true))
            {
                bool showButton = (this.mViewDisabled == false);
                currentStatus = new CurrentStatus(openItem.GetCurrentStatus());
                this.mFrame.OpenItemStatusVComboBox.Items.Clear();
                if((this.mOpenItemStatusChangeableTypeStringList.Contains(currentStatus.OpenItemStatusType) == true))
                {
                    this.mFrame.OpenItemStatusVComboBox.Items.AddRange(this.mOpenItemStatusChangeableTypeStringList.Strings.ToArray());
                    this.mFrame.OpenItemStatusVComboBox.SelectedIndex = this.mOpenItemStatusChangeableTypeStringList.GetIndex(currentStatus.OpenItemStatusType);
                }
                else
                {
                    this.mFrame.OpenItemStatusVComboBox.Items.AddRange(this.mOpenItemStatusTypeStringList.Strings.ToArray());
                    this.mFrame.OpenItemStatusVComboBox.SelectedIndex = this.mOpenItemStatusTypeStringList.GetIndex(currentStatus.OpenItemStatusType);
                    showButton = (showButton & false); // For open item with status not changeable we should show just fixed value.
                }
                this.mFrame.OpenItemStatusVComboBox.Enabled = showButton;
                System.DateTime statusDate = currentStatus.SetStatusDate;
                this.mFrame.SetStatusDateVDateField.SetDate(statusDate);
                if((currentStatus.HasTransferredAmount == true))
                {
                    // DecimalPlaces is negated and clamped at zero before use. For example, 2
                    // gives -2, which becomes 0, while -2 gives 2.
                    int decimals = -this.GetBaseCurrency().DecimalPlaces;
                    if((decimals < 0))
                    {
                        decimals = 0;
                    }
                    this.mFrame.TransferredAmountVNumberField.DecimalPlaces = decimals;
                    decimal transferredAmount = currentStatus.TransferredAmount;
                    this.mFrame.TransferredAmountVNumberField.SetFixed(transferredAmount);
                }
                else
                {
                    this.mFrame.TransferredAmountVNumberField.Text = "";
                }
                if((currentStatus.HasAccountOfTransfer == true))
                {
                    this.mFrame.AccountOfTransferVEdit.Text = currentStatus.AccountOfTransfer.GetCode().ToString();
                    this.mFrame.AccountOfTransferDescriptionEdit.Text = currentStatus.AccountOfTransfer.GetLocalizedDescription().op_Implicit();
                }
                else
                {
                    this.mFrame.AccountOfTransferVEdit.Text = "";
                    this.mFrame.AccountOfTransferDescriptionEdit.Text = string.Empty;
                }
            }
            else
            {
                this.mFrame.OpenItemStatusVComboBox.Enabled = false;
                this.mFrame.OpenItemStatusVComboBox.SelectedIndex = -1;
                this.mFrame.SetStatusDateVDateField.Text = "";
                this.mFrame.TransferredAmountVNumberField.Text = "";
                this.mFrame.AccountOfTransferVEdit.Text = "";
                this.mFrame.AccountOfTransferDescriptionEdit.Text = string.Empty;
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Copies the bank and account details into the bank fields. The language comes first from
        /// the bank, then from the company when the account address is new, and otherwise from the
        /// correspondence language. The country of a new bank address comes from the company or the
        /// account address, and the method returns early. Otherwise the bank's country is found
        /// with GetIndexWithAddItem, and VItems is assigned again so the combo matches the list.
        /// </summary>
        private void FillBankData(PersonalAccWrapper.BankAddress address)
        {
            PersonalAccWrapper.Bank bank = null;
            PersonalAccWrapper.PersonalAccountAddress paAddress = null;
            using (Guard guard = new Guard(this.mDocumentController))
            {
                bank = address.BankOfBankAddress;
                this.mFrame.SortingCodeEdit.Text = bank.SortingCode;
                this.mFrame.BanknameEdit.Text = bank.Name;
                this.mFrame.BranchVEdit.Text = bank.Branch;
                this.mFrame.IbanVEdit.Text = bank.OtherReference;
                this.mFrame.SwiftVEdit.Text = bank.Swift;
                this.mFrame.AccountNumberEdit.Text = address.AccountNumber;
                this.mFrame.SepaMandateEdit.Text = address.SepaMandate;
                System.DateTime sepaMandateDate = address.SepaMandateDate;
                this.mFrame.SepaMandateDateField.SetDate(sepaMandateDate);
                this.mFrame.BasicDirectDebitCheckBox.Checked = address.BasicDirectDebit;
                this.mFrame.OneOffDirectDebitCheckBox.Checked = address.OneOffDirectDebit;
                this.mFrame.SEPACreditorIdentifierEdit.Text = address.CreditorIdentifier;
                paAddress = this.GetPersonalAccountAddress();
                if((bank.HasLanguage == true))
                {
                    this.mFrame.LanguageComboBox.SelectedIndex = this.mLanguageStringList.GetIndex(bank.Language);
                }
                else if((paAddress.IsNew() == true))
                {
                    this.mFrame.LanguageComboBox.SelectedIndex = this.mLanguageStringList.GetIndex(this.mCompanyHelper.GetCompanyShort().Language);
                }
                else
                {
                    this.mFrame.LanguageComboBox.SelectedIndex = this.mLanguageStringList.GetIndex(paAddress.CorrespondanceLanguage);
                }
                if((address.IsNew() == true))
                {
                    if((paAddress.IsNew() == true))
                    {
                        this.mFrame.CountryComboBox.SelectedIndex = this.mCountryShortStringList.GetIndex(this.mCompanyHelper.GetCompanyShort().PostalAddress.Country);
                    }
                    else
                    {
                        this.mFrame.CountryComboBox.SelectedIndex = this.mCountryShortStringList.GetIndex(paAddress.PostalAddress.Country);
                    }
                    return;
                }
                int countryIndex = this.mCountryShortStringList.GetIndexWithAddItem(bank.Country);
                this.mFrame.CountryComboBox.VItems = this.mCountryShortStringList;
                this.mFrame.CountryComboBox.SelectedIndex = countryIndex;
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Has no effect unless the item is an invoice or credit note. Customers get the customer
        /// bank combo and direct debit detail. Suppliers get the supplier bank combo and payment
        /// details.
        /// </summary>
        private void EnablePaymentTypeSpecificView([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            if((this.IsInvoiceOrCreditNote() == false))
            {
                return;
            }
            if((this.IsInvoiceReceivable() == true))
            {
                this.mFrame.BankComboBox.Enabled = (!(this.mViewDisabled) && enable);
                this.mFrame.DetailForDirectDebitEdit.Enabled = (!(this.mViewDisabled) && enable);
            }
            else
            {
                this.mFrame.Bank1ComboBox.Enabled = (!(this.mViewDisabled) && enable);
                this.mFrame.DetailsForPaymentEdit.Enabled = (!(this.mViewDisabled) && enable);
            }
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// The address panel is enabled only when asked and the view is not disabled.
        /// </summary>
        private void EnableAddressView([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            this.mFrame.VCustSuppAddressPanel1.Enabled = (enable && !(this.mViewDisabled));
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Bank fields can be edited only for one-off accounts and while the view is enabled. The
        /// country combo follows enable alone, without the mViewDisabled test.
        /// </summary>
        private void EnableBankView([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            bool oneOffEnable = this.mDataSource.GetSelectedData().IsOneOffAccount();
            enable = (enable & oneOffEnable);
            this.mFrame.SortingCodeEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.BanknameEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.BranchVEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.IbanVEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.SwiftVEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.AccountNumberEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.SepaMandateEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.SepaMandateDateField.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.BasicDirectDebitCheckBox.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.OneOffDirectDebitCheckBox.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.SEPACreditorIdentifierEdit.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.LanguageComboBox.Enabled = (!(this.mViewDisabled) && enable);
            this.mFrame.CountryComboBox.Enabled = enable;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Decodes the selected payment type with the list that filled the combo. Cash ledger and
        /// exemption disable the payment-specific and bank controls, and any other type enables
        /// them. Both results are still gated by mViewDisabled, and bank editing also by
        /// IsOneOffAccount. For example, a supplier with exemption gets Bank1ComboBox disabled.
        /// </summary>
        private void UpdatePaymentType()
        {
            FrameworkWrapper.PaymentTypeEnum selectedPaymentType = PaymentTypeEnum.eValue_CashLedger;
            if((this.IsInvoiceReceivable() == true))
            {
                if((this.mUsesDirectdebitAnticipated == true))
                {
                    selectedPaymentType = this.mPACustomerPaymentTypeAnticipatedStringList.GetEnum(this.mFrame.TypeOfPaymentComboBox.SelectedIndex);
                }
                else
                {
                    selectedPaymentType = this.mPACustomerPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPaymentComboBox.SelectedIndex);
                }
            }
            else
            {
                selectedPaymentType = this.mPASupplierPaymentTypeStringList.GetEnum(this.mFrame.TypeOfPayment1ComboBox.SelectedIndex);
            }
            bool enable;
            switch(selectedPaymentType)
            {
                case FrameworkWrapper.PaymentTypeEnum.eValue_CashLedger:
                case FrameworkWrapper.PaymentTypeEnum.eValue_Exemption:
                    enable = false;
                    break;
                default:
                    enable = true;
                    break;
            }
            this.EnablePaymentTypeSpecificView((enable && !(this.mViewDisabled)));
            this.EnableBankView((enable && ((!(this.mViewDisabled) && this.mDataSource.GetSelectedData().IsOneOffAccount()))));
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// For one-off accounts it returns the item's one-off address, or a new empty address when
        /// the item has none. Otherwise it returns the account's own address. The result is always
        /// a new wrapper.
        /// </summary>
        private PersonalAccWrapper.PersonalAccountAddress GetPersonalAccountAddress()
        {
            PersonalAccWrapper.PersonalAccountAddress address = null;
            address = new PersonalAccountAddress();
            if((this.mDataSource.GetSelectedData().IsOneOffAccount() == true))
            {
                if((this.mBo.HasOneOffAddress() == true))
                {
                    address = new PersonalAccountAddress(this.mBo.GetOneOffAddress());
                }
                else
                {
                    address = new PersonalAccountAddress(new PersonalAccountAddress());
                }
            }
            else
            {
                address = new PersonalAccountAddress(this.mDataSource.GetSelectedData().GetPersonalAccountAddress());
            }
            return  address;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Counts only credit notes and credit provisions. It reads mBo, so mBo must be set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] private bool IsCreditNote()
        {
            NomledgerWrapper.OpenItemTypeEnum transactionType = mBo.GetOpenItemType();
            bool isCreditNote;
            switch(transactionType)
            {
                case NomledgerWrapper.OpenItemTypeEnum.eValue_CreditNote:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_CreditProvision:
                    isCreditNote = true;
                    break;
                default:
                    isCreditNote = false;
                    break;
            }
            return  isCreditNote;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// True for exactly the fourteen invoice and credit note types listed, including the
        /// possible, provision, year-end, intra-VAT, supplier and receivable variants. It reads
        /// mBo, so mBo must be set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] private bool IsInvoiceOrCreditNote()
        {
            NomledgerWrapper.OpenItemTypeEnum transactionType = mBo.GetOpenItemType();
            bool isInvoice;
            switch(transactionType)
            {
                case NomledgerWrapper.OpenItemTypeEnum.eValue_PossibleInvoice:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_PossibleCreditProvision:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_Invoice:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_CreditNote:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_Provision:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_FinYearAccrued:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_FinYearDeferral:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_CreditProvision:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_IntraVatInvoice:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_IntraVatCreditNote:
                case NomledgerWrapper.OpenItemTypeEnum.OpenItemTypeSuppInvoice:
                case NomledgerWrapper.OpenItemTypeEnum.OpenItemTypeSuppCreditNote:
                case NomledgerWrapper.OpenItemTypeEnum.RECEIVABLE_INVOICE:
                case NomledgerWrapper.OpenItemTypeEnum.RECEIVABLE_CREDIT_NOTE:
                    isInvoice = true;
                    break;
                default:
                    isInvoice = false;
                    break;
            }
            return  isInvoice;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// True for payments and receipts, possible or final: four types in all.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] private bool IsPaymentOrReceipt()
        {
            NomledgerWrapper.OpenItemTypeEnum transactionType = mBo.GetOpenItemType();
            bool isPR;
            switch(transactionType)
            {
                case NomledgerWrapper.OpenItemTypeEnum.eValue_PossiblePayment:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_PossibleReceipt:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_Payment:
                case NomledgerWrapper.OpenItemTypeEnum.eValue_Receipt:
                    isPR = true;
                    break;
                default:
                    isPR = false;
                    break;
            }
            return  isPR;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Tests whether the selected account is a customer, not the item's type, so every
        /// customer/supplier branch in this class follows the account.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] private bool IsInvoiceReceivable()
        {
            bool invoiceReceivable = this.mDataSource.GetSelectedData().IsCustomer();
            return  invoiceReceivable;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// The terms-of-payment field is cleared only on the first call. Later calls return at
        /// once.
        /// </summary>
        private void InitializeOnce()
        {
            if((this.mInitializedOnce == true))
            {
                return;
            }
            this.mFrame.TermsOfPaymentField.SetTermOfPayment(null);
            this.mInitializedOnce = true;
        }
        #endregion
        
        #region Polyglot Code: WritingTranslationDesigner
        /// <summary>
        /// Creates the allocation date dialog on first use and returns the same instance
        /// afterwards.
        /// </summary>
        private TVSelectAllocationDate GetSelectAllocationDate()
        {
            if((this.mSelectAllocationDate == null))
            {
                this.mSelectAllocationDate = new TVSelectAllocationDate();
            }
            return  this.mSelectAllocationDate;
        }
        #endregion
    }
}
