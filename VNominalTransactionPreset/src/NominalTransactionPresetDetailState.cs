/*
 * Binds one nominal transaction preset to its detail frame. It fills the code, description,
 * changeable flag, split type, document type and tax type controls from the business object, and
 * writes them back when something has changed. Entry lines are handled by an owned
 * NominalLedgerSplitState, which is a child state of the document controller and reports to this
 * state as a data-changed listener. Combo boxes are filled from registered string lists and tied
 * to enum values by position. InitializeTax is rerun with the helper's date after a load, a
 * document or tax type change, and a company change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using VarCom10;
using FrameworkStringLists;
using NomledgerStringLists;

namespace VNominalTransactionPreset
{
    public partial class NominalTransactionPresetDetailState : VDetailState
    <
        TransactionPreset,
        EmptyData
    >, DataChangedListenerInterface<int>
    {
        /// <summary>
        /// Identifier returned by GetId, through which the document controller tells this state
        /// apart from others.
        /// </summary>
        public static string STATE_ID = "NominalTransactionPresetDetailState";

        private VDate mTaxDate;
        private TVNominalTransactionPresetDetailFrame mFrame;
        /// <summary>
        /// Owned split state that edits the preset's entry lines. It is created in the constructor,
        /// listened to through DataChanged, and released in ReleaseResources.
        /// </summary>
        private Nomledger.NominalLedgerSplitState mSplitState;
        private NominalLedgerTransaction mTransaction;
        private ProjectCodeStringList mProjectCodeStrings;
        private TransactionPresetTypeStringList mTransactionPresetTypeStringList;
        private NomledgerHelpers.VAccountingStateHelper mStateHelper;
        private TTntStringList mTaxTypeStringList;
        /// <summary>
        /// Per-company cached tax-code lists, one input and one output list per document kind. They
        /// start as null, which is why every release uses a null-conditional call.
        /// </summary>
        private NLTaxCodeWithAccountStringList mNLInputTaxCodeWithAccountStringList;
        private NLTaxCodeWithAccountStringList mNLOutputTaxCodeWithAccountStringList;
        private AdjustmentTaxCodeWithAccountStringList mAdjustmentInputTaxCodeWithAccountStringList;
        private AdjustmentTaxCodeWithAccountStringList mAdjustmentOutputTaxCodeWithAccountStringList;
        private InvoiceTaxCodeWithAccountStringList mSalesInvoiceInputTaxCodeWithAccountStringList;
        private InvoiceTaxCodeWithAccountStringList mSalesInvoiceOutputTaxCodeWithAccountStringList;
        private InvoiceTaxCodeWithAccountStringList mPurchaseInvoiceInputTaxCodeWithAccountStringList;
        private InvoiceTaxCodeWithAccountStringList mPurchaseInvoiceOutputTaxCodeWithAccountStringList;
        private CashTransactionTaxCodeWithAccountStringList mCashInputTaxCodeWithAccountStringList;
        private CashTransactionTaxCodeWithAccountStringList mCashOutputTaxCodeWithAccountStringList;
        /// <summary>
        /// Optional flags for each document kind. CheckCompany clears them so that values tied to
        /// the previous company are not kept.
        /// </summary>
        private OptBool mCurrentNLInputTax;
        private OptBool mCurrentAdjustmentInputTax;
        private OptBool mCurrentCashInputTax;
        private OptBool mCurrentSalesInvoiceInputTax;
        private OptBool mCurrentPurchaseInvoiceInputTax;

        /// <summary>
        /// Sets up the split state and the three combo boxes. The ok flag makes the finally block
        /// call base.Dispose(true) only when setup throws, and the exception still propagates. This
        /// path does not run ReleaseResources.
        /// </summary>
        public NominalTransactionPresetDetailState(TVNominalTransactionPresetDetailFrame frame,
          NominalTransactionPresetController controller,
          DataSource<NomledgerWrapper.TransactionPreset, EmptyData> dataSource)
            : base(controller, dataSource)
        {
            mTaxDate = new VDate("");
            mFrame = frame;
            mSplitState = null;
            mTransaction = null;
            mNLInputTaxCodeWithAccountStringList = null;
            mNLOutputTaxCodeWithAccountStringList = null;
            mAdjustmentInputTaxCodeWithAccountStringList = null;
            mAdjustmentOutputTaxCodeWithAccountStringList = null;
            mSalesInvoiceInputTaxCodeWithAccountStringList = null;
            mSalesInvoiceOutputTaxCodeWithAccountStringList = null;
            mPurchaseInvoiceInputTaxCodeWithAccountStringList = null;
            mPurchaseInvoiceOutputTaxCodeWithAccountStringList = null;
            mCashInputTaxCodeWithAccountStringList = null;
            mCashOutputTaxCodeWithAccountStringList = null;
            mCurrentNLInputTax = new OptBool();
            mCurrentAdjustmentInputTax = new OptBool();
            mCurrentCashInputTax = new OptBool();
            mCurrentSalesInvoiceInputTax = new OptBool();
            mCurrentPurchaseInvoiceInputTax = new OptBool();

            bool ok = false;
            try
            {
                mStateHelper = new NomledgerHelpers.VAccountingStateHelper();
                // The split state works on the frame's split panel and shares the document
                // controller and helper with this state. Its final argument is false.
                mSplitState = new Nomledger.NominalLedgerSplitState(mFrame.NominalAccountSplitPanel1, mDocumentController, mStateHelper, false);
                // Registering this state as listener routes split edits to DataChanged, which
                // enables saving and refreshes the sums.
                mSplitState.AddDataChangedListener(this);
                // Preset entries are edited without tax, discount, default gross or post
                // description, and the split state is told it is editing a preset rather than a
                // posted transaction.
                mSplitState.SetWithTax(false);
                mSplitState.SetDiscountable(false);
                mSplitState.SetDefaultGross(false);
                mSplitState.PostDescriptionArea = PostDescriptionAreaEnum.Pd_No;
                mDocumentController.AddState(mSplitState);
                mSplitState.SetEditingPreset(true);

                mProjectCodeStrings = new ProjectCodeStringList();
                // The combo items are copied from the string list, so a combo position and a list
                // index mean the same value. FillData and RetrieveData rely on this.
                mFrame.AmountPercentageComboBox.Items.AddRange(mProjectCodeStrings.Strings.ToArray());
                // Registering the list with the translator under a key lets its strings be
                // localised. TranslationStarted then copies them into the combo again.
                GetTranslator().Register(mProjectCodeStrings, "splittype");

                mTransactionPresetTypeStringList = new TransactionPresetTypeStringList();
                mFrame.DocumentTypeComboBox.Items.AddRange(mTransactionPresetTypeStringList.Strings.ToArray());
                GetTranslator().Register(mTransactionPresetTypeStringList, "transactiontype");

                mFrame.VTransactionSumPanel1.SetJournalNumberVisible(false);

                mTaxTypeStringList = new VarCom10.TTntStringList();
                // Positions 0, 1 and 2 (blank, Input, Output) are the integer values of
                // TransactionPresetTaxTypeEnum as FillData and RetrieveData use them. Inserting an
                // item would shift that mapping.
                mTaxTypeStringList.Add(" ");
                mTaxTypeStringList.Add("Input");
                mTaxTypeStringList.Add("Output");
                mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
                mFrame.TaxTypeComboBox.SelectedIndex = 0;
                GetTranslator().Register(mTaxTypeStringList, "TaxTypeStringList");

                ok = true;
            }
            finally
            {
                if (!ok)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseResources()
        {
            mCurrentAdjustmentInputTax?.Dispose();
            mCurrentNLInputTax?.Dispose();
            mCurrentCashInputTax?.Dispose();
            mCurrentSalesInvoiceInputTax?.Dispose();
            mCurrentPurchaseInvoiceInputTax?.Dispose();
            mTaxDate?.Dispose();
            mCashInputTaxCodeWithAccountStringList?.Dispose();
            mCashOutputTaxCodeWithAccountStringList?.Dispose();
            mAdjustmentInputTaxCodeWithAccountStringList?.Dispose();
            mAdjustmentOutputTaxCodeWithAccountStringList?.Dispose();
            mNLInputTaxCodeWithAccountStringList?.Dispose();
            mNLOutputTaxCodeWithAccountStringList?.Dispose();
            mSalesInvoiceInputTaxCodeWithAccountStringList?.Dispose();
            mSalesInvoiceOutputTaxCodeWithAccountStringList?.Dispose();
            mPurchaseInvoiceInputTaxCodeWithAccountStringList?.Dispose();
            mPurchaseInvoiceOutputTaxCodeWithAccountStringList?.Dispose();
            mStateHelper?.Dispose();
            mProjectCodeStrings?.Dispose();
            mTransactionPresetTypeStringList?.Dispose();
            mTransaction?.Dispose();

            mSplitState?.RemoveDataChangedListener(this);
            mSplitState?.Dispose();
        }

        public override TVTranslator GetTranslator()
        {
            TVTranslator result = mFrame.Translator;
            return result;
        }

        /// <summary>
        /// Copies the business object into the controls while a Guard on the document controller is
        /// held. The guard is disposed exactly once: in finally if a step throws, otherwise after
        /// the block.
        /// </summary>
        public override void FillData()
        {
            int loc_NewIndex;
            VDate loc_TaxDate = null;

            Guard loc_DocumentGuard = new Guard(this.mDocumentController);
            bool ok = false;
            try
            {
                mFrame.CodeEdit.Text = mBo.GetCode().ToString();
                mFrame.DescriptionEdit.Text = mBo.GetDescription().ToString();
                mFrame.ChangeableCheckBox.Checked = mBo.IsChangeable();

                // A split type the list does not know (GetIndex gives -1) falls back to position
                // 0. Position 1 means percentage, so for example index 1 switches the split state
                // into percentage mode.
                loc_NewIndex = mProjectCodeStrings.GetIndex(mBo.GetSplitType());
                if (loc_NewIndex == -1)
                {
                    loc_NewIndex = 0;
                }
                mFrame.AmountPercentageComboBox.SelectedIndex = loc_NewIndex;
                mSplitState.SetPercentage(loc_NewIndex == 1);

                loc_NewIndex = mTransactionPresetTypeStringList.GetIndex(mBo.GetTransactionPresetType());
                mFrame.DocumentTypeComboBox.SelectedIndex = loc_NewIndex;
                mSplitState.SetIsNLPreset(mBo.GetTransactionPresetType() == TransactionPresetTypeEnum.Tpt_NL);
                SetType(mBo.GetTransactionPresetType());
                // The stored tax type is used directly as the combo position, so Output shows as
                // item 2 of the blank, Input, Output list.
                mFrame.TaxTypeComboBox.SelectedIndex = (int)mBo.GetTaxType();
                // GetDate fills loc_TaxDate by reference. The inner try disposes it if
                // InitializeTax throws, and the line after the block disposes it on success.
                mStateHelper.GetDate(ref loc_TaxDate);

                bool ok2 = false;
                try
                {
                    InitializeTax(loc_TaxDate);
                    ok2 = true;
                }
                finally
                {
                    if (!ok2)
                        loc_TaxDate.Dispose();
                }

                loc_TaxDate.Dispose();

                // The entries are loaded last, after percentage mode and the NL flag are set on
                // the split state.
                mSplitState.SetEntryPresets(mBo.GetEntries());

                ok = true;
            }
            finally
            {
                if (!ok) loc_DocumentGuard.Dispose();
            }

            loc_DocumentGuard.Dispose();
        }

        /// <summary>
        /// Writes the controls back into the business object. It does nothing when mChanged is
        /// false, so an unedited preset keeps its stored values untouched.
        /// </summary>
        public override void RetrieveData()
        {
            VString loc_Code;
            VString loc_Description;
            int loc_ListIndex;
            List<NominalEntryPreset> loc_Entries = null;

            if (!mChanged)
                return;

            // Each VString is built from the edit text and disposed as soon as its setter returns.
            using (loc_Code = new VString(mFrame.CodeEdit.Text))
            {
                mBo.SetCode(loc_Code);
            }

            using (loc_Description = new VString(mFrame.DescriptionEdit.Text))
            {
                mBo.SetDescription(loc_Description);
            }

            mBo.SetChangeable(mFrame.ChangeableCheckBox.Checked);
            mBo.SetSplitType(mProjectCodeStrings.GetEnum(mFrame.AmountPercentageComboBox.SelectedIndex));

            // Like the split type, the document type is mapped back by index rather than by
            // display text.
            mBo.SetTransactionPresetType(mTransactionPresetTypeStringList.GetEnum(mFrame.DocumentTypeComboBox.SelectedIndex));
            // This is the reverse of the index-to-enum mapping in FillData: the selected position
            // of the blank, Input, Output list is cast straight to the enum (no selection is blank).
            mBo.SetTaxType((TransactionPresetTaxTypeEnum)Math.Max(0, mFrame.TaxTypeComboBox.SelectedIndex));

            // Entries are rebuilt rather than merged. All stored entries are removed, the split
            // state first commits its grid through RetrieveData, and then every entry preset it
            // returns is added in order.
            mBo.RemoveAllEntries();
            mSplitState.RetrieveData();

            loc_Entries = mSplitState.GetEntryPresets();

            for (loc_ListIndex = 0; loc_ListIndex < loc_Entries.Count; loc_ListIndex++)
            {
                mBo.AddEntry(loc_Entries[loc_ListIndex]);
            }
        }

        public override String GetId()
        {
            string result = NominalTransactionPresetDetailState.STATE_ID;
            return result;
        }

        /// <summary>
        /// Listener callback from the split state. While the controller is in an update, for
        /// example during FillData, it does nothing. Otherwise any change enables saving, and only
        /// UPDATE_ALL also recomputes the sum panel.
        /// </summary>
        public virtual void DataChanged(int updateKind)
        {
            if (!mDocumentController.IsInUpdate())
            {
                EnableSave();
                if (updateKind == Nomledger.NominalLedgerSplitState.UPDATE_ALL)
                {
                    UpdateSums();
                }
            }
        }

        /// <summary>
        /// The sum panel is told about the locale change before the base finishes the locale
        /// update.
        /// </summary>
        public override void EndLocaleUpdate()
        {
            mFrame.VTransactionSumPanel1.LocaleChanged();
            base.EndLocaleUpdate();
        }

        /// <summary>
        /// The company cannot be chosen from this state.
        /// </summary>
        public override bool IsCompanySelectable()
        {
            return false;
        }

        /// <summary>
        /// Turns editing of every header control and of the split grid on or off together.
        /// </summary>
        public override void EnableView(bool enable)
        {
            mFrame.CodeEdit.Enabled = enable;
            mFrame.DescriptionEdit.Enabled = enable;
            mFrame.ChangeableCheckBox.Enabled = enable;
            mFrame.DocumentTypeComboBox.Enabled = enable;
            mFrame.TaxTypeComboBox.Enabled = enable;

            mFrame.AmountPercentageComboBox.Enabled = enable;

            mSplitState.SetIsEditable(enable);
        }

        public override void UpdateActions()
        {
            mSplitState.UpdateActions();
        }

        /// <summary>
        /// Ignored while the controller is updating. Otherwise the split state is switched between
        /// amount and percentage, and the totals are redrawn so they show the matching unit.
        /// </summary>
        public void AmountPercentageComboBoxChange()
        {
            if (!mDocumentController.IsInUpdate())
            {
                mSplitState.SetPercentage(IsPercentage());
                UpdateSums();
            }
        }

        /// <summary>
        /// On a user change, maps the selected position to a preset type, tells the split state
        /// whether it is an NL preset, and reruns InitializeTax with a date from the helper. That
        /// date is disposed on both the success and the failure path.
        /// </summary>
        public void DocumentTypeComboBoxChange()
        {
            VDate loc_TaxDate = null;

            if (!mDocumentController.IsInUpdate())
            {
                int mNewIndex = mFrame.DocumentTypeComboBox.SelectedIndex;
                SetType(mTransactionPresetTypeStringList.GetEnum(mNewIndex));
                mStateHelper.GetDate(ref loc_TaxDate);

                bool ok = false;
                try
                {
                    InitializeTax(loc_TaxDate);
                    ok = true;
                }
                finally
                {
                    if (!ok)
                        loc_TaxDate.Dispose();
                }

                loc_TaxDate.Dispose();
            }
        }

        /// <summary>
        /// Focus goes to the code field only after the base has created the state.
        /// </summary>
        public override void Create()
        {
            base.Create();
            mFrame.CodeEdit.Focus();
        }

        /// <summary>
        /// Only the split state's values are checked, and only if it exists.
        /// </summary>
        public override void CheckValues()
        {
            if (mSplitState != null)
                mSplitState.CheckValues();
        }

        /// <summary>
        /// Rebuilds each combo from its translated string list. The selected position is saved
        /// first because clearing the items resets the selection; it is restored by index, which
        /// works because translation keeps each list's order.
        /// </summary>
        public override void TranslationStarted()
        {
            int selection = mFrame.AmountPercentageComboBox.SelectedIndex;

            mFrame.AmountPercentageComboBox.Items.Clear();
            mFrame.AmountPercentageComboBox.Items.AddRange(mProjectCodeStrings.Strings.ToArray());
            mFrame.AmountPercentageComboBox.SelectedIndex = selection;

            selection = mFrame.DocumentTypeComboBox.SelectedIndex;

            mFrame.DocumentTypeComboBox.Items.Clear();
            mFrame.DocumentTypeComboBox.Items.AddRange(mTransactionPresetTypeStringList.Strings.ToArray());
            mFrame.DocumentTypeComboBox.SelectedIndex = selection;

            selection = mFrame.TaxTypeComboBox.SelectedIndex;

            mFrame.TaxTypeComboBox.Items.Clear();
            mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
            mFrame.TaxTypeComboBox.SelectedIndex = selection;
        }

        /// <summary>
        /// Reruns InitializeTax when the tax type combo loses focus, unless the controller is
        /// updating. It uses the same date handling as DocumentTypeComboBoxChange.
        /// </summary>
        public void TaxTypeComboBoxExit()
        {
            VDate loc_TaxDate = null;

            if (!mDocumentController.IsInUpdate())
            {
                mStateHelper.GetDate(ref loc_TaxDate);
                bool ok = false;
                try
                {
                    InitializeTax(loc_TaxDate);
                    ok = true;
                }
                finally
                {
                    if (!ok)
                        loc_TaxDate.Dispose();
                }
                loc_TaxDate.Dispose();
            }
        }

        /// <summary>
        /// Builds the totals from the split state's debit sum, credit sum and out-of-balance. It
        /// then hands them to the sum panel wrapped in a TransactionSumData that is disposed
        /// straight after.
        /// </summary>
        private void UpdateSums()
        {
            NomledgerComponents.SumTotals loc_Totals = null;
            VFixed loc_TotalSum = null;
            VFixed loc_Credit = null;
            VFixed loc_OutOfBalance = null;

            try
            {
                // If there is no split state, loc_Totals stays null and the panel is given null
                // totals.
                loc_Totals = null;

                if (mSplitState != null)
                {
                    loc_Totals = new NomledgerComponents.SumTotals();
                    // Each VFixed is filled by reference, copied into the totals with op_Assign,
                    // then disposed. The ok flag disposes it in finally only when the copy throws.
                    mSplitState.GetDebitSum(ref loc_TotalSum);

                    bool ok = false;
                    try
                    {
                        loc_Totals.mDebitSum.op_Assign(loc_TotalSum);
                        ok = true;
                    }
                    finally
                    {
                        if (!ok)
                        {
                            loc_TotalSum.Dispose();
                        }
                    }

                    loc_TotalSum.Dispose();

                    mSplitState.GetCreditSum(ref loc_Credit);

                    ok = false;
                    try
                    {
                        loc_Totals.mCreditSum.op_Assign(loc_Credit);
                        ok = true;
                    }
                    finally
                    {
                        if (!ok)
                        {
                            loc_Credit.Dispose();
                        }
                    }

                    loc_Credit.Dispose();

                    mSplitState.GetOutOfBalance(ref loc_OutOfBalance);

                    ok = false;
                    try
                    {
                        loc_Totals.mOutOfBalanceSum.op_Assign(loc_OutOfBalance);
                        ok = true;
                    }
                    finally
                    {
                        if (!ok)
                        {
                            loc_OutOfBalance.Dispose();
                        }
                    }

                    loc_OutOfBalance.Dispose();

                    // In percentage mode the figures are shares rather than money, so the totals
                    // get a currency whose code is "%" in place of the split state's currency.
                    if (IsPercentage())
                    {
                        loc_Totals.mCurrency = new VCurrency();
                        loc_Totals.mCurrency.Code = "%";
                    }
                    else
                    {

                        loc_Totals.mCurrency = new VCurrency(mSplitState.GetCurrency());
                    }
                }

                using (NomledgerComponents.TransactionSumData loc_SumData = new NomledgerComponents.TransactionSumData(loc_Totals, null))
                {
                    mFrame.VTransactionSumPanel1.SetTransactionSumData(loc_SumData, true);
                }
            }
            catch (BaseWrapper.VException)
            {
            }
        }

        /// <summary>
        /// Runs only when the helper's CheckCompany returns true for the controller's current
        /// company. Under a Guard it then switches the helper to that company and resets all
        /// company-bound tax state.
        /// </summary>
        private void CheckCompany()
        {
            BaseWrapper.CompanyShort loc_Company = null;
            VDate loc_TaxDate = null;
            Guard loc_DocumentGuard = null;

            loc_Company = mDocumentController.GetCurrentCompany();

            if (mStateHelper.CheckCompany(loc_Company))
            {
                loc_DocumentGuard = new Guard(mDocumentController);

                bool guardOk = false;
                try
                {
                    mStateHelper.SetCompanyShort(loc_Company);

                    // Every cached tax-code list is disposed and set to null, so that none built
                    // for the previous company remains.
                    mCashInputTaxCodeWithAccountStringList?.Dispose();
                    mCashInputTaxCodeWithAccountStringList = null;

                    mCashOutputTaxCodeWithAccountStringList?.Dispose();
                    mCashOutputTaxCodeWithAccountStringList = null;

                    mAdjustmentInputTaxCodeWithAccountStringList?.Dispose();
                    mAdjustmentInputTaxCodeWithAccountStringList = null;

                    mAdjustmentOutputTaxCodeWithAccountStringList?.Dispose();
                    mAdjustmentOutputTaxCodeWithAccountStringList = null;

                    mNLInputTaxCodeWithAccountStringList?.Dispose();
                    mNLInputTaxCodeWithAccountStringList = null;

                    mNLOutputTaxCodeWithAccountStringList?.Dispose();
                    mNLOutputTaxCodeWithAccountStringList = null;

                    mSalesInvoiceInputTaxCodeWithAccountStringList?.Dispose();
                    mSalesInvoiceInputTaxCodeWithAccountStringList = null;

                    mSalesInvoiceOutputTaxCodeWithAccountStringList?.Dispose();
                    mSalesInvoiceOutputTaxCodeWithAccountStringList = null;

                    mPurchaseInvoiceInputTaxCodeWithAccountStringList?.Dispose();
                    mPurchaseInvoiceInputTaxCodeWithAccountStringList = null;

                    mPurchaseInvoiceOutputTaxCodeWithAccountStringList?.Dispose();
                    mPurchaseInvoiceOutputTaxCodeWithAccountStringList = null;

                    mCurrentNLInputTax.Clear();
                    mCurrentAdjustmentInputTax.Clear();
                    mCurrentCashInputTax.Clear();
                    mCurrentSalesInvoiceInputTax.Clear();
                    mCurrentPurchaseInvoiceInputTax.Clear();

                    // The split state receives the company's index in the controller's list before
                    // tax is set up again.
                    mSplitState.CompanySelectionChanged(mDocumentController.GetCompanyShortIndex(loc_Company));

                    mStateHelper.GetDate(ref loc_TaxDate);

                    bool ok = false;
                    try
                    {
                        InitializeTax(loc_TaxDate);
                        ok = true;
                    }
                    finally
                    {
                        if (!ok)
                            loc_TaxDate.Dispose();
                    }

                    loc_TaxDate.Dispose();
                    // After InitializeTax, the split state's first-gross setting is turned off.
                    mSplitState.SetFirstGross(false);
                    guardOk = true;
                }
                finally
                {
                    if (!guardOk)
                        loc_DocumentGuard.Dispose();
                }

                loc_DocumentGuard.Dispose();
            }
        }

        /// <summary>
        /// Position 1 of the amount/percentage combo means percentage. Any other position,
        /// including no selection, means amount.
        /// </summary>
        private bool IsPercentage()
        {
            bool result;

            if (mFrame.AmountPercentageComboBox.SelectedIndex == 1)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private void SetType(NomledgerWrapper.TransactionPresetTypeEnum presetType)
        {
            mSplitState.SetIsNLPreset(presetType == TransactionPresetTypeEnum.Tpt_NL);
        }

        /// <summary>
        /// With disposing set, owned objects are released first, and the finally block makes sure
        /// base.Dispose(true) still runs if a release throws. From a finalizer, only the base is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseResources();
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
