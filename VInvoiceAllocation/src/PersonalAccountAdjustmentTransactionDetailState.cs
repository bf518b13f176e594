/*
 * Drives a detail view for one personal-account adjustment transaction by copying the selected
 * business object into the frame's controls and copying edits back. The constructor sets up a
 * nominal ledger split sub-state, both account balance panels, translated account captions and a
 * print helper. Initialize sets the company context, takes the data source's selected object,
 * picks a page by ledger type and calls FillData. FillData reads a copy of the nominal transaction
 * base into the controls, and RetrieveData writes the edited fields back, but only when mChanged
 * is set. Whether the adjustment ledger type is nominal decides if the split state gets entries
 * and tax codes, and which balance panel shows which account.
 */
using System;
using System.Collections.Generic;

using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerStringLists;
using NomledgerWrapper;
using PersonalAccWrapper;
using VarCom10;

namespace VInvoiceAllocation {
    /**
     * Adjustment transaction detail state
     */
    public class PersonalAccountAdjustmentTransactionDetailState : VarCom10.VDetailState<PersonalAccWrapper.PersonalAccountAdjustmentTransaction, VarCom10.EmptyData>, VPersonalAccount.PersonalAccountBalanceStateInterface {

        /**
         * Creates a new instance
         */
	    public PersonalAccountAdjustmentTransactionDetailState(TVPersonalAccountAdjustmentTransactionDetailPanel frame, VarCom10.VDocumentController controller, VarCom10.DataSource<PersonalAccWrapper.PersonalAccountAdjustmentTransaction, VarCom10.EmptyData> dataSource, bool enableDialogs) : base(controller, dataSource) {
            // mAdjustmentTaxCodeWithAccountStringList stays null unless InitializeTax runs for a
            // nominal adjustment, and DisposeMembers skips it while it is null.
            mBaseCurrency = null;
            mFrame = frame;
            mAdjustmentTaxCodeWithAccountStringList = null;
            mTaxDate = new BaseWrapper.VDate("");
            {
                // onStack3 is only set after every setup step succeeds. If any step throws, the
                // finally runs the base class Dispose(true) before the exception propagates.
                bool onStack3 = false;
                try {
		            mStateHelper = new NomledgerHelpers.VAccountingStateHelper();
                    // The split state gets the same mStateHelper instance that Initialize later
                    // configures with the current company.
                    mSplitState = new Nomledger.NominalLedgerSplitState(mFrame.NominalAccountSplitPanel1, mDocumentController, mStateHelper, enableDialogs);
                    // The split is configured to carry tax lines and no discount, and to show post
                    // descriptions in the detail area.
                    mSplitState.SetWithTax(true);
                    mSplitState.SetDiscountable(false);
                    mSplitState.PostDescriptionArea = PostDescriptionAreaEnum.vposDetail;
                    mDocumentController.AddState(mSplitState);
                    // Both balance panels are given this object as their state, which it serves
                    // through the PersonalAccountBalanceStateInterface members further down.
                    mFrame.VPersonalAccountBalancePanel_1.SetState(this);
                    mFrame.VPersonalAccountBalancePanel_2.SetState(this);
                    mAccountNames = new VarCom10.TTntStringList();
                    // Index order matters: 0 is "Account", 1 is "From Account" and 2 is "To
                    // Account". FillData and EndLocaleUpdate read the captions by these indexes,
                    // so reordering the adds would swap the labels.
                    mAccountNames.Add("Account");
                    mAccountNames.Add("From Account");
                    mAccountNames.Add("To Account");
                    // Registering the list under "accountnames" lets the translator localize these
                    // captions. EndLocaleUpdate then reapplies them to the labels.
                    GetTranslator().Register(mAccountNames, "accountnames");
                    mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(true);
                    SetPrintHelper(new VarCom10.VPrintHelper(this, mDocumentController));

                    onStack3 = true;
                }
                finally {
                    if (!onStack3) {
                        base.Dispose(true);
                    }
                }
            }
        }

        /// <summary>
        /// Identifies this state and is returned by GetId. It is a public static field rather than
        /// a constant.
        /// </summary>
        public static string STATE_ID = "PersonalAccountAdjustmentTransactionDetailState";
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool A_0) {

            if (A_0) {
                try {
                    DisposeMembers();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
        /// <summary>
        /// Detaches this state from the frame first, then disposes the owned objects. Each dispose
        /// is null-conditional, so fields that were never built, such as the tax code list for a
        /// non-nominal adjustment, are skipped.
        /// </summary>
        private void DisposeMembers() {
            mFrame.SetState(null);
            (mBaseCurrency as System.IDisposable)?.Dispose();
            ((System.IDisposable)mTaxDate)?.Dispose();
            ((System.IDisposable)mAdjustmentTaxCodeWithAccountStringList)?.Dispose();
            (mAccountNames as System.IDisposable)?.Dispose();
            ((System.IDisposable)mSplitState)?.Dispose();
        }

        public override VarCom10.TVTranslator GetTranslator() {

            // Relies on mFrame being assigned. The constructor sets it before calling
            // GetTranslator to register the account names.
            VarCom10.TVTranslator @return = mFrame.VTranslator1;
            return @return;
        }

        public override void FillData() {

            // The guard is held for the whole fill, and the using releases it even if a control
            // update throws.
            using (var guard = new VarCom10.Guard(mDocumentController)) {

                {
                    var LBo = default(NomledgerWrapper.NominalTransactionBase);
                    {
                        // LBo is a copy of mBo's nominal transaction base. If an exception occurs,
                        // the finally disposes it; after a successful fill, it is disposed after
                        // the block.
                        bool onStack2 = false;
                        try {
                            LBo = new NomledgerWrapper.NominalTransactionBase(mBo.GetNominalTransactionBase());
                            mFrame.DocumentDateDateField.SetDate(LBo.GetDocumentDate());
                            // Builds the valid tax code list for the split state before the split
                            // entries are set further down.
                            InitializeTax(LBo.GetDocumentDate());
                            mFrame.ReferenceEdit.Text = LBo.GetReferenceNumber().ToString();
                            mFrame.SequenceNumberEdit.Text = LBo.GetSequenceNumber().ToString();
                            mFrame.ProcessIdEdit.Text = LBo.GetProcessId().ToString();
                            mFrame.DetailEdit.Text = LBo.GetNote().ToString();
                            mFrame.VTransactionDateFinancialYearPanel1.SetDate(LBo.GetTransactionDate());
                            mFrame.VTransactionDateFinancialYearPanel1.SetFinancialYear(LBo.GetFinancialYear());
                            // Clears any previously shown currency, so reloading a transaction
                            // without a foreign rate leaves no stale currency behind.
                            mFrame.VForeignAmountRateBaseAmountPanel1.DeleteForeignCurrency();
                            if (LBo.HasForeignCurrencyRate()) {
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetForeignCurrency(LBo.GetForeignCurrencyRate().GetCurrency());
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(LBo.GetTotal());
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseAmount(mBo.GetBaseTotalAmount());
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mBo.GetBaseCurrency());

                                var zero = default(BaseWrapper.VFixed);
                                try {
                                    // The rate is compared against a VFixed zero. A rate of 0
                                    // hides the rate and base amount controls, while a rate such
                                    // as 1.25 is passed on to the panel.
                                    zero = new BaseWrapper.VFixed(0);

                                    var rate = default(BaseWrapper.VFixed);
                                    try {
                                        rate = new BaseWrapper.VFixed(LBo.GetForeignCurrencyRate().GetConversionRate().GetRate());

                                        if (rate == zero) {
                                            mFrame.VForeignAmountRateBaseAmountPanel1.GetRateLabel().Visible = false;
                                            mFrame.VForeignAmountRateBaseAmountPanel1.GetRateEdit().Visible = false;
                                            mFrame.VForeignAmountRateBaseAmountPanel1.GetBaseCurrencyAmountLabel().Visible = false;
                                            mFrame.VForeignAmountRateBaseAmountPanel1.GetBaseAmountEdit().Visible = false;
                                            mFrame.VForeignAmountRateBaseAmountPanel1.GetBaseCurrencyText().Visible = false;
                                        }
                                        else {
                                            mFrame.VForeignAmountRateBaseAmountPanel1.SetConversionRate(LBo.GetForeignCurrencyRate().GetConversionRate());
                                        }

                                    }
                                    finally {
                                        (rate as System.IDisposable) ?. Dispose();
                                    }
                                }
                                finally {
                                    (zero as System.IDisposable)?.Dispose();
                                }

                                // Only nominal adjustments have split entries, so only they need
                                // the split state's currency kept in step with the transaction
                                // currency.
                                if (IsNominalAdjustmentLedgerType()) {
                                    mSplitState.SetCurrency(LBo.GetForeignCurrencyRate().GetCurrency());
                                }
                            }
                            else {
                                // With no foreign rate, the base currency is shown in the foreign
                                // slot with a rate of 1, so the amount and base amount read as the
                                // same currency.
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetForeignCurrency(mBo.GetBaseCurrency());
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(LBo.GetTotal());
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseAmount(mBo.GetBaseTotalAmount());
                                mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mBo.GetBaseCurrency());

                                {
                                    var one = default(BaseWrapper.VFixed);
                                    try {
                                        one = new BaseWrapper.VFixed(1);
                                        mFrame.VForeignAmountRateBaseAmountPanel1.SetConversionRate(new FrameworkWrapper.ConversionRate(one, false));
                                    }
                                    finally {
                                        (one as System.IDisposable)?.Dispose();
                                    }
                                }
                                if (IsNominalAdjustmentLedgerType()) {
                                    mSplitState.SetCurrency(mBo.GetBaseCurrency());
                                }
                            }
                            // Everything above runs for both ledger types. The branch below only
                            // decides the split data and how the accounts are placed in the
                            // panels.
                            mFrame.JournalNumberEdit.Text = LBo.GetJournalNumber().ToString();
                            // Nominal adjustments post onto general ledger accounts, so only the
                            // source personal account is shown (in panel 2, captioned "Account")
                            // and panel 1 is cleared; otherwise panel 2 shows the source and panel
                            // 1 the destination.
                            if (IsNominalAdjustmentLedgerType()) {
                                // The split state gets the financial year, the entries and the tax
                                // entries of mBo in this order.
                                mSplitState.SetFinancialYear(LBo.GetFinancialYear());
                                mSplitState.SetEntries(mBo.GetEntries());
                                mSplitState.SetTaxEntries(mBo.GetTaxEntries());
                                mFrame.VPersonalAccountBalancePanel_2.SetPersonalAccount(new PersonalAccWrapper.PersonalAccountShort(mBo.GetPersonalAccountFrom()));
                                mFrame.VPersonalAccountBalancePanel_1.SetPersonalAccount((PersonalAccWrapper.PersonalAccountShort)null);
                                ((System.Windows.Forms.Label)mFrame.VPersonalAccountBalancePanel_2.CodeLabel).Text = mAccountNames.Strings[0];
                            }
                            else {
                                mFrame.VPersonalAccountBalancePanel_2.SetPersonalAccount(new PersonalAccWrapper.PersonalAccountShort(mBo.GetPersonalAccountFrom()));
                                mFrame.VPersonalAccountBalancePanel_1.SetPersonalAccount(new PersonalAccWrapper.PersonalAccountShort(mBo.GetPersonalAccountTo()));
                                ((System.Windows.Forms.Label)mFrame.VPersonalAccountBalancePanel_2.CodeLabel).Text = mAccountNames.Strings[1];
                                ((System.Windows.Forms.Label)mFrame.VPersonalAccountBalancePanel_1.CodeLabel).Text = mAccountNames.Strings[2];
                            }
                            // When no document type is stored, a new empty DocumentType is passed
                            // to the panel. RetrieveData treats a new document type from the panel
                            // as none and clears it, which mirrors this step.
                            mFrame.VTaxRegisterAndDocumentTypePanel1.SetOidTaxRegister(LBo.GetOidTaxRegister());
                            if (LBo.HasDocumentType()) {
                                mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(LBo.GetDocumentType());
                            }
                            else {

                                {
                                    var emptyDocumentType = default(NomledgerWrapper.DocumentType);
                                    try {
                                        emptyDocumentType = new NomledgerWrapper.DocumentType();
                                        mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(emptyDocumentType);
                                    }
                                    finally {
                                        (emptyDocumentType as System.IDisposable)?.Dispose();
                                    }
                                }
                            }


                            onStack2 = true;
                        }
                        finally {
                            if (!onStack2) {
                                ((System.IDisposable)LBo)?.Dispose();
                            }
                        }
                    }
                    ((System.IDisposable)LBo)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns immediately when nothing changed, so an untouched view never writes back to mBo.
        /// For nominal adjustments, the split state first collects its entries, they are copied
        /// into mBo, and the temporary vector is released with delVec.
        /// </summary>
        public override void RetrieveData() {
            NomledgerWrapper.NominalTransactionBase LNominalTransactionBase = null;

            if (!mChanged) {
                return;
            }

            if (IsNominalAdjustmentLedgerType()) {
                mSplitState.RetrieveData();
                var nominalLedgerEntries = mSplitState.GetEntries();
                mBo.SetEntries(nominalLedgerEntries);
                NetHelpers.delVec(ref nominalLedgerEntries);
            }

            // Edits go to a copy of the nominal transaction base, and mBo only receives it at
            // SetNominalTransactionBase. If a step before that throws, mBo's base stays unchanged,
            // although nominal entries may already have been set.
            LNominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mBo.GetNominalTransactionBase());
            LNominalTransactionBase.SetDocumentDate(mFrame.DocumentDateDateField.GetVDate());

            {

                // Each text box value is wrapped in a VString, handed to the setter and disposed
                // in the finally.
                var p0 = default(BaseWrapper.VString);

                {
                    try {
                        p0 = new BaseWrapper.VString(mFrame.ReferenceEdit.Text);
                        LNominalTransactionBase.SetReferenceNumber(p0);
                    }
                    finally {
                        (p0 as System.IDisposable)?.Dispose();
                    }
                }
            }

            {

                var p1 = default(BaseWrapper.VString);

                {
                    try {
                        p1 = new BaseWrapper.VString(mFrame.SequenceNumberEdit.Text);
                        LNominalTransactionBase.SetSequenceNumber(p1);
                    }
                    finally {
                        (p1 as System.IDisposable)?.Dispose();
                    }
                }
            }

            {

                var p2 = default(BaseWrapper.VString);

                {
                    try {
                        p2 = new BaseWrapper.VString(mFrame.ProcessIdEdit.Text);
                        LNominalTransactionBase.SetProcessId(p2);
                    }
                    finally {
                        (p2 as System.IDisposable)?.Dispose();
                    }
                }
            }

            {

                var p3 = default(BaseWrapper.VString);

                {
                    try {
                        p3 = new BaseWrapper.VString(mFrame.DetailEdit.Text);
                        LNominalTransactionBase.SetNote(p3);
                    }
                    finally {
                        (p3 as System.IDisposable)?.Dispose();
                    }
                }
            }
            // When a foreign rate exists, a new ForeignCurrencyRate is built from the copy's own
            // rate and set back. The rate itself is not read from the currency panel here.
            if (LNominalTransactionBase.HasForeignCurrencyRate()) {

                {

                    var p4 = default(NomledgerWrapper.ForeignCurrencyRate);

                    {
                        try {
                            p4 = new ForeignCurrencyRate(LNominalTransactionBase.GetForeignCurrencyRate());
                            LNominalTransactionBase.SetForeignCurrencyRate(p4);
                        }
                        finally {
                            (p4 as System.IDisposable)?.Dispose();
                        }
                    }
                }
            }

            LNominalTransactionBase.SetOidTaxRegister(mFrame.VTaxRegisterAndDocumentTypePanel1.GetOidTaxRegister());

            {
                // p3 starts null and is filled by the tax register panel through the ref argument.
                // IsNew then decides between storing the type and clearing it.
                var p3 = default(NomledgerWrapper.DocumentType);

                {
                    try {
                        GetDocumentType(ref p3);

                        if (!p3.IsNew()) {
                            LNominalTransactionBase.SetDocumentType(p3);
                        }
                        else {
                            LNominalTransactionBase.ClearDocumentType();
                        }
                        mBo.SetNominalTransactionBase(LNominalTransactionBase);
                    }
                    finally {
                        (p3 as System.IDisposable)?.Dispose();
                    }
                }
            }
            ((System.IDisposable)LNominalTransactionBase)?.Dispose();
        }
        /// <summary>
        /// The order matters. The company context comes first, then mBo is taken from the data
        /// source before the page choice and FillData, because both depend on
        /// IsNominalAdjustmentLedgerType reading mBo.
        /// </summary>
        public override void Initialize() {

            BaseWrapper.CompanyShort LCompanyShort = null;



            mFrame.SetState(this);

            LCompanyShort = mDocumentController.GetCurrentCompany();
            // The company is applied to the helper and the panels only when CheckCompany accepts
            // it. The split state is refreshed either way.
            if (mStateHelper.CheckCompany(LCompanyShort)) {
                mStateHelper.SetCompanyShort(LCompanyShort);
                mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(LCompanyShort);
                mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompanyShort(mStateHelper.GetCompanyShort());
                mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(NomledgerWrapper.DocumentCategoryEnum.vdcInvest);
                mFrame.VForeignAmountRateBaseAmountPanel1.SetCompanyShort(LCompanyShort);
            }
            mSplitState.CompanySelectionChanged(FrameworkStringLists.NotificationCodeEnum.vncRefresh);
            mBo = mDataSource.GetSelected();
            // Page 0 is used for nominal adjustments and page 1 for all other ledger types.
            if (IsNominalAdjustmentLedgerType()) {
                mFrame.VPageControlWithoutTabs1.ActivePageIndex = 0;
            }
            else {
                mFrame.VPageControlWithoutTabs1.ActivePageIndex = 1;
            }
            // The controller gets mBo before FillData, and UpdateActions runs after the controls
            // are filled.
            mDocumentController.SetBoInterface(mBo);


            FillData();

            mDocumentController.UpdateActions();
        }

        public override string GetId() {
            string @return = STATE_ID;
            return @return;
        }
        /// <summary>
        /// Makes the split state read-only and disables every editable control on the frame, for
        /// both ledger types.
        /// </summary>
        public override void DisableView() {
            mSplitState.SetIsEditable(false);
            mFrame.DocumentDateDateField.Enabled = false;
            mFrame.ReferenceEdit.Enabled = false;
            mFrame.SequenceNumberEdit.Enabled = false;
            mFrame.ProcessIdEdit.Enabled = false;
            mFrame.DetailEdit.Enabled = false;
            mFrame.VForeignAmountRateBaseAmountPanel1.Enabled = false;
            mFrame.JournalNumberEdit.Enabled = false;
            mFrame.VPersonalAccountBalancePanel_1.Enabled = false;
            mFrame.VPersonalAccountBalancePanel_2.Enabled = false;
            mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = false;
        }
        /// <summary>
        /// Reports that this state is never createable.
        /// </summary>
        public override bool IsCreateable() {
            bool @return = false;
            return @return;
        }
        /// <summary>
        /// Returns false while mBo is null. Otherwise it returns true only when the adjustment
        /// ledger type is vltNominal, so any other ledger type counts as a personal-to-personal
        /// adjustment.
        /// </summary>
        public bool IsNominalAdjustmentLedgerType() {
            bool @return = mBo != null ? (mBo.GetAdjustmentLedgerType() == NomledgerWrapper.LedgerTypeEnum.vltNominal ? true : false) : false; ;
            return @return;
        }
        /// <summary>
        /// Serves the balance panels through the interface by exposing the shared document
        /// controller.
        /// </summary>
        public virtual VarCom10.VDocumentController GetDocumentController() {


            VarCom10.VDocumentController @return = mDocumentController;
            return @return;
        }
        /// <summary>
        /// Returns the financial year held by mStateHelper, not the transaction's own financial
        /// year.
        /// </summary>
        public virtual NomledgerWrapper.FinancialYear GetFinancialYear() {


            NomledgerWrapper.FinancialYear @return = mStateHelper.GetFinancialYear();
            return @return;
        }
        public virtual void LoadExceptionHandler(BaseWrapper.VException A_0) {
            base.LoadExceptionHandler(A_0);

        }
        /// <summary>
        /// Takes no action when an account changes.
        /// </summary>
        public virtual void AccountChanged(string name, bool isPersonal) {
        }

        /**
         * Called when about to save
         */
        public override void EnableSave() {
            base.EnableSave();
        }

        /**
         * Selects a nominal account
         * @param selectNominalAccount A select nominal account form
         * @param code                 A nominal account code
         * @param showForced           If forced nominal accounts should be shown
         * @return                     A dialog result
         */
        public virtual System.Windows.Forms.DialogResult SelectNominalAccount(VNomledgerDialogs.TVSelectAccountForm selectNominalAccount, string code, bool showForced) {

            // Returns DialogResult.None without showing the given form.
            var @return = System.Windows.Forms.DialogResult.None;
            return @return;
        }

        /**
         * Selects a personal account
         * @param selectPersonalAccount A select personal account form
         * @param filter                A personal account filter
         * @return                      A dialog result
         */
        public virtual System.Windows.Forms.DialogResult SelectPersonalAccount(VPersonalAccountDialogs.TVSelectPersonalAccountForm selectPersonalAccount, PersonalAccWrapper.PersonalAccountFilter filter, bool showForced) {


            // Like SelectNominalAccount, returns DialogResult.None without showing the given form.
            var @return = System.Windows.Forms.DialogResult.None;
            return @return;
        }

        /**
         * Gets the base currency
         * @return The base currency
         */
        public virtual FrameworkWrapper.VCurrency GetBaseCurrency() {


            // Builds a new VCurrency from the helper's base currency on each call and stores it in
            // mBaseCurrency, which DisposeMembers disposes.
            mBaseCurrency = new VCurrency(mStateHelper.GetBaseCurrency());
            VCurrency @return = mBaseCurrency;
            return @return;
        }

        /**
         * Returns true if it HasNominal
         */
        public virtual bool HasNominal() {


            // Always reports that a nominal part exists.
            bool @return = true;
            return @return;
        }

        /**
         * Called when locale change is ended
         */
        public override void EndLocaleUpdate() {
            // After the base locale update, the captions are reapplied from mAccountNames using
            // the same index rule as FillData: index 0 for nominal, and 1 and 2 otherwise.
            base.EndLocaleUpdate();
            if (IsNominalAdjustmentLedgerType()) {
                ((System.Windows.Forms.Label)mFrame.VPersonalAccountBalancePanel_2.CodeLabel).Text = mAccountNames.Strings[0];
            }
            else {
                ((System.Windows.Forms.Label)mFrame.VPersonalAccountBalancePanel_2.CodeLabel).Text = mAccountNames.Strings[1];
                ((System.Windows.Forms.Label)mFrame.VPersonalAccountBalancePanel_1.CodeLabel).Text = mAccountNames.Strings[2];
            }

        }
        public void ReloadComboBoxes() {
        }
        /// <summary>
        /// Delegates action updates only to the split state.
        /// </summary>
        public override void UpdateActions() {
            mSplitState.UpdateActions();
        }

        /**
         * Returns the print callback
         * @return The PrintCallback
         */
        public override BaseWrapper.VPrintCallback GetPrintCallback() {
                    // Prints mBo's nominal transaction base with no specific document type, using
                    // the export format of the print helper installed in the constructor.
                    var print = mBo.GetNominalTransactionBase().Print(PrintDocumentTypeEnum.vpdtNone, mPrintHelper.GetReportExportFormat());
                    return print;

        }

        /**
         * Returns true if it is printable
         * @return True if it is printable
         */
        public override bool IsPrintable() {


            // Always reports the transaction as printable.
            bool @return = true;
            return @return;
        }
        private void GetDocumentType(ref NomledgerWrapper.DocumentType documentType) {
            // Lets the tax register panel fill or replace the document type passed by reference.
            mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentType(ref documentType);
        }
        /// <summary>
        /// Runs only for nominal adjustments. It builds one TaxCodeWithAccount per tax entry from
        /// that entry's tax code and account, so two tax entries give a list of two. It wraps the
        /// list in a string list flagged for input or output tax and hands it to the split state as
        /// the valid choices.
        /// </summary>
        private void InitializeTax(BaseWrapper.VDate date) {
            NomledgerWrapper.NominalTransactionBase LBase = null;
            NomledgerWrapper.NominalLedgerEntry LEntry = null;
            List<NomledgerWrapper.TaxCodeWithAccount> LTaxCodeList = null;
            List<NomledgerWrapper.NominalLedgerEntry> LTaxEntries = null;
            NomledgerWrapper.TaxCodeWithAccount LTaxCodeAccount = null;

            // For other ledger types nothing is built, and mAdjustmentTaxCodeWithAccountStringList
            // keeps whatever value it had.
            if (IsNominalAdjustmentLedgerType()) {
                LTaxEntries = mBo.GetTaxEntries();
                LTaxCodeList = new System.Collections.Generic.List<NomledgerWrapper.TaxCodeWithAccount>();

                {
                    bool onStack1 = false;
                    try {
                        LBase = new NomledgerWrapper.NominalTransactionBase(mBo.GetNominalTransactionBase());
                        for (int i = 0; i < LTaxEntries.Count; i++) {
                            LEntry = LTaxEntries[i];
                            LTaxCodeAccount = new NomledgerWrapper.TaxCodeWithAccount(LEntry.GetTaxCode(), LEntry.GetAccount());
                            LTaxCodeList.Add(LTaxCodeAccount);
                        }
                        mAdjustmentTaxCodeWithAccountStringList = new NomledgerStringLists.AdjustmentTaxCodeWithAccountStringList(LTaxCodeList);
                        mAdjustmentTaxCodeWithAccountStringList.SetInputTax(IsInputTax());

                        mSplitState.SetValidTaxCodeWithAccountStringList(mAdjustmentTaxCodeWithAccountStringList);

                        onStack1 = true;
                    }
                    finally {
                        if (!onStack1) {
                            ((System.IDisposable)LBase)?.Dispose();
                        }
                    }
                }
                ((System.IDisposable)LBase)?.Dispose();
            }
        }

        private bool IsPaymentOrReceipt() {


            // Returns true unconditionally.
            bool @return = true;
            return @return;
        }
        private bool IsInputTax() {


            // Reads the input tax flag from mBo's nominal transaction base, so mBo must be set.
            // InitializeTax only calls it inside the nominal branch, where mBo is known to be
            // non-null.
            bool @return = mBo.GetNominalTransactionBase().IsInputTax();
            return @return;
        }

    #region data
    /// <summary>
    /// Replaced on each GetBaseCurrency call and disposed in DisposeMembers.
    /// </summary>
    FrameworkWrapper.VCurrency mBaseCurrency;
    TVPersonalAccountAdjustmentTransactionDetailPanel mFrame;
    NomledgerHelpers.VAccountingStateHelper mStateHelper;
    /// <summary>
    /// Null until InitializeTax runs for a nominal adjustment, and then shared with the split state
    /// as its list of valid tax codes.
    /// </summary>
    NomledgerStringLists.AdjustmentTaxCodeWithAccountStringList mAdjustmentTaxCodeWithAccountStringList;
    BaseWrapper.VDate mTaxDate;
    Nomledger.NominalLedgerSplitState mSplitState;
    VarCom10.TTntStringList mAccountNames;
    #endregion
}
}
