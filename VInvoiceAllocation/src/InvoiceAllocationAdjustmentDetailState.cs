/*
 * Edits one personal account adjustment transaction. The adjustment belongs either to a whole
 * invoice allocation or to the currently selected open item, and
 * mParent.IsInvoiceAllocationAdjustment() decides which. Initialize builds a working copy in
 * mPaat, taken from the stored adjustment or created new and sized from the balance or residue. It
 * then fills the panel through FillData and configures the nominal ledger split, whose first line
 * is a locked control account line. Amount, date, document type and tax type handlers keep the
 * stored total, the first split line, the control account and the tax code lists in step.
 * Navigation commits through CheckAndSetAdjustment, which checks the split balance, copies fields
 * into mPaat with RetrieveData, attaches it to the allocation or open item, and then disposes and
 * clears mPaat.
 */
using System;
using System.Collections.Generic;

namespace VInvoiceAllocation
{
    public partial class InvoiceAllocationAdjustmentDetailState : VarCom10.VDetailState<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData>, VarCom10.DataChangedListenerInterface<int>
    {
        /// <summary>
        /// Working copy of the adjustment being edited. It is null before Initialize and again
        /// after CheckAndSetAdjustment has attached it, which is why AmountChanged, IsPrintable and
        /// the item navigation methods test for null first.
        /// </summary>
        private PersonalAccWrapper.PersonalAccountAdjustmentTransaction mPaat = null;
        /// <summary>
        /// Parent allocation state. It supplies the editing mode, the balances and the tax type
        /// rules, and it is also marked saveable whenever this state is.
        /// </summary>
        private InvoiceAllocationDetailState mParent = null;
        private TVInvoiceAllocationAdjustmentDetailPanel mFrame;
        /// <summary>
        /// Currency list shared by the document controller. FillData maps the transaction's
        /// currency to a combo index through it.
        /// </summary>
        private FrameworkStringLists.CurrencyStringList mCurrencyStringList = null;
        /// <summary>
        /// Split grid state created in the constructor. This state is registered as its change
        /// listener, and its first line is the control account line.
        /// </summary>
        private Nomledger.NominalLedgerSplitState mNominalLedgerSplitState = null;
        /// <summary>
        /// Total of the adjustment as loaded, or zero for a new one. CheckAmount adds it to the
        /// residue to get the highest amount allowed.
        /// </summary>
        private BaseWrapper.VFixed mOriginalAmount;
        /// <summary>
        /// Holds the current company and jurisdiction. The split state uses the same instance, and
        /// CheckCompany refreshes it.
        /// </summary>
        private NomledgerHelpers.VAccountingStateHelper mStateHelper = null;
        /// <summary>
        /// Preset list for the current company. It is rebuilt only when CheckCompany detects a
        /// different company.
        /// </summary>
        private NomledgerStringLists.AdjustmentPresetStringList mAdjustmentPresetStringList = null;
        /// <summary>
        /// Whether the sequence number may be typed. InitSequenceNumber recomputes it from the
        /// numbering setup each time it runs.
        /// </summary>
        private bool mEnableSequenceNumber = true;
        /// <summary>
        /// Message texts for this state. Index 0 is the text of the out-of-balance question in
        /// CheckAndSetAdjustment.
        /// </summary>
        private VarCom10.TTntStringList mStringList;
        /// <summary>
        /// Print helper. Initialize replaces it on every call.
        /// </summary>
        private VarCom10.VPrintHelper mPrintHelper = null;
        /// <summary>
        /// Tax type texts. Their order fixes the combo indexes that FillData, IsInputTax and
        /// TaxTypeComboBoxExit compare against: 0 blank, 1 Input, 2 Output.
        /// </summary>
        private VarCom10.TTntStringList mTaxTypeStringList;
        /// <summary>
        /// Input and output tax code lists for the current company. CheckCompany disposes and nulls
        /// both when the company changes.
        /// </summary>
        private NomledgerStringLists.AdjustmentTaxCodeWithAccountStringList mAdjustmentInputTaxCodeWithAccountStringList = null;
        private NomledgerStringLists.AdjustmentTaxCodeWithAccountStringList mAdjustmentOutputTaxCodeWithAccountStringList = null;
        /// <summary>
        /// List built in InitializeTax from the open item's residue adjustment tax codes. It is
        /// disposed and replaced each time that path runs.
        /// </summary>
        private NomledgerStringLists.AdjustmentTaxCodeWithAccountStringList mTaxCodeWithAccountStringList = null;
        /// <summary>
        /// Cleared by CheckCompany when the company changes.
        /// </summary>
        private BaseWrapper.OptBool mCurrentAdjustmentInputTax = new BaseWrapper.OptBool();
        /// <summary>
        /// Set by DisableView and cleared by EnableView. InitSequenceNumber reads it so that a
        /// disabled view keeps the sequence field disabled.
        /// </summary>
        private bool mViewDisabled = false;

        /// <summary>
        /// The frame is stored before the try block because GetTranslator reads mFrame.VTranslator1
        /// while the constructor runs.
        /// </summary>
        public InvoiceAllocationAdjustmentDetailState(TVInvoiceAllocationAdjustmentDetailPanel frame, VarCom10.VDocumentController controller, VarCom10.DataSource<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData> dataSource, InvoiceAllocationDetailState parent, bool enableDialogs) : base(controller, dataSource)
        {
            mParent = parent;
            mFrame = frame;

            try
            {
                mStateHelper = new NomledgerHelpers.VAccountingStateHelper();
                // The split state draws on the frame's split panel and shares mStateHelper with
                // this state.
                mNominalLedgerSplitState = new Nomledger.NominalLedgerSplitState(mFrame.NominalAccountSplitPanel1, mDocumentController, mStateHelper, enableDialogs);
                mNominalLedgerSplitState.PostDescriptionArea = NomledgerWrapper.PostDescriptionAreaEnum.Pd_Project;
                // Adding the split state to the controller lets the controller manage it.
                // Registering this state as its listener routes every split change to DataChanged,
                // which calls EnableSave.
                mDocumentController.AddState(mNominalLedgerSplitState);
                mNominalLedgerSplitState.AddDataChangedListener(this);
                // Tax and discount stay off until Initialize asks the jurisdiction whether
                // adjustments carry tax.
                mNominalLedgerSplitState.SetWithTax(false);
                mNominalLedgerSplitState.SetDiscountable(false);

                string tmpString = "CurrencyStringList";
                // The list is fetched by name through a ref string parameter, so the name is
                // placed in a local first.
                mCurrencyStringList = (FrameworkStringLists.CurrencyStringList)mDocumentController.GetStringList(ref tmpString);
                mFrame.CurrencyComboBox.VItems = mCurrencyStringList;
                // A placeholder selection. FillData later selects the transaction's real currency.
                mFrame.CurrencyComboBox.SelectedIndex = 0;

                mStringList = new VarCom10.TTntStringList();
                // CheckAndSetAdjustment reads this text by index 0, so new entries must go after
                // it. Registering the list lets the translator replace the text.
                mStringList.Add("Adjustment isn't balanced!");
                GetTranslator().Register(mStringList, "InvoiceAllocationAdjustmentStringList");

                mOriginalAmount = new BaseWrapper.VFixed(0);

                // Kept hidden here. Initialize decides its visibility once the company and
                // jurisdiction are known.
                mFrame.TaxTypePanel.Visible = false;
                mTaxTypeStringList = new VarCom10.TTntStringList();
                mTaxTypeStringList.Add(" ");
                mTaxTypeStringList.Add("Input");
                mTaxTypeStringList.Add("Output");
                mFrame.TaxTypeComboBox.Items.Clear();
                // The items are copied into the combo as plain strings. TranslationStarted repeats
                // this copy after translation so the combo shows the translated texts.
                mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
                mFrame.TaxTypeComboBox.SelectedIndex = 0;
                GetTranslator().Register(mTaxTypeStringList, "TaxTypeStringList");

                mFrame.VTaxRegisterAndDocumentTypePanel1.SetWithoutTaxRegister(true);
            }
            catch
            {
                // A constructor failure disposes the base before rethrowing, because no caller
                // will hold the object to dispose it.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Called only from Dispose(true). Releases the lists, the amount, the split state, the
        /// working adjustment and the helper that this state owns.
        /// </summary>
        private void ReleaseResources()
        {
            // Detaches the frame from this state before the objects it may show are disposed.
            mFrame.SetState(null);
            mCurrentAdjustmentInputTax?.Dispose();
            mTaxCodeWithAccountStringList?.Dispose();
            mAdjustmentInputTaxCodeWithAccountStringList?.Dispose();
            mAdjustmentOutputTaxCodeWithAccountStringList?.Dispose();
            mTaxTypeStringList?.Dispose();
            mStringList?.Dispose();
            mAdjustmentPresetStringList?.Dispose();
            mOriginalAmount?.Dispose();
            // The listener is removed before the split state is disposed. This dereferences
            // mNominalLedgerSplitState without a null check, so it must have been created.
            mNominalLedgerSplitState.RemoveDataChangedListener(this);
            mNominalLedgerSplitState?.Dispose();
            mFrame.SetState(null);
            mPaat?.Dispose();
            mPaat = null;
            mStateHelper?.Dispose();
        }

        /// <summary>
        /// The translator belongs to the frame, so the frame must be set before any string list is
        /// registered.
        /// </summary>
        public override VarCom10.TVTranslator GetTranslator()
        {
            return mFrame.VTranslator1;
        }

        /// <summary>
        /// Copies the selected allocation data and mPaat into the panel. It needs mPaat to exist,
        /// so it runs from Initialize after mPaat has been built. The control line and the split
        /// entries are loaded later by Initialize, not here.
        /// </summary>
        public override void FillData()
        {
            NomledgerWrapper.NominalTransactionBase nominalTransactionBase = null;
            InvoiceAllocationData selectedData;
            NomledgerWrapper.ForeignCurrencyRate foreignCurrencyRate;
            NomledgerWrapper.DocumentType documentType = null;
            BaseWrapper.VFixed Balance = null, BaseBalance = null;
            List<NomledgerWrapper.NominalLedgerEntry> tax = null;
            PersonalAccWrapper.InvoiceAllocationOpenItem ioi = null;
            // The guard on the document controller spans every field write in this method and is
            // released at the end of the block.
            using (VarCom10.Guard Guard = new VarCom10.Guard(mDocumentController))
            {
                selectedData = mDataSource.GetSelectedData();
                // The account code and address come from the selected data for a whole allocation,
                // and from the current open item otherwise.
                if (mParent.IsInvoiceAllocationAdjustment())
                {
                    mFrame.CustomerCodeStaticText.Text = selectedData.mPersonalAccountCode.ToString();
                    mFrame.CustomerShortAddressEditPanel.Text = selectedData.mPersonalAccountShortAddress.ToString();
                }
                else
                {
                    ioi = mDataSource.GetSelectedData().mCurrentOpenItem;
                    mFrame.CustomerCodeStaticText.Text = ioi.GetPersonalAccountCode().op_Implicit();
                    mFrame.CustomerShortAddressEditPanel.Text = ioi.GetPersonalAccountShortAddress().op_Implicit();
                }
                // Only the caption text depends on whether the account is a customer or a
                // supplier.
                mFrame.CustomerBalanceLabel.Text = selectedData.mIsCustomer ? "Customer Account Balance" : "Supplier Account Balance";
                // Both branches behave the same. A loaded balance is copied into a temporary
                // VFixed and shown in the base currency, while a balance that is still new blanks
                // the caption.
                if (!selectedData.mTypeUnkown)
                {
                    if (!selectedData.mBalance.IsNew)
                    {
                        using (BaseBalance = new BaseWrapper.VFixed(selectedData.mBalance.BalanceValue))
                        {
                            mFrame.AccountBalanceCurrencyPanel.SetCurrencyAmount(selectedData.mBaseCurrency, BaseBalance);
                        }
                    }
                    else
                    {
                        mFrame.AccountBalanceCurrencyPanel.SetCaption("");
                    }
                }
                else
                {
                    if (!selectedData.mBalance.IsNew)
                    {
                        using (Balance = new BaseWrapper.VFixed(selectedData.mBalance.BalanceValue))
                        {
                            mFrame.AccountBalanceCurrencyPanel.SetCurrencyAmount(selectedData.mBaseCurrency, Balance);
                        }
                    }
                    else
                    {
                        mFrame.AccountBalanceCurrencyPanel.SetCaption("");
                    }
                }
                // Currency and rate are always read-only here. EnableView keeps them disabled as
                // well.
                mFrame.RateNumberField.Enabled = false;
                mFrame.CurrencyComboBox.Enabled = false;
                // A copy of the transaction base is read for display and disposed when the block
                // ends. Nothing is written back to mPaat here.
                using (nominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
                {
                    // Tax type index: 0 is blank, 1 is Input, 2 is Output, matching the order
                    // added in the constructor. New customer adjustments default to Output and
                    // supplier adjustments to Input.
                    if (mStateHelper.GetJurisdiction().UseTaxInAdjustment(mStateHelper.GetCompanyShort().PostalAddress.Country))
                    {
                        if (mPaat.IsNew())
                        {
                            if (mDataSource.GetSelectedData().mIsCustomer)
                            {
                                mFrame.TaxTypeComboBox.SelectedIndex = 2;
                            }
                            else
                            {
                                mFrame.TaxTypeComboBox.SelectedIndex = 1;
                            }
                        }
                        else if (nominalTransactionBase.IsInputTax())
                        {
                            mFrame.TaxTypeComboBox.SelectedIndex = 1;
                        }
                        else
                        {
                            // A stored adjustment that is not input tax is shown as Output only if
                            // it actually has tax entries; otherwise blank.
                            tax = mPaat.GetTaxEntries();
                            if (tax != null && tax.Count > 0)
                            {
                                mFrame.TaxTypeComboBox.SelectedIndex = 2;
                            }
                            else
                            {
                                mFrame.TaxTypeComboBox.SelectedIndex = 0;
                            }
                            // Releases the tax entry list taken from mPaat once it has been
                            // checked.
                            VarCom10.NetHelpers.delVec<NomledgerWrapper.NominalLedgerEntry>(ref tax);
                        }
                    }
                    else
                    {
                        mFrame.TaxTypeComboBox.SelectedIndex = 0;
                    }

                    // Transaction date and financial year come from the transaction base, which
                    // Initialize has already set from the selected allocation data.
                    mFrame.VTransactionDateFinancialYearPanel1.SetDate(nominalTransactionBase.GetTransactionDate());
                    mFrame.VTransactionDateFinancialYearPanel1.SetFinancialYear(nominalTransactionBase.GetFinancialYear());
                    // A missing document date makes the field blank instead of failing the whole
                    // fill.
                    try
                    {
                        mFrame.DocumentDateDateField.SetDate(nominalTransactionBase.GetDocumentDate());
                    }
                    catch (BaseWrapper.VException)
                    {
                        mFrame.DocumentDateDateField.Text = "";
                    }

                    // Reference, sequence, process id, note and journal number are shown as text.
                    // RetrieveData writes back all of them except the journal number.
                    mFrame.ReferenceEdit.Text = nominalTransactionBase.GetReferenceNumber().ToString();
                    mFrame.SequenceNumberEdit.Text = nominalTransactionBase.GetSequenceNumber().ToString();
                    mFrame.ProcessIdEdit.Text = nominalTransactionBase.GetProcessId().ToString();
                    mFrame.DetailEdit.Text = nominalTransactionBase.GetNote().ToString();
                    mFrame.JournalNumberEdit.Text = nominalTransactionBase.GetJournalNumber().ToString();
                    // With a foreign rate, the combo shows the transaction currency and its stored
                    // rate. Without one, it shows the base currency with a rate of 1.
                    if (nominalTransactionBase.HasForeignCurrencyRate())
                    {
                        using (foreignCurrencyRate = new NomledgerWrapper.ForeignCurrencyRate(nominalTransactionBase.GetForeignCurrencyRate()))
                        {
                            // The index is looked up in the shared currency list, so the currency
                            // must be present in that list for the combo to select it.
                            mFrame.CurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(foreignCurrencyRate.GetCurrency());
                            // Rates are shown with 9 decimals in both branches, so rounding does
                            // not lose precision on inverse or small rates.
                            mFrame.RateNumberField.DecimalPlaces = 9;
                            mFrame.RateNumberField.SetFixed(foreignCurrencyRate.GetConversionRate().GetRate());
                            // The currency's DecimalPlaces is negated before it is given to the
                            // amount field, so the field expects the opposite sign of the currency
                            // value.
                            int DecimalPlaces = -foreignCurrencyRate.GetCurrency().DecimalPlaces;
                            mFrame.AmountNumberField.DecimalPlaces = DecimalPlaces;
                            mFrame.AmountNumberField.SetFixed(nominalTransactionBase.GetTotal());
                        }
                    }
                    else
                    {
                        mFrame.CurrencyComboBox.SelectedIndex = mCurrencyStringList.GetIndex(mPaat.GetBaseCurrency());
                        mFrame.RateNumberField.DecimalPlaces = 9;
                        // A base-currency adjustment shows a rate of 1.
                        mFrame.RateNumberField.SetFixed(new BaseWrapper.VFixed(1));
                        int DecimalPlaces = -mPaat.GetBaseCurrency().DecimalPlaces;
                        mFrame.AmountNumberField.DecimalPlaces = DecimalPlaces;
                        mFrame.AmountNumberField.SetFixed(nominalTransactionBase.GetTotal());
                    }

                    mFrame.VTaxRegisterAndDocumentTypePanel1.SetOidTaxRegister(nominalTransactionBase.GetOidTaxRegister());
                    // A transaction without a document type gives the panel an empty DocumentType.
                    // RetrieveData treats such a new type as none and clears it again.
                    if (nominalTransactionBase.HasDocumentType())
                    {
                        mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(nominalTransactionBase.GetDocumentType());
                    }
                    else
                    {
                        using (documentType = new NomledgerWrapper.DocumentType())
                        {
                            mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentType(documentType);
                        }
                    }
                    // The base-currency figure is computed from the stored total, so it matches
                    // the loaded amount before any edit.
                    CalculateBaseAmount(mPaat.GetNominalTransactionBase().GetTotal());
                }
            }
        }

        /// <summary>
        /// The reverse of FillData. It pulls the split lines and panel fields into mPaat. The
        /// personal account, entries and transaction base are written only when mChanged is set;
        /// otherwise mPaat stays exactly as Initialize built it.
        /// </summary>
        public override void RetrieveData()
        {
            NomledgerWrapper.NominalTransactionBase tmpNominalTransactionBase = null;
            NomledgerWrapper.ForeignCurrencyRate ForeignCurrencyRate;
            NomledgerWrapper.DocumentType tmpDocumentType;
            PersonalAccWrapper.InvoiceAllocationOpenItem ioi = null;
            List<NomledgerWrapper.NominalLedgerEntry> allEntries = null, taxEntries = null;

            tmpNominalTransactionBase = null;
            ForeignCurrencyRate = null;
            tmpDocumentType = null;

            // Without user edits mPaat is left unchanged, so CheckAndSetAdjustment stores it as
            // loaded.
            if (!mChanged)
                return;

            // The split state gathers its grid first, so GetEntries and GetTaxEntries below return
            // the edited lines.
            mNominalLedgerSplitState.RetrieveData();

            if (mParent.IsInvoiceAllocationAdjustment())
            {
                // The account comes from the selected allocation data in whole-allocation mode,
                // and from the open item's account otherwise.
                mPaat.SetPersonalAccountFrom(PersonalAccWrapper.PersonalAccountShort.GetPersonalAccountShort(mDataSource.GetSelectedData().mOidPersonalAccount));
            }
            else
            {
                ioi = mDataSource.GetSelectedData().mCurrentOpenItem;
                mPaat.SetPersonalAccountFrom(PersonalAccWrapper.PersonalAccountShort.GetPersonalAccountShort(ioi.GetOidPersonalAccount()));
            }
            // The working copy is edited and then written back with SetNominalTransactionBase.
            // Changes to it are not visible in mPaat until that final call.
            using (tmpNominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
            {
                allEntries = mNominalLedgerSplitState.GetEntries();
                // Tax entries and the input or output flag are stored only when the company's
                // jurisdiction uses tax in adjustments. All entries are stored in every case.
                if (mStateHelper.GetJurisdiction().UseTaxInAdjustment(mStateHelper.GetCompanyShort().PostalAddress.Country))
                {
                    taxEntries = mNominalLedgerSplitState.GetTaxEntries();
                    mPaat.SetTaxEntries(taxEntries);
                    // Each entry list is released with delVec right after it has been passed to
                    // mPaat.
                    VarCom10.NetHelpers.delVec<NomledgerWrapper.NominalLedgerEntry>(ref taxEntries);

                    tmpNominalTransactionBase.SetInputTax(IsInputTax());
                }
                mPaat.SetEntries(allEntries);
                VarCom10.NetHelpers.delVec<NomledgerWrapper.NominalLedgerEntry>(ref allEntries);

                // The document, value and tax dates are all taken from the single document date
                // field.
                tmpNominalTransactionBase.SetDocumentDate(mFrame.DocumentDateDateField.GetVDate());
                tmpNominalTransactionBase.SetValueDate(mFrame.DocumentDateDateField.GetVDate());
                tmpNominalTransactionBase.SetTaxDate(mFrame.DocumentDateDateField.GetVDate());
                // Each text field is wrapped in a VString that is disposed right after the setter
                // call.
                using (BaseWrapper.VString str = new BaseWrapper.VString(mFrame.ReferenceEdit.Text))
                    tmpNominalTransactionBase.SetReferenceNumber(str);
                using (BaseWrapper.VString str = new BaseWrapper.VString(mFrame.SequenceNumberEdit.Text))
                    tmpNominalTransactionBase.SetSequenceNumber(str);
                using (BaseWrapper.VString str = new BaseWrapper.VString(mFrame.ProcessIdEdit.Text))
                    tmpNominalTransactionBase.SetProcessId(str);
                using (BaseWrapper.VString str = new BaseWrapper.VString(mFrame.DetailEdit.Text))
                    tmpNominalTransactionBase.SetNote(str);
                // Only the rate is updated from the screen; the currency stays as set in
                // Initialize, since the currency combo is never editable.
                if (tmpNominalTransactionBase.HasForeignCurrencyRate())
                {
                    using (ForeignCurrencyRate = new NomledgerWrapper.ForeignCurrencyRate(tmpNominalTransactionBase.GetForeignCurrencyRate()))
                    {
                        ForeignCurrencyRate.GetConversionRate().SetRate(mFrame.RateNumberField.GetFixed());
                        tmpNominalTransactionBase.SetForeignCurrencyRate(ForeignCurrencyRate);
                    }
                }
                // The tax register is copied from the panel on every retrieve, with no change
                // check.
                tmpNominalTransactionBase.SetOidTaxRegister(mFrame.VTaxRegisterAndDocumentTypePanel1.GetOidTaxRegister());
                // The panel fills tmpDocumentType through the ref parameter. The using block below
                // disposes it after the transaction base has been written back.
                mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentType(ref tmpDocumentType);
                using (tmpDocumentType)
                {
                    // A new (empty) document type from the panel means none was chosen, so the
                    // type is cleared rather than stored.
                    if (!tmpDocumentType.IsNew())
                    {
                        tmpNominalTransactionBase.SetDocumentType(tmpDocumentType);
                    }
                    else
                    {
                        tmpNominalTransactionBase.ClearDocumentType();
                    }
                    mPaat.SetNominalTransactionBase(tmpNominalTransactionBase);
                }
            }
        }

        /// <summary>
        /// Sets up the screen for the selected item, and the order matters. Frame binding, print
        /// helper, split frame and company check come first. Then the layout is chosen and mPaat is
        /// built. The sequence number is settled, FillData runs, and the split state gets its
        /// currency, first amount, control account, locks, tax codes and entries. AmountChanged
        /// runs last.
        /// </summary>
        public override void Initialize()
        {
            VarCom10.Guard Guard = null;
            PersonalAccWrapper.InvoiceAllocationOpenItem ioi = null;
            string oidPersonalAccount = null;
            NomledgerWrapper.ForeignCurrencyRate foreignCurrencyRate = null;
            NomledgerWrapper.NominalTransactionBase nominalTransactionBase = null;
            List<NomledgerWrapper.NominalLedgerEntry> tax = null;

            mFrame.SetState(this);
            // The previous print helper is disposed before it is replaced, since Initialize runs
            // again for every item shown.
            mPrintHelper?.Dispose();
            mPrintHelper = new VarCom10.VPrintHelper(this, mDocumentController);
            SetPrintHelper(mPrintHelper);
            mNominalLedgerSplitState.InitializeFrame();
            // Runs before anything that reads the jurisdiction or company from mStateHelper.
            CheckCompany();
            mNominalLedgerSplitState.CompanySelectionChanged(0);

            // select proper panel layout
            if (HasAdjustmentWithoutPaymentReceipt() || mParent.CanSelectTaxType())
            {
                mFrame.TaxTypePanel.Visible = mStateHelper.GetJurisdiction().UseTaxInAdjustment(mStateHelper.GetCompanyShort().PostalAddress.Country);
            }
            else
            {
                mFrame.TaxTypePanel.Visible = false;
            }
            // Tax in the split follows the jurisdiction. TaxTypeComboBoxExit can later turn it off
            // when the blank type is chosen.
            mNominalLedgerSplitState.SetWithTax(mStateHelper.GetJurisdiction().UseTaxInAdjustment(mStateHelper.GetCompanyShort().PostalAddress.Country));
            // Any adjustment left from a previous item is dropped before the new one is built.
            mPaat?.Dispose();
            mPaat = null;
            oidPersonalAccount = null;

            if (mParent.IsInvoiceAllocationAdjustment())
            {
                oidPersonalAccount = mDataSource.GetSelectedData().mOidPersonalAccount;
                if (mDataSource.GetSelectedData().mInvoiceAllocation.HasAdjustment())
                {
                    // An existing adjustment keeps its own amounts. Only the transaction date and
                    // financial year are overwritten from the allocation, and the loaded total
                    // becomes the reference for the CheckAmount cap.
                    mPaat = new PersonalAccWrapper.PersonalAccountAdjustmentTransaction(mDataSource.GetSelectedData().mInvoiceAllocation.GetAdjustment());
                    // The transaction base is copied, edited and set back as one value. This
                    // read-modify-write pattern is repeated for every change to mPaat's
                    // transaction base.
                    using (nominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
                    {
                        nominalTransactionBase.SetTransactionDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetFinancialYear(mDataSource.GetSelectedData().mFinancialYear);
                        mPaat.SetNominalTransactionBase(nominalTransactionBase);
                        mOriginalAmount.op_Assign(mPaat.GetNominalTransactionBase().GetTotal());
                    }
                }
                else
                {
                    // A new adjustment has nothing already booked, so the cap is just the residue.
                    // EnableSave marks the parent dirty even before any edit.
                    mOriginalAmount.op_Assign(0);
                    EnableSave();

                    // A new adjustment uses the base currency of the selected allocation data.
                    mPaat = new PersonalAccWrapper.PersonalAccountAdjustmentTransaction();
                    mPaat.SetBaseCurrency(mDataSource.GetSelectedData().mBaseCurrency);
                    BaseWrapper.VFixed TotalBalance = null;
                    // GetBalance hands back a new VFixed through the ref parameter, and the using
                    // block disposes it.
                    mParent.GetBalance(ref TotalBalance);
                    using (TotalBalance)
                    {
                        // The stored base total is always the absolute balance. The debit or
                        // credit side is chosen separately in SetFirstAmount.
                        mPaat.SetBaseTotalAmount(TotalBalance.abs());
                    }
                    using (nominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
                    {
                        // A reference number is copied only when a current open item exists,
                        // because a whole allocation may have none.
                        if (mDataSource.GetSelectedData().mCurrentOpenItem != null)
                        {
                            nominalTransactionBase.SetReferenceNumber(mDataSource.GetSelectedData().mCurrentOpenItem.GetReferenceNumber());
                        }
                        // The document, tax and transaction dates all start from the allocation's
                        // transaction date.
                        nominalTransactionBase.SetDocumentDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetTaxDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetTransactionDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetFinancialYear(mDataSource.GetSelectedData().mFinancialYear);

                        // Only when every allocated item shares one currency does the new
                        // adjustment take that currency and rate. Otherwise it is entered in base
                        // currency for the absolute balance.
                        ioi = mParent.AllAllocatedItemsInOneCurrency();
                        if (ioi != null)
                        {
                            using (foreignCurrencyRate = new NomledgerWrapper.ForeignCurrencyRate())
                            {
                                foreignCurrencyRate.SetCurrency(ioi.GetOriginalCurrency());
                                foreignCurrencyRate.SetConversionRate(ioi.GetConversionRate());
                                nominalTransactionBase.SetForeignCurrencyRate(foreignCurrencyRate);
                                // Converts the base balance to the foreign amount. With an inverse
                                // rate it multiplies, otherwise it divides. Example: base 100 at a
                                // direct rate of 4 gives 25. With an inverse rate of 0.25 it also
                                // gives 25. The result is rounded to the currency's precision.
                                var Rate = foreignCurrencyRate.GetConversionRate();
                                if (Rate.IsInverseRate())
                                {
                                    BaseWrapper.VFixed Balance = null;
                                    mParent.GetBalance(ref Balance);
                                    using (Balance)
                                    {
                                        using (BaseWrapper.VFixed tmp3 = new BaseWrapper.VFixed(Rate.GetRate()))
                                        using (BaseWrapper.VFixed tmp4 = new BaseWrapper.VFixed(Balance.abs()))
                                        {
                                            var tmp = (tmp4 * tmp3).ToDecimal();
                                            using (BaseWrapper.VFixed tmp2 = new BaseWrapper.VFixed(foreignCurrencyRate.GetCurrency().RoundAmount(tmp)))
                                                nominalTransactionBase.SetTotal(tmp2);
                                        }
                                    }
                                }
                                else
                                {
                                    BaseWrapper.VFixed Balance = null;
                                    mParent.GetBalance(ref Balance);
                                    using (Balance)
                                    {
                                        using (BaseWrapper.VFixed tmp3 = new BaseWrapper.VFixed(Rate.GetRate()))
                                        using (BaseWrapper.VFixed tmp4 = new BaseWrapper.VFixed(Balance.abs()))
                                        {
                                            var tmp = (tmp4 / tmp3).ToDecimal();
                                            using (BaseWrapper.VFixed tmp2 = new BaseWrapper.VFixed(foreignCurrencyRate.GetCurrency().RoundAmount(tmp)))
                                                nominalTransactionBase.SetTotal(tmp2);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Without a single common currency, the foreign total equals the
                            // absolute base balance and no foreign rate is stored.
                            BaseWrapper.VFixed Balance = null;
                            mParent.GetBalance(ref Balance);
                            using (Balance)
                                nominalTransactionBase.SetTotal(Balance.abs());
                        }
                        // The transaction base is written back once, after the dates, the rate and
                        // the total have all been set.
                        mPaat.SetNominalTransactionBase(nominalTransactionBase);
                    }
                }
            }
            else
            {
                // In open item mode the current open item must be present, since its account and
                // residue are read without a check.
                ioi = mDataSource.GetSelectedData().mCurrentOpenItem;
                oidPersonalAccount = ioi.GetOidPersonalAccount();
                if (ioi.HasAdjustment())
                {
                    mPaat = new PersonalAccWrapper.PersonalAccountAdjustmentTransaction(ioi.GetAdjustment());
                    using (nominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
                    {
                        nominalTransactionBase.SetTransactionDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetFinancialYear(mDataSource.GetSelectedData().mFinancialYear);
                        mPaat.SetNominalTransactionBase(nominalTransactionBase);
                        mOriginalAmount.op_Assign(mPaat.GetNominalTransactionBase().GetTotal());
                    }
                }
                else
                {
                    mOriginalAmount.op_Assign(0);
                    EnableSave();

                    mPaat = new PersonalAccWrapper.PersonalAccountAdjustmentTransaction();
                    mPaat.SetBaseCurrency(mDataSource.GetSelectedData().mBaseCurrency);
                    // The base total is the absolute open item residue. The foreign total below is
                    // derived from it with the item's original rate, not the current rate.
                    mPaat.SetBaseTotalAmount(ioi.GetBaseResidue().abs());
                    using (nominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
                    {
                        // In this mode the reference always comes from the open item, with no null
                        // check.
                        nominalTransactionBase.SetReferenceNumber(mDataSource.GetSelectedData().mCurrentOpenItem.GetReferenceNumber());
                        nominalTransactionBase.SetDocumentDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetTaxDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetTransactionDate(mDataSource.GetSelectedData().mTransactionDate);
                        nominalTransactionBase.SetFinancialYear(mDataSource.GetSelectedData().mFinancialYear);
                        using (foreignCurrencyRate = new NomledgerWrapper.ForeignCurrencyRate())
                        {
                            foreignCurrencyRate.SetCurrency(ioi.GetOriginalCurrency());
                            foreignCurrencyRate.SetConversionRate(ioi.GetOriginalRate());
                            nominalTransactionBase.SetForeignCurrencyRate(foreignCurrencyRate);
                            // The conversion works as in the allocation branch but starts from the
                            // open item's base residue. Example: a residue of -200 becomes 200,
                            // and at a direct rate of 2 the total is 100, rounded to the currency.
                            var Rate = foreignCurrencyRate.GetConversionRate();
                            if (Rate.IsInverseRate())
                            {
                                using (BaseWrapper.VFixed tmp3 = new BaseWrapper.VFixed(Rate.GetRate()))
                                using (BaseWrapper.VFixed tmp4 = new BaseWrapper.VFixed(ioi.GetBaseResidue().abs()))
                                {
                                    var tmp = (tmp4 * tmp3).ToDecimal();
                                    using (BaseWrapper.VFixed tmp2 = new BaseWrapper.VFixed(foreignCurrencyRate.GetCurrency().RoundAmount(tmp)))
                                        nominalTransactionBase.SetTotal(tmp2);
                                }
                            }
                            else
                            {
                                using (BaseWrapper.VFixed tmp3 = new BaseWrapper.VFixed(Rate.GetRate()))
                                using (BaseWrapper.VFixed tmp4 = new BaseWrapper.VFixed(ioi.GetBaseResidue().abs()))
                                {
                                    var tmp = (tmp4 / tmp3).ToDecimal();
                                    using (BaseWrapper.VFixed tmp2 = new BaseWrapper.VFixed(foreignCurrencyRate.GetCurrency().RoundAmount(tmp)))
                                        nominalTransactionBase.SetTotal(tmp2);
                                }
                            }
                            mPaat.SetNominalTransactionBase(nominalTransactionBase);
                        }
                    }
                }
            }
            // The sequence number state is settled before FillData, so the edit field's enabled
            // state and text are correct when populated.
            InitSequenceNumber(mPaat.GetNominalTransactionBase().GetFinancialYear());
            FillData();

            // A fresh copy of the transaction base is read, because FillData and the code above
            // have already finished with theirs.
            using (Guard = new VarCom10.Guard(mDocumentController))
            using (nominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
            {
                // The split uses the transaction's foreign currency and rate when present, and the
                // base currency otherwise. This keeps its lines in the same currency as the total.
                if (nominalTransactionBase.HasForeignCurrencyRate())
                {
                    using (foreignCurrencyRate = new NomledgerWrapper.ForeignCurrencyRate(nominalTransactionBase.GetForeignCurrencyRate()))
                    {
                        mNominalLedgerSplitState.SetCurrency(foreignCurrencyRate.GetCurrency());
                        mNominalLedgerSplitState.SetForeignCurrencyRate(foreignCurrencyRate);
                    }
                }
                else
                {
                    mNominalLedgerSplitState.SetCurrency(mPaat.GetBaseCurrency());
                }
                // The first split line is the control account line. It is set from the total and
                // then locked below, so the user edits only the counter lines.
                SetFirstAmount(nominalTransactionBase.GetTotal());
                // The control line carries a net amount, not a gross one.
                mNominalLedgerSplitState.SetFirstGross(false);

                // The control account is looked up only for new adjustments. An existing one keeps
                // the account already on its first entry.
                if (mPaat.IsNew())
                {
                    NomledgerWrapper.FinancialYear tmp = null;
                    mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref tmp);
                    using (tmp)
                        CheckAndSetControlAccount(oidPersonalAccount, mFrame.VTransactionDateFinancialYearPanel1.GetDate(), tmp);
                }
                // All five editable flags of the first line are cleared, so neither its account,
                // tax, debit, credit nor gross can be changed by the user.
                mNominalLedgerSplitState.SetIsFirstAccountEditable(false);
                mNominalLedgerSplitState.SetIsFirstTaxEditable(false);
                mNominalLedgerSplitState.SetIsFirstDebitEditable(false);
                mNominalLedgerSplitState.SetIsFirstCreditEditable(false);
                mNominalLedgerSplitState.SetIsFirstGrossEditable(false);
                // Tax codes are set up before the stored entries and tax entries are handed to the
                // split. Without tax, only the plain entries are loaded.
                if (mStateHelper.GetJurisdiction().UseTaxInAdjustment(mStateHelper.GetCompanyShort().PostalAddress.Country))
                {
                    ioi = mDataSource.GetSelectedData().mCurrentOpenItem;
                    // The tax date for code lookup comes from the adjustment itself without a
                    // payment/receipt; otherwise it comes from the open item.
                    if (HasAdjustmentWithoutPaymentReceipt())
                    {
                        InitializeTax(mPaat.GetNominalTransactionBase().GetTaxDate());
                    }
                    else
                    {
                        InitializeTax(ioi.GetTaxDate());
                    }
                    tax = mPaat.GetTaxEntries();
                    mNominalLedgerSplitState.SetEntries(mPaat.GetEntries());
                    mNominalLedgerSplitState.SetTaxEntries(tax);
                }
                else
                {
                    mNominalLedgerSplitState.SetEntries(mPaat.GetEntries());
                }
                // Recomputes the base-currency amounts of the split after the entries and currency
                // are set.
                mNominalLedgerSplitState.UpdateBaseAmounts();
            }
            // Reads the amount field filled by FillData and pushes it through the stored total,
            // the first split line and the base amount.
            AmountChanged();
            // Refreshes the controller's actions, such as print, now that mPaat exists.
            mDocumentController.UpdateActions();
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        /// <summary>
        /// Called by the split state for any change. It marks both this state and the parent as
        /// needing a save.
        /// </summary>
        public virtual void DataChanged(int value) { EnableSave(); }
        /// <summary>
        /// Only PREVIOUS_STATE goes through the commit check. Any other target state switches at
        /// once.
        /// </summary>
        public override void NextState(int stateId)
        {
            BaseWrapper.VFixed Balance = null, BaseBalance = null, OpenItemBalance = null,
                OpenItemBaseBalance = null, AllocatedBalance = null, AllocatedBaseBalance = null;
            // Going back commits the adjustment first and stays if it is rejected. Afterwards the
            // parent's balances are recalculated into scratch values.
            if (stateId == VarCom10.StateNavigation.PREVIOUS_STATE)
            {
                PerformOnExit();
                if (!CheckAndSetAdjustment())
                {
                    return;
                }
            }
            // The switch happens only if the commit above succeeded, or if this is not a backward
            // move.
            mDocumentController.SetState(GetState(stateId));


            // These balances are scratch values that exist only for the parent's recalculation.
            // They are disposed straight after it.
            using (Balance = new BaseWrapper.VFixed())
            using (BaseBalance = new BaseWrapper.VFixed())
            using (OpenItemBalance = new BaseWrapper.VFixed())
            using (AllocatedBaseBalance = new BaseWrapper.VFixed())
            using (OpenItemBaseBalance = new BaseWrapper.VFixed())
            using (AllocatedBalance = new BaseWrapper.VFixed())
                mParent.CalculateBaseBalance(BaseBalance, OpenItemBalance, Balance, OpenItemBaseBalance, AllocatedBalance, AllocatedBaseBalance);
        }

        /// <summary>
        /// Propagates the amount field into mPaat's total, the control line and the base-currency
        /// amount. FieldExit handlers, CheckAmount and Initialize all call it.
        /// </summary>
        public void AmountChanged()
        {
            NomledgerWrapper.NominalTransactionBase nominalTransactionBase = null;
            // This can be called from field events before Initialize has built mPaat, or after
            // CheckAndSetAdjustment has released it.
            if (mPaat == null)
            {
                return;
            }
            using (VarCom10.Guard Guard = new VarCom10.Guard(mDocumentController))
            {
                // CalculateBaseAmount receives the newly entered total, so the base amount follows it.
                using (BaseWrapper.VFixed _Amount = new BaseWrapper.VFixed(mFrame.AmountNumberField.GetFixed()))
                {
                    // The total is changed on a copy and written back at once, so mPaat holds the
                    // new total before SetFirstAmount and CalculateBaseAmount run.
                    using (nominalTransactionBase = new NomledgerWrapper.NominalTransactionBase(mPaat.GetNominalTransactionBase()))
                    {
                        // The stored total is always non-negative; the sign of the entered amount
                        // still goes to the first split line.
                        nominalTransactionBase.SetTotal(_Amount.abs());
                        mPaat.SetNominalTransactionBase(nominalTransactionBase);
                        SetFirstAmount(_Amount);
                        CalculateBaseAmount(_Amount.abs());
                    }
                }
            }
        }

        /// <summary>
        /// Limits the amount entered for a single open item adjustment to the open item's headroom.
        /// It then writes the result back and runs AmountChanged.
        /// </summary>
        public void CheckAmount()
        {
            PersonalAccWrapper.InvoiceAllocationOpenItem tmpOpenItem = null;
            // Whole-allocation adjustments have no single open item to cap against, so no limit is
            // applied here.
            if (mParent.IsInvoiceAllocationAdjustment())
            {
                return;
            }
            // This skips clamping while the controller is filling fields, so a programmatic fill
            // does not trigger recursion or rewrite the value.
            if (mDocumentController.IsInUpdate())
            {
                return;
            }
            using (VarCom10.Guard Guard = new VarCom10.Guard(mDocumentController))
            {
                // In this mode the current open item is assumed present, since its residue is read
                // directly.
                tmpOpenItem = mDataSource.GetSelectedData().mCurrentOpenItem;
                using (BaseWrapper.VFixed Amount = new BaseWrapper.VFixed(mFrame.AmountNumberField.GetFixed()))
                {
                    BaseWrapper.VFixed tmpForeignResidue;
                    // The headroom is the absolute foreign residue. An open item with a negative
                    // residue gives the same limit as a positive one.
                    using (tmpForeignResidue = new BaseWrapper.VFixed(tmpOpenItem.GetForeignResidue().abs()))
                    {
                        using (BaseWrapper.VFixed Zero = new BaseWrapper.VFixed(0))
                        {
                            BaseWrapper.VFixed residueCopy;
                            using (residueCopy = new BaseWrapper.VFixed(tmpForeignResidue))
                            {
                                // A residue of zero means the open item is already fully settled.
                                // The allowed headroom then falls back to the total of an existing
                                // adjustment, or to zero when there is none.
                                if (residueCopy == Zero)
                                {
                                    if (tmpOpenItem.HasAdjustment())
                                    {
                                        tmpForeignResidue.op_Assign(tmpOpenItem.GetAdjustment().GetBaseTotalAmount());
                                    }
                                    else
                                    {
                                        using (BaseWrapper.VFixed tmp = new BaseWrapper.VFixed(0))
                                            tmpForeignResidue.op_Assign(tmp);
                                    }
                                }
                                // Only nonnegative entries are compared with the limit. Entries
                                // within the limit pass through unchanged.
                                using (BaseWrapper.VFixed tmp = new BaseWrapper.VFixed(Amount))
                                {
                                    BaseWrapper.VFixed amountCopy;
                                    using (amountCopy = new BaseWrapper.VFixed(tmp))
                                    {
                                        // Negative amounts are reset to a default-constructed
                                        // VFixed; the direction comes from the debit/credit side
                                        // set in SetFirstAmount, not from the sign.
                                        if (amountCopy < 0)
                                        {
                                            using (BaseWrapper.VFixed tmp2 = new BaseWrapper.VFixed())
                                                Amount.op_Assign(tmp2);
                                        }
                                        else
                                        {
                                            using (BaseWrapper.VFixed tmp2 = new BaseWrapper.VFixed(tmpForeignResidue))
                                            using (BaseWrapper.VFixed tmp3 = new BaseWrapper.VFixed(mOriginalAmount))
                                            {
                                                BaseWrapper.VFixed maximum;
                                                using (maximum = new BaseWrapper.VFixed(tmp3 + tmp2))
                                                {
                                                    BaseWrapper.VFixed enteredAmount;
                                                    using (enteredAmount = new BaseWrapper.VFixed(Amount))
                                                    {
                                                        // The cap is the original adjustment amount plus the
                                                        // remaining headroom. Example: original 30, residue
                                                        // 70 gives a maximum of 100, so an entry of 120 is
                                                        // cut to 100.
                                                        if (enteredAmount > maximum)
                                                        {
                                                            using (BaseWrapper.VFixed tmp5 = new BaseWrapper.VFixed(mOriginalAmount))
                                                                Amount.op_Assign(tmp5 + tmp2);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The clamped value is written back before AmountChanged, so the
                                // split and the stored total follow the corrected figure.
                                mFrame.AmountNumberField.SetFixed(Amount);
                                AmountChanged();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks this state as changed and forwards the flag to the parent, since only the parent
        /// can save.
        /// </summary>
        public override void EnableSave()
        {
            base.EnableSave();
            mParent.EnableSave();
        }
        /// <summary>
        /// This state never saves or creates by itself. Its data reaches the parent via
        /// SetAdjustment, and EnableSave also flags the parent.
        /// </summary>
        public override bool IsSaveable() { return false; }
        /// <summary>
        /// Creation and deletion are never offered here. The adjustment is added or removed through
        /// the allocation or open item instead.
        /// </summary>
        public override bool IsCreateable() { return false; }
        public override bool IsDeleteable() { return false; }
        /// <summary>
        /// Only an adjustment that already exists can be printed.
        /// </summary>
        public override bool IsPrintable() { return mPaat != null && !mPaat.IsNew(); }
        /// <summary>
        /// Prints mPaat's transaction base as a posting document in PDF. IsPrintable keeps this
        /// from being reached when mPaat is null.
        /// </summary>
        public override BaseWrapper.VPrintCallback GetPrintCallback()
        {
            return mPaat.GetNominalTransactionBase().Print(NomledgerWrapper.PrintDocumentTypeEnum.PLT_PostingDocument, BaseWrapper.ReportExportFormatEnum.PDF);
        }
        /// <summary>
        /// The controller is never asked to save this state on its own.
        /// </summary>
        public override bool ShouldSave() { return false; }
        public override void NextItem()
        {
            // Moving to another item first commits or discards the current adjustment. A false
            // result cancels the move.
            if (mPaat != null && !CheckAndSetAdjustment())
            {
                return;
            }
            base.NextItem();
        }
        /// <summary>
        /// Same commit-before-moving rule as NextItem.
        /// </summary>
        public override void PreviousItem()
        {
            if (mPaat != null && !CheckAndSetAdjustment())
            {
                return;
            }
            base.PreviousItem();
        }
        /// <summary>
        /// Same commit-before-moving rule as NextItem.
        /// </summary>
        public override void FirstItem()
        {
            if (mPaat != null && !CheckAndSetAdjustment())
            {
                return;
            }
            base.FirstItem();
        }
        /// <summary>
        /// Same commit-before-moving rule as NextItem.
        /// </summary>
        public override void LastItem()
        {
            if (mPaat != null && !CheckAndSetAdjustment())
            {
                return;
            }
            base.LastItem();
        }
        /// <summary>
        /// All actions of this screen come from the split state.
        /// </summary>
        public override void UpdateActions()
        {
            mNominalLedgerSplitState.UpdateActions();
        }
        /// <summary>
        /// Locks every editable field, including the preset combo and the split grid. Recording
        /// mViewDisabled keeps InitSequenceNumber from re-enabling the sequence field later.
        /// </summary>
        public override void DisableView()
        {
            mViewDisabled = true;
            mFrame.VTransactionDateFinancialYearPanel1.Enabled = false;
            mFrame.DocumentDateDateField.Enabled = false;
            mFrame.SequenceNumberEdit.Enabled = false;
            mFrame.ReferenceEdit.Enabled = false;
            mFrame.ProcessIdEdit.Enabled = false;
            mFrame.DetailEdit.Enabled = false;
            mFrame.AmountNumberField.Enabled = false;
            mFrame.CurrencyComboBox.Enabled = false;
            mFrame.RateNumberField.Enabled = false;
            mFrame.CustomerShortAddressEditPanel.Enabled = false;
            mFrame.JournalNumberEdit.Enabled = false;
            mFrame.PresetComboBox.Enabled = false;
            mFrame.TaxTypeComboBox.Enabled = false;
            mNominalLedgerSplitState.SetIsEditable(false);
            mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = false;
        }
        /// <summary>
        /// Tax code validity depends on the date, so the code list is reloaded only when the
        /// document date has actually changed.
        /// </summary>
        public void DocumentDateFieldExit()
        {
            if (mFrame.DocumentDateDateField.IsChanged())
            {
                InitializeTax(mFrame.DocumentDateDateField.GetVDate());
            }
        }

        /// <summary>
        /// Ignored while the controller is updating, so programmatic selections in FillData do not
        /// change the split's tax mode.
        /// </summary>
        public void TaxTypeComboBoxExit()
        {
            if (!mDocumentController.IsInUpdate())
            {
                if (mFrame.TaxTypeComboBox.IsChanged())
                {
                    int comboBoxIndex = mFrame.TaxTypeComboBox.SelectedIndex;
                    // Index 0 (blank) turns tax off in the split. Any other choice reloads tax
                    // codes for the document date.
                    mNominalLedgerSplitState.SetWithTax(comboBoxIndex != 0);
                    if (comboBoxIndex != 0)
                    {
                        // UpdateTaxType reloads the tax codes for the current document date.
                        // IsInputTax then reads the new combo index.
                        UpdateTaxType();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on leaving the document type panel. It re-evaluates numbering, and if the type
        /// changed it refetches or clears the sequence number.
        /// </summary>
        public void DocumentTypeComboBoxExit()
        {
            using (VarCom10.Guard Guard = new VarCom10.Guard(mDocumentController))
            {
                // Numbering is re-evaluated on every exit, even when the document type did not
                // change.
                InitSequenceNumber(mStateHelper.GetFinancialYear());
                if (!mFrame.VTaxRegisterAndDocumentTypePanel1.IsDocumentTypeChanged())
                {
                    return;
                }
                // An empty sequence field has nothing to refetch or clear.
                if (string.IsNullOrEmpty(mFrame.SequenceNumberEdit.Text))
                {
                    return;
                }
                // For an editable number the field is cleared and re-entered to fetch a number for
                // the new type. If none is produced, the previous text is restored.
                if (mFrame.SequenceNumberEdit.Enabled)
                {
                    var Backup = mFrame.SequenceNumberEdit.Text;
                    mFrame.SequenceNumberEdit.Text = "";
                    SequenceNumberEditEnter();
                    if (string.IsNullOrEmpty(mFrame.SequenceNumberEdit.Text))
                    {
                        mFrame.SequenceNumberEdit.Text = Backup;
                    }
                    return;
                }
                // Under automatic numbering a number chosen for the old type is dropped.
                mFrame.SequenceNumberEdit.Text = "";
            }
        }

        /// <summary>
        /// The control account depends on the transaction date and financial year, so it is looked
        /// up again when the date is left.
        /// </summary>
        public void TransactionDateFieldExit()
        {
            string oidPersonalAccount = null;
            PersonalAccWrapper.InvoiceAllocationOpenItem ioi = null;

            oidPersonalAccount = null;
            // The account comes from the selected allocation data or from the current open item,
            // matching the mode.
            if (mParent.IsInvoiceAllocationAdjustment())
            {
                oidPersonalAccount = mDataSource.GetSelectedData().mOidPersonalAccount;
            }
            else
            {
                ioi = mDataSource.GetSelectedData().mCurrentOpenItem;
                oidPersonalAccount = ioi.GetOidPersonalAccount();
            }
            NomledgerWrapper.FinancialYear tmp = null;
            mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref tmp);
            using (tmp)
                CheckAndSetControlAccount(oidPersonalAccount, mFrame.VTransactionDateFinancialYearPanel1.GetDate(), tmp);
        }

        /// <summary>
        /// Does the same lookup as TransactionDateFieldExit, because changing the year can also
        /// change the control account.
        /// </summary>
        public void FinancialYearFieldExit()
        {
            string oidPersonalAccount = null;
            PersonalAccWrapper.InvoiceAllocationOpenItem ioi = null;

            oidPersonalAccount = null;
            if (mParent.IsInvoiceAllocationAdjustment())
            {
                oidPersonalAccount = mDataSource.GetSelectedData().mOidPersonalAccount;
            }
            else
            {
                ioi = mDataSource.GetSelectedData().mCurrentOpenItem;
                oidPersonalAccount = ioi.GetOidPersonalAccount();
            }
            NomledgerWrapper.FinancialYear tmp = null;
            mFrame.VTransactionDateFinancialYearPanel1.GetFinancialYear(ref tmp);
            using (tmp)
                CheckAndSetControlAccount(oidPersonalAccount, mFrame.VTransactionDateFinancialYearPanel1.GetDate(), tmp);
        }

        /// <summary>
        /// After the add key's commit attempt, the event still goes on to the base class.
        /// </summary>
        public override void NotifyState(int @event)
        {
            // The add key behaves like returning to the previous state, which commits the
            // adjustment.
            if (@event == VarCom10.StateEvents.VK_ADD_KEY_PRESSED_EVENT)
            {
                NextState(VarCom10.StateNavigation.PREVIOUS_STATE);
            }
            base.NotifyState(@event);
        }
        /// <summary>
        /// Leaving this state turns editing back on, so the next state that shows the frame does
        /// not find it locked.
        /// </summary>
        public override void Exit()
        {
            EnableView(true);
        }
        /// <summary>
        /// Clears the disabled flag and enables or disables the editable fields as a group. The
        /// split grid follows the same flag.
        /// </summary>
        public override void EnableView(bool enable)
        {
            mViewDisabled = false;
            // The date/year panel, currency, rate and journal number stay read-only even when the
            // view is enabled.
            mFrame.VTransactionDateFinancialYearPanel1.Enabled = false;
            mFrame.DocumentDateDateField.Enabled = enable;
            mFrame.SequenceNumberEdit.Enabled = enable;
            mFrame.ReferenceEdit.Enabled = enable;
            mFrame.ProcessIdEdit.Enabled = enable;
            mFrame.DetailEdit.Enabled = enable;
            mFrame.AmountNumberField.Enabled = enable;
            mFrame.CurrencyComboBox.Enabled = false;
            mFrame.RateNumberField.Enabled = false;
            mFrame.AmountInBaseCurrencyPanel.Enabled = false;
            mFrame.CustomerShortAddressEditPanel.Enabled = false;
            mFrame.JournalNumberEdit.Enabled = false;
            mFrame.TaxTypeComboBox.Enabled = enable;
            mNominalLedgerSplitState.SetIsEditable(enable);
            mFrame.VTaxRegisterAndDocumentTypePanel1.Enabled = enable;
        }

        /// <summary>
        /// The combo items are rebuilt from the translated list. The selection is kept by index,
        /// which holds because the order is fixed.
        /// </summary>
        public override void TranslationStarted()
        {
            int selectedIndex = mFrame.TaxTypeComboBox.SelectedIndex;
            mFrame.TaxTypeComboBox.Items.Clear();
            mFrame.TaxTypeComboBox.Items.AddRange(mTaxTypeStringList.Strings.ToArray());
            // Restores the earlier selection by position. A selection of -1 (none) stays as none.
            mFrame.TaxTypeComboBox.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Passes the question on to the parent, which decides whether this adjustment stands
        /// without a payment or receipt.
        /// </summary>
        private bool HasAdjustmentWithoutPaymentReceipt()
        {
            return mParent.HasAdjustmentWithoutPaymentReceipt();
        }

        /// <summary>
        /// Creates a new FinancialYear from the selected data. The caller owns it and must dispose
        /// it.
        /// </summary>
        private void GetFinancialYear(ref NomledgerWrapper.FinancialYear year)
        {
            year = new NomledgerWrapper.FinancialYear(mDataSource.GetSelectedData().mFinancialYear);
        }

        /// <summary>
        /// Places the amount on the debit or credit side of the control line. In open item mode the
        /// side is the opposite of the open item's own side, so the adjustment offsets it.
        /// </summary>
        private void SetFirstAmount(BaseWrapper.VFixed amount)
        {
            PersonalAccWrapper.InvoiceAllocationOpenItem openItem = null;

            openItem = mDataSource.GetSelectedData().mCurrentOpenItem;

            if (mParent.IsInvoiceAllocationAdjustment())
            {
                // Deciding the debit/credit side of the control line: an existing payment
                // arrangement, the open item's type, or a stored adjustment's entry direction take
                // precedence. Only otherwise does the balance sign choose: negative is debit, else
                // credit.
                if (mParent.IsPaymentArrangementTransactionFound())
                {
                    if (mPaat.GetPersonalAccountEntry().IsDebit())
                    {
                        mNominalLedgerSplitState.SetFirstDebit(amount);
                    }
                    else
                    {
                        mNominalLedgerSplitState.SetFirstCredit(amount);
                    }
                }
                else if (!HasAdjustmentWithoutPaymentReceipt() && openItem.GetOpenItemType() == NomledgerWrapper.OpenItemTypeEnum.DEBET_OPEN_ITEM)
                {
                    mNominalLedgerSplitState.SetFirstDebit(amount);
                }
                else if (!HasAdjustmentWithoutPaymentReceipt() && openItem.GetOpenItemType() == NomledgerWrapper.OpenItemTypeEnum.CREDIT_OPEN_ITEM)
                {
                    mNominalLedgerSplitState.SetFirstCredit(amount);
                }
                else if (mPaat != null && mDataSource.GetSelectedData().mInvoiceAllocation.HasAdjustment())
                {
                    if (mPaat.GetPersonalAccountEntry().IsDebit())
                    {
                        mNominalLedgerSplitState.SetFirstDebit(amount);
                    }
                    else
                    {
                        mNominalLedgerSplitState.SetFirstCredit(amount);
                    }
                }
                else
                {
                    // Example: a balance of -50 puts the amount on the debit side, while a balance
                    // of 0 or 80 puts it on the credit side.
                    BaseWrapper.VFixed Balance = null;
                    mParent.GetBalance(ref Balance);
                    if (Balance < 0)
                    {
                        mNominalLedgerSplitState.SetFirstDebit(amount);
                    }
                    else
                    {
                        mNominalLedgerSplitState.SetFirstCredit(amount);
                    }
                }
            }
            else if (openItem.IsDebit())
            {
                mNominalLedgerSplitState.SetFirstCredit(amount);
            }
            else
            {
                mNominalLedgerSplitState.SetFirstDebit(amount);
            }
        }

        /// <summary>
        /// Compares the controller's current company with the helper's. On a change, it moves the
        /// company into the helper and panels, rebuilds presets and resets the per-company tax
        /// lists.
        /// </summary>
        private void CheckCompany()
        {
            BaseWrapper.CompanyShort tmpCompanyShort = null;

            tmpCompanyShort = mDocumentController.GetCurrentCompany();
            // Per-company lists (presets, tax codes) are rebuilt only when the company differs
            // from the cached one.
            if (mStateHelper.CheckCompany(tmpCompanyShort))
            {
                mStateHelper.SetCompanyShort(tmpCompanyShort);
                mFrame.VTransactionDateFinancialYearPanel1.SetCompanyShort(tmpCompanyShort);
                // Tax in the split follows the new company's jurisdiction.
                mNominalLedgerSplitState.SetWithTax(mStateHelper.GetJurisdiction().UseTaxInAdjustment(mStateHelper.GetCompanyShort().PostalAddress.Country));

                // The old preset list is disposed before the new one is assigned. If creation
                // fails, the field stays null and the error is shown.
                mAdjustmentPresetStringList?.Dispose();
                mAdjustmentPresetStringList = null;
                try
                {
                    mAdjustmentPresetStringList = new NomledgerStringLists.AdjustmentPresetStringList(tmpCompanyShort, true);
                    mFrame.PresetComboBox.VItems = mAdjustmentPresetStringList;
                    mFrame.PresetComboBox.SelectedIndex = 0;
                }
                catch (BaseWrapper.VException exception)
                {
                    mDocumentController.ShowException(exception);
                }

                mFrame.VTaxRegisterAndDocumentTypePanel1.SetCompanyShort(mStateHelper.GetCompanyShort());
                // The document type panel is limited to the invoice category, and the same
                // category is passed when the numbering is checked.
                mFrame.VTaxRegisterAndDocumentTypePanel1.SetDocumentCategory(NomledgerWrapper.DocumentCategoryEnum.INVOICE);
                // Tax state cached for the previous company is cleared so that none of it carries
                // over.
                mCurrentAdjustmentInputTax.Clear();
                mAdjustmentInputTaxCodeWithAccountStringList?.Dispose();
                mAdjustmentInputTaxCodeWithAccountStringList = null;
                mAdjustmentOutputTaxCodeWithAccountStringList?.Dispose();
                mAdjustmentOutputTaxCodeWithAccountStringList = null;
            }
        }

        /// <summary>
        /// Decides whether the sequence number field is editable for the given year and the
        /// document type chosen in the panel, and blanks it for new records under automatic
        /// numbering.
        /// </summary>
        private void InitSequenceNumber(NomledgerWrapper.FinancialYear year)
        {
            NomledgerWrapper.DocumentType documentType = null;
            using (VarCom10.Guard Guard = new VarCom10.Guard(mDocumentController))
            {
                // If the numbering check throws, the flag stays true and the field remains
                // editable unless the view is disabled.
                mEnableSequenceNumber = true;

                NomledgerWrapper.CompleteType Complete = NomledgerWrapper.CompleteType.PS_NOTCOMPLETE;
                try
                {
                    // The document type comes from the panel by ref and is disposed right after
                    // the numbering check.
                    GetDocumentType(ref documentType);
                    using (documentType)
                        Complete = NomledgerWrapper.SequenceNoMapping.IsNumberComplete(year.GetObjectID(), documentType, NomledgerWrapper.DocumentCategoryEnum.INVOICE);
                    // Manual entry is allowed only while the numbering for this year and document
                    // type is not complete. When numbering is automatic, a new document's number
                    // field is blanked so it is assigned later.
                    mEnableSequenceNumber = Complete == NomledgerWrapper.CompleteType.PS_NOTCOMPLETE;
                    if (!mEnableSequenceNumber)
                    {
                        // mBo is the record held by the base state. Text is kept for an existing
                        // record, so its stored number is not lost.
                        if (mBo == null || mBo.IsNew())
                        {
                            mFrame.SequenceNumberEdit.Text = "";
                        }
                    }
                }
                catch (BaseWrapper.VException e)
                {
                    GeneralExceptionHandler(e);
                }
                // A disabled view always keeps the field disabled, whatever the numbering mode.
                mFrame.SequenceNumberEdit.Enabled = mEnableSequenceNumber && !mViewDisabled;
            }
        }

        /// <summary>
        /// Tries to commit the adjustment. Returns true when navigation may go on: nothing to
        /// commit, the user chose to discard, or the commit succeeded. Returns false to keep the
        /// user on this screen.
        /// </summary>
        private bool CheckAndSetAdjustment()
        {
            // Nothing is being edited (never initialized, or already committed), so navigation is
            // always allowed.
            if (mPaat == null)
            {
                return true;
            }
            BaseWrapper.VFixed tmp = null;
            // GetOutOfBalance returns the difference through the ref parameter. Zero means debits
            // and credits match.
            mNominalLedgerSplitState.GetOutOfBalance(ref tmp);
            using (tmp)
            {
                if (tmp != 0)
                {
                    // Any nonzero out-of-balance asks the user. OK discards the stored adjustment
                    // on the allocation or open item and lets navigation continue. Cancel returns
                    // false, so the caller stays on this screen.
                    var button = VarCom10.TVMessageDialog.MessageDlg(mStringList.Strings[0], System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.OKCancel, 0);
                    if (button == System.Windows.Forms.DialogResult.OK)
                    {
                        if (mParent.IsInvoiceAllocationAdjustment())
                        {
                            mDataSource.GetSelectedData().mInvoiceAllocation.ClearAdjustment();
                        }
                        else
                        {
                            mDataSource.GetSelectedData().mCurrentOpenItem.ClearAdjustment();
                        }
                        return true;
                    }
                    return false;
                }
                // The split values are validated only after the balance check has passed.
                if (mNominalLedgerSplitState != null)
                {
                    try
                    {
                        // CheckValues errors are shown and block leaving the screen. The
                        // adjustment is not stored in that case.
                        mNominalLedgerSplitState.CheckValues();
                    }
                    catch (BaseWrapper.VException exception)
                    {
                        mDocumentController.ShowException(exception);
                        return false;
                    }
                }
                // Commit order: PerformOnExit, then RetrieveData copies the edited fields into
                // mPaat, then mPaat is attached to the allocation or open item. Once attached, the
                // local copy is disposed and cleared, so later calls see mPaat == null and return
                // true at once.
                PerformOnExit();
                RetrieveData();
                if (mParent.IsInvoiceAllocationAdjustment())
                {
                    mDataSource.GetSelectedData().mInvoiceAllocation.SetAdjustment(mPaat);
                }
                else
                {
                    mDataSource.GetSelectedData().mCurrentOpenItem.SetAdjustment(mPaat);
                }
                mPaat?.Dispose();
                mPaat = null;
                return true;
            }
        }

        /// <summary>
        /// Reloads the tax codes for the date currently in the document date field.
        /// </summary>
        private void UpdateTaxType()
        {
            InitializeTax(mFrame.DocumentDateDateField.GetVDate());
        }

        /// <summary>
        /// Decides whether the adjustment books input tax. Where the tax type combo applies, index
        /// 1 (Input) gives true. Otherwise a supplier gives true and a customer gives false.
        /// </summary>
        private bool IsInputTax()
        {
            bool tmpBool;
            PersonalAccWrapper.InvoiceAllocationOpenItem tmpInvoiceAllocationOpenItem = null;

            // The user-selected tax type applies only where the combo is offered. Otherwise
            // customers give output tax and suppliers input tax.
            if (mParent.HasAdjustmentWithoutPaymentReceipt())
            {
                tmpBool = mFrame.TaxTypeComboBox.SelectedIndex == 1;
            }
            else if (mParent.CanSelectTaxType())
            {
                tmpBool = mFrame.TaxTypeComboBox.SelectedIndex == 1;
            }
            else if (mParent.IsInvoiceAllocationAdjustment())
            {
                tmpBool = !mDataSource.GetSelectedData().mIsCustomer;
            }
            else
            {
                tmpInvoiceAllocationOpenItem = mDataSource.GetSelectedData().mCurrentOpenItem;
                // Without an open item in this mode the tax direction cannot be decided, so an
                // internal exception is thrown.
                if (tmpInvoiceAllocationOpenItem == null)
                {
                    throw new BaseWrapper.InternalException("InvoiceAllocationAdjustmentDetailState::IsInputTax: openItem == nullptr!");
                }
                if (tmpInvoiceAllocationOpenItem.IsCustomer())
                {
                    tmpBool = false;
                }
                else
                {
                    tmpBool = true;
                }
            }
            return tmpBool;
        }

        /// <summary>
        /// Reads the chosen document type from the panel. The caller owns the returned object and
        /// must dispose it.
        /// </summary>
        private void GetDocumentType(ref NomledgerWrapper.DocumentType type)
        {
            mFrame.VTaxRegisterAndDocumentTypePanel1.GetDocumentType(ref type);
        }

        /// <summary>
        /// Picks the valid tax code list and the preferred code for the split. The list is
        /// date-based for adjustments without a payment or receipt, comes from the open item's
        /// residue tax codes when it has any, and is date-based with the open item's id otherwise.
        /// </summary>
        private void InitializeTax(BaseWrapper.VDate date)
        {
            NomledgerStringLists.AdjustmentTaxCodeWithAccountStringList tmpCodes = null;
            List<NomledgerWrapper.TaxCodeWithAccount> taxCodes = null;
            NomledgerWrapper.TaxCode code = null;
            PersonalAccWrapper.InvoiceAllocationOpenItem tmpOpenItem = null;

            tmpCodes = null;
            tmpOpenItem = mDataSource.GetSelectedData().mCurrentOpenItem;
            tmpCodes = null;
            if (HasAdjustmentWithoutPaymentReceipt())
            {
                string tmpString = "";
                tmpCodes = GetAdjustmentTaxCodeWithAccountStringList(IsInputTax(), date, false, ref tmpString);
                // An empty TaxCode is passed as the preferred code, so no code is preselected.
                using (code = new NomledgerWrapper.TaxCode())
                    mNominalLedgerSplitState.SetPreferredTaxCode(code);
            }
            else
            {
                // The open item supplies its own residue tax codes for the finance setup's ledger,
                // filtered by whether the allocation contains a payment or receipt.
                taxCodes = tmpOpenItem.GetResidueAdjustmentTaxCodes(mStateHelper.GetFinanceSetup().GetLedger().GetObjectID(), IsPaymentOrReceipt());
                if (taxCodes != null && taxCodes.Count > 0)
                {
                    mTaxCodeWithAccountStringList?.Dispose();
                    mTaxCodeWithAccountStringList = null;
                    mTaxCodeWithAccountStringList = new NomledgerStringLists.AdjustmentTaxCodeWithAccountStringList(taxCodes, true);
                    tmpCodes = mTaxCodeWithAccountStringList;
                    mTaxCodeWithAccountStringList.SetInputTax(IsInputTax());
                    // With exactly two entries, index 1 is taken as the preferred code; the list
                    // is built with an empty first entry (no tax), so index 1 is its one code.
                    if (tmpCodes.Count == 2)
                    {
                        tmpCodes.GetTaxCode(ref code, 1);
                        using (code)
                            mNominalLedgerSplitState.SetPreferredTaxCode(code);
                    }
                }
                else
                {
                    // The open item id is passed by ref when the list is built by date.
                    string tmpString = tmpOpenItem.GetObjectID();
                    tmpCodes = GetAdjustmentTaxCodeWithAccountStringList(IsInputTax(), date, IsPaymentOrReceipt(), ref tmpString);
                    using (code = new NomledgerWrapper.TaxCode())
                        mNominalLedgerSplitState.SetPreferredTaxCode(code);
                }
            }
            // Stopped tax codes are allowed only when editing an existing adjustment, so a new one
            // cannot use them.
            tmpCodes.SetWithManual(true);
            tmpCodes.SetWithStopped(!mPaat.IsNew());
            // The chosen list becomes the set of codes the split accepts.
            mNominalLedgerSplitState.SetValidTaxCodeWithAccountStringList(tmpCodes);
        }

        /// <summary>
        /// True when the selected allocation contains a payment or receipt open item. It selects
        /// which residue tax codes apply.
        /// </summary>
        private bool IsPaymentOrReceipt()
        {
            return mDataSource.GetSelectedData().mInvoiceAllocation.HasPaymentReceiptOpenItem();
        }

        /// <summary>
        /// Resolves the personal account's control account for the date and financial year, and
        /// makes it the first split line's account.
        /// </summary>
        private void CheckAndSetControlAccount(string oidPersonalAccount, BaseWrapper.VDate transactionDate, NomledgerWrapper.FinancialYear financialYear)
        {
            NomledgerWrapper.NominalLedgerItemMedium account = null;
            // An incomplete date, year or account leaves the first account unchanged instead of
            // failing.
            if (string.IsNullOrEmpty(oidPersonalAccount) || transactionDate.IsEmpty() || financialYear.IsNew())
            {
                return;
            }
            // The control account lookup receives the financial year's object id.
            using (BaseWrapper.ObjectID gl = new BaseWrapper.ObjectID(financialYear.GetObjectID()))
            {
                account = new NomledgerWrapper.NominalLedgerItemMedium(PersonalAccWrapper.PersonalAccount.GetControlAccount(oidPersonalAccount, transactionDate, gl));
            }
            // The account object is disposed in the finally block even if the split state rejects
            // it.
            try
            {
                mNominalLedgerSplitState.SetFirstAccount(account);
                // The split state also gets the transaction date that was used to resolve the
                // account.
                mNominalLedgerSplitState.SetTransactionDate(transactionDate);
            }
            finally
            {
                account?.Dispose();
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
                    // The base is always disposed, even if releasing this state's resources
                    // throws.
                    base.Dispose(true);
                }

            }
            else
            {
                // On the finalizer path only the base is released. Managed fields are not touched.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Identifier returned by GetId and used by the controller to find this state.
        /// </summary>
        public static string STATE_ID = "InvoiceAllocationAdjustmentDetailState";
    }
}
