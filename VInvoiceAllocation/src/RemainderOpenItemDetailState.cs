    /*
     * Edits a single remainder open item of an invoice allocation by binding the business object
     * mBo, its RemainderOpenItem and that item's PersonalAccountEntryOpenItem to the controls of
     * the mFrame panel. FillData copies stored values into the controls, RetrieveData copies them
     * back when mChanged is set, and Create then hands the negated base amount to the parent as a
     * balance difference and asks it to add the remainder item. SetPersonalAccountShort sets
     * whether the item is receivable or payable, rebuilds the tax code and bank lists, and applies
     * tax code, term of payment and payment type from the stored item or from the account's
     * defaults. Field exit and change handlers keep dates, tax codes, discount caption, due date
     * and enabled controls in step. The handlers skip their work while the document controller
     * reports IsInUpdate(), and programmatic writes to controls are wrapped in a Guard on that
     * controller.
     */
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BaseWrapper;
    using FrameworkStringLists;
    using FrameworkWrapper;
    using NomledgerComponents;
    using NomledgerHelpers;
    using NomledgerStringLists;
    using NomledgerWrapper;
    using PersonalAccWrapper;
    using PersonalAccWrapper.personalacc;
    using VarCom10;
    using VPersonalAccountDialogs;
    using VPersonalAccStringLists;

    namespace VInvoiceAllocation
    {
      public partial class RemainderOpenItemDetailState : VDetailState<InvoiceAllocationOpenItem, InvoiceAllocationData>, ForeignAmountRateBaseAmountStateInterface
      {
        /// <summary>
        /// Panel whose controls this state reads and writes; InitializeFrame attaches the state to
        /// it with SetState(this) and ReleaseMembers detaches it again with SetState(null).
        /// </summary>
        private TVRemainderOpenItemDetailPanel mFrame;
        /// <summary>
        /// Optional flag that can be unset; SetInvoiceReceivable fills it from the selected
        /// account's IsCustomer and IsInvoiceReceivable reads it through a bool cast, so it must be
        /// set before any customer-versus-supplier branch runs. It is disposed last, in Dispose.
        /// </summary>
        private readonly OptBool mIsInvoiceReceivable;
        /// <summary>
        /// Account selection dialog, created lazily by GetPersonalAccountShortSelectionDialog on
        /// first use and reused afterwards; disposed in ReleaseMembers.
        /// </summary>
        private TVSelectPersonalAccountForm mPersonalAccountSelectionDialog;
        /// <summary>
        /// The selected account as a short view (mPersonalAccountShort) plus its full record
        /// (mPersonalAccount); SetPersonalAccountShort always replaces both together, and
        /// ClearPersonalAccount, InitDefaultValues and CheckCompany dispose both and set them to
        /// null. RetrieveData dereferences both fields.
        /// </summary>
        private PersonalAccountShort mPersonalAccountShort;
        private PersonalAccount mPersonalAccount;
        /// <summary>
        /// Holds the VCurrency most recently returned by GetBaseCurrency; it is disposed in
        /// ReleaseMembers.
        /// </summary>
        private VCurrency mBaseCurrency;
        /// <summary>
        /// Balance returned by the last UpdatePersonalAccountBalance call; that method disposes the
        /// previous one before querying again.
        /// </summary>
        private Balance mBalance;
        /// <summary>
        /// Tax codes offered in TaxCodeComboBox, rebuilt by InitializeTax for the current tax date,
        /// receivable flag and EC purchase/sale flags. Index 0 of the combo counts as no tax code
        /// in RetrieveData.
        /// </summary>
        private InvoiceTaxCodeWithAccountStringList mTaxCodeStringList;
        /// <summary>
        /// Customer payment type lists; mUsesDirectdebitAnticipated, taken from the jurisdiction in
        /// CheckCompany, picks which of the two fills TypeOfPaymentComboBox. Every read of that
        /// combo's index goes through the same list, so the index maps to the right
        /// PaymentTypeEnum.
        /// </summary>
        private PACustomerPaymentTypeStringList mPACustomerPaymentTypeStringList;
        private PACustomerPaymentTypeAnticipatedStringList mPACustomerPaymentTypeAnticipatedStringList;
        private bool mUsesDirectdebitAnticipated;
        /// <summary>
        /// Supplier payment types behind TypeOfPayment1ComboBox; TranslationStarted refills the
        /// combo from this list's strings.
        /// </summary>
        private PASupplierPaymentTypeStringList mPASupplierPaymentTypeStringList;
        /// <summary>
        /// Bank addresses of the selected account, rebuilt in SetPersonalAccountShort and shared by
        /// BankComboBox (receivables) and Bank1ComboBox (payables). A selected index of 0 or less
        /// is treated as no bank by the fill and retrieve methods.
        /// </summary>
        private BankAddressStringList mBankAddressStringList;
        /// <summary>
        /// Languages for LanguageComboBox; FillBankData maps a bank language to an index and the
        /// retrieve methods map the selected index back to a language object.
        /// </summary>
        private LanguageStringList mLanguageStringList;
        private bool mInitialized;
        /// <summary>
        /// Set to the receivable flag whenever SetInvoiceReceivable changes that flag.
        /// </summary>
        private bool mWithEcSale;
        /// <summary>
        /// Date-changed flags. mDocumentDateChanged and mValueDateChanged stop UpdateDocumentDate
        /// and UpdateValueDate from overwriting those fields, and mTaxDateChanged stops
        /// UpdateTaxDate from doing so unless it is forced. FillData sets all four for stored items
        /// and InitDefaultValues clears them.
        /// </summary>
        private bool mDueDateChanged;
        private bool mValueDateChanged;
        private bool mDocumentDateChanged;
        private bool mTaxDateChanged;
        /// <summary>
        /// Personal account type names; EndLocaleUpdate and SetInvoiceReceivable take the customer
        /// or supplier entry as the PersonalAccountLabel text.
        /// </summary>
        private PATypeStringList mPATypeStringList;
        /// <summary>
        /// Country list behind CountryComboBox; FillBankData may add a bank's country to it and
        /// then reassigns it to the combo.
        /// </summary>
        private int mLocalSequenceNumber;
        private VAccountingStateHelper mStateHelper;
        private CountryShortStringList mCountryShortStringList;
        private VState mPreviousState;
        /// <summary>
        /// Set by DisableView and cleared by EnableView and CheckCompany; while it is set,
        /// IsCreateable returns false.
        /// </summary>
        private bool mViewDisabled;
        private SortedList<string, InvoiceAllocationOpenItem> mOneOffMap;
        /// <summary>
        /// Makes InitializeOnce run its body only once.
        /// </summary>
        private bool mInitializedOnce;
        /// <summary>
        /// Owning state that receives the balance difference and the new remainder item in Create,
        /// and whose association and sub-account settings decide whether the account field can be
        /// edited in EnableView.
        /// </summary>
        private RemainderOpenItemDetailParentInterface mParent;

        /// <summary>
        /// Identifier returned by GetId.
        /// </summary>
        public static string STATE_ID = "RemainderOpenItemDetailState";

        #region Constructor (declarations) & Destructor

        /// <summary>
        /// On explicit disposal, releases this state's members, then the base state, then the
        /// receivable flag. The nested finally blocks make each later step run even if an earlier
        /// one throws. The finalizer path (disposing false) only forwards to the base class.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if (disposing)
          {
            try
            {
              // Members go first, while the base state and the frame are still in place, because
              // ReleaseMembers calls mFrame.SetState(null).
              this.ReleaseMembers();
            }
            finally
            {
              try
              {
                base.Dispose(true);
              }
              finally
              {
                // The receivable flag is released last; nothing after this point reads it.
                mIsInvoiceReceivable.Dispose();
              }
            }
          }
          else
          {
            base.Dispose(false);
          }
        }

        #endregion // Constructor (declarations) & Destructor

        #region Methods ...

        /// <summary>
        /// Disposes every owned wrapper and list after detaching the frame. Each member is
        /// null-checked because, depending on how far initialisation and account selection got, any
        /// of them may never have been created.
        /// </summary>
        private void ReleaseMembers()
        {
          mFrame.SetState(null);
          // mOneOffMap is disposed only when its runtime type implements IDisposable; the cast
          // gives null otherwise and the block is skipped.
          IDisposable oneOffMap = mOneOffMap as IDisposable;
          if (oneOffMap != null)
          {
            oneOffMap.Dispose();
          }

          if (mStateHelper != null)
          {
            mStateHelper.Dispose();
          }

          if (mPATypeStringList != null)
          {
            mPATypeStringList.Dispose();
          }

          if (mTaxCodeStringList != null)
          {
            mTaxCodeStringList.Dispose();
          }

          // Base currency and balance are disposed through an IDisposable reference with a null
          // check; both stay null until GetBaseCurrency or UpdatePersonalAccountBalance runs.
          IDisposable baseCurrency = mBaseCurrency;
          if (baseCurrency != null)
          {
            baseCurrency.Dispose();
          }

          IDisposable balance = mBalance;
          if (balance != null)
          {
            balance.Dispose();
          }

          if (mPersonalAccountShort != null)
          {
            mPersonalAccountShort.Dispose();
          }

          if (mPersonalAccount != null)
          {
            mPersonalAccount.Dispose();
          }

          if (mPACustomerPaymentTypeStringList != null)
          {
            mPACustomerPaymentTypeStringList.Dispose();
          }

          if (mPACustomerPaymentTypeAnticipatedStringList != null)
          {
            mPACustomerPaymentTypeAnticipatedStringList.Dispose();
          }

          if (mPASupplierPaymentTypeStringList != null)
          {
            mPASupplierPaymentTypeStringList.Dispose();
          }

          if (mBankAddressStringList != null)
          {
            mBankAddressStringList.Dispose();
          }

          if (mPersonalAccountSelectionDialog != null)
          {
            mPersonalAccountSelectionDialog.Dispose();
          }
        }

        #region Overrides

        /// <summary>
        /// Uses the frame's own translator, so this state is localised through its panel.
        /// </summary>
        public override TVTranslator GetTranslator()
        {
          TVTranslator result = mFrame.VTranslator1;
          return result;
        }

        /// <summary>
        /// This detail never asks to save or delete and reports itself as not saveable; its changes
        /// reach the data through RetrieveData and Create.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsAskSave()
        {
          bool result = false;
          return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsAskDelete()
        {
          bool result = false;
          return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsSaveable()
        {
          bool result = false;
          return result;
        }

        /// <summary>
        /// Copies the stored remainder item into the controls inside a Guard.
        /// SetPersonalAccountShort runs before the customer or supplier branch, because it sets the
        /// receivable flag tested there and rebuilds the bank list that FillCustomerSpecificData
        /// and FillSupplierSpecificData search for the stored bank.
        /// </summary>
        public override void FillData()
        {
          using (new Guard(mDocumentController))
          {
            // The remainder item and its entry open item are wrapped in disposable objects scoped
            // to this call; RetrieveData reads them again from mBo with the same pattern.
            using (RemainderOpenItem remainderOpenItem = new RemainderOpenItem(mBo.GetRemainderOpenItem()))
            {
              using (PersonalAccountEntryOpenItem entryOpenItem = new PersonalAccountEntryOpenItem(remainderOpenItem.GetPersonalAccountEntryOpenItem()))
              {
                mFrame.DocumentDateDateField.SetDate(mBo.GetDocumentDate());
                mFrame.TaxDateField.SetDate(mBo.GetTaxDate());
                mFrame.ReferenceEdit.Text = mBo.GetReferenceNumber().ToString();
                mFrame.SequenceNumberEdit.Text = mBo.GetSequenceNumber().ToString();
                mFrame.ProcessIdEdit.Text = mBo.GetProcessId().ToString();
                mFrame.NoteMemo.Text = mBo.GetNote().ToString();
                // For an item that is already stored, all four dates count as user-set, so a later
                // document date change does not overwrite the loaded value, tax, due or document
                // dates.
                if (mBo.IsNew() == false)
                {
                  mDueDateChanged = true;
                  mValueDateChanged = true;
                  mDocumentDateChanged = true;
                  mTaxDateChanged = true;
                }

                mFrame.ValueDateDateField.SetDate(entryOpenItem.GetInvoiceValueDate());
                mFrame.DueDateDateField.SetDate(entryOpenItem.GetDueDate());
                // The true argument makes SetPersonalAccountShort take term of payment, payment
                // type and tax code from the stored item instead of the account defaults, and
                // keeps it from filling the address panel, which the code below does.
                SetPersonalAccountShort(PersonalAccountShort.GetPersonalAccountShort(mBo.GetOidPersonalAccount()), true);
                // The amount panel gets currency, foreign amount, rate and base amount exactly as
                // stored; nothing is recalculated here.
                mFrame.VForeignAmountRateBaseAmountPanel1.SetEnteredCurrency(mBo.GetOriginalCurrency());
                mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(mBo.GetForeignOriginalAmount());
                mFrame.VForeignAmountRateBaseAmountPanel1.SetConversionRate(mBo.GetOriginalRate());
                mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseAmount(mBo.GetBaseOriginalAmount());
                mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency());
                // Customer data is loaded only for receivables and supplier data only for
                // payables, and only when the entry actually carries that data.
                if (IsInvoiceReceivable())
                {
                  if (entryOpenItem.HasCustomerSpecificData())
                  {
                    FillCustomerSpecificData(entryOpenItem);
                  }
                }
                else
                {
                  if (entryOpenItem.HasSupplierSpecificData())
                  {
                    FillSupplierSpecificData(entryOpenItem);
                  }
                }

                // Chooses the address shown. A stored one-off account shows the item's own one-off
                // address (or a blank one) in an enabled panel, a stored regular account shows its
                // master address, and a missing or new account shows a blank address.
                if (mPersonalAccountShort != null && mPersonalAccountShort.IsNew() == false)
                {
                  if (mPersonalAccountShort.IsOneOffAccount())
                  {
                    mFrame.VCustSuppAddressPanel1.Enabled = true;
                    if (entryOpenItem.HasOneOffAddress())
                    {
                      mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(entryOpenItem.GetOneOffAddress());
                    }
                    else
                    {
                      mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
                    }
                  }
                  else
                  {
                    mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(mPersonalAccountShort.GetPersonalAccountAddress());
                  }
                }
                else
                {
                  mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
                }

                // The analysis category is chosen by whether the entry holds customer data, not by
                // the receivable flag; without customer data the supplier category is used.
                if (entryOpenItem.HasCustomerSpecificData())
                {
                  mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.AnalysisCodeCategoryDebitorAK);
                }
                else
                {
                  mFrame.AnalysisFilterPanel1.SetAnalysisCodeCategory(AnalysisCodeCategoryEnum.AnalysisCodeCategoryKreditorAK);
                }

                mFrame.AnalysisFilterPanel1.SetAnalysisCodesStringList(entryOpenItem.GetAnalysisCodes());
                // When the parent is an advice/remittance list, rate and base amount controls are
                // hidden so only the foreign amount is visible; for other parents they are shown
                // again.
                IAdviceRemittanceListStateParant adviceParent = mParent as IAdviceRemittanceListStateParant;
                if (adviceParent != null)
                {
                  mFrame.VForeignAmountRateBaseAmountPanel1.RateLabel.Visible = false;
                  mFrame.VForeignAmountRateBaseAmountPanel1.RateEdit.Visible = false;
                  mFrame.VForeignAmountRateBaseAmountPanel1.BaseAmountEdit.Visible = false;
                  mFrame.VForeignAmountRateBaseAmountPanel1.BaseCurrencyText.Visible = false;
                }
                else
                {
                  mFrame.VForeignAmountRateBaseAmountPanel1.RateLabel.Visible = true;
                  mFrame.VForeignAmountRateBaseAmountPanel1.RateEdit.Visible = true;
                  mFrame.VForeignAmountRateBaseAmountPanel1.BaseAmountEdit.Visible = true;
                  mFrame.VForeignAmountRateBaseAmountPanel1.BaseCurrencyText.Visible = true;
                }
              }
            }

            mFrame.PageControl1.Refresh();
          }
        }

        /// <summary>
        /// Writes the controls back into mBo and its nested remainder item. It does nothing unless
        /// the state is marked changed. It dereferences both account fields, so an account must be
        /// selected. The entry is written into the remainder item last and mBo is then made the
        /// data source's selected object.
        /// </summary>
        public override void RetrieveData()
        {
          if (mChanged == false)
          {
            return;
          }

          using (RemainderOpenItem remainderOpenItem = new RemainderOpenItem(mBo.GetRemainderOpenItem()))
          {
            using (PersonalAccountEntryOpenItem entryOpenItem = new PersonalAccountEntryOpenItem(remainderOpenItem.GetPersonalAccountEntryOpenItem()))
            {
              mBo.SetDocumentDate(mFrame.DocumentDateDateField.GetVDate());
              mBo.SetTaxDate(mFrame.TaxDateField.GetVDate());
              using (VString referenceNumber = new VString(mFrame.ReferenceEdit.Text))
              {
                mBo.SetReferenceNumber(referenceNumber);
              }

              using (VString sequenceNumber = new VString(mFrame.SequenceNumberEdit.Text))
              {
                mBo.SetSequenceNumber(sequenceNumber);
              }

              using (VString processId = new VString(mFrame.ProcessIdEdit.Text))
              {
                mBo.SetProcessId(processId);
              }

              using (VString note = new VString(mFrame.NoteMemo.Text))
              {
                mBo.SetNote(note);
              }

              // A missing currency in the amount panel is stored as a new, empty VCurrency rather
              // than passed through as null.
              VCurrency enteredCurrency = mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency();
              if (enteredCurrency == null)
              {
                VCurrency emptyCurrency = new VCurrency();
                mBo.SetOriginalCurrency(emptyCurrency);
              }
              else
              {
                mBo.SetOriginalCurrency(enteredCurrency);
              }

              // The panel's single rate is stored as both the conversion rate and the original
              // rate.
              mBo.SetConversionRate(mFrame.VForeignAmountRateBaseAmountPanel1.GetConversionRate());
              mBo.SetOriginalRate(mFrame.VForeignAmountRateBaseAmountPanel1.GetConversionRate());
              // The panel's foreign and base amounts are each written twice, as original and as
              // open amount, so a remainder item starts fully open. Each VFixed from GetAmount or
              // GetBaseAmount is disposed right after it is stored.
              VFixed foreignOriginalAmount = null;
              mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref foreignOriginalAmount);
              using (foreignOriginalAmount)
              {
                mBo.SetForeignOriginalAmount(foreignOriginalAmount);
              }

              VFixed baseOriginalAmount = null;
              mFrame.VForeignAmountRateBaseAmountPanel1.GetBaseAmount(ref baseOriginalAmount);
              using (baseOriginalAmount)
              {
                mBo.SetBaseOriginalAmount(baseOriginalAmount);
              }

              VFixed foreignOpenAmount = null;
              mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref foreignOpenAmount);
              using (foreignOpenAmount)
              {
                mBo.SetForeignOpenAmount(foreignOpenAmount);
              }

              VFixed baseOpenAmount = null;
              mFrame.VForeignAmountRateBaseAmountPanel1.GetBaseAmount(ref baseOpenAmount);
              using (baseOpenAmount)
              {
                mBo.SetBaseOpenAmount(baseOpenAmount);
              }

              using (VString openItemNote = new VString(mFrame.NoteMemo.Text))
              {
                entryOpenItem.SetOpenItemNote(openItemNote);
              }

              // Index 0 and no selection (-1) both clear the tax code; only an index of 1 or more
              // is looked up in the tax code list.
              int taxCodeIndex = mFrame.TaxCodeComboBox.SelectedIndex;
              if (taxCodeIndex > 0)
              {
                TaxCode taxCode = null;
                ((ValidTaxCodeWithAccountStringList)mTaxCodeStringList).GetTaxCode(ref taxCode, taxCodeIndex);
                using (taxCode)
                {
                  remainderOpenItem.SetTaxCodeShort(taxCode.GetTaxCodeShort());
                }
              }
              else
              {
                remainderOpenItem.ClearTaxCodeShort();
              }

              // Account identity, code, address, control account and negotiated-rate flag are
              // copied from the short view; only the payment type comes from the full account
              // record.
              mBo.SetOidPersonalAccount(mPersonalAccountShort.GetObjectID());
              mBo.SetCustomer(mPersonalAccountShort.IsCustomer());
              mBo.SetPersonalAccountCode(mPersonalAccountShort.GetCode());
              mBo.SetPersonalAccountShortAddress(mPersonalAccountShort.GetShortAddress());
              mBo.SetOidPersonalAccountControlAccount(mPersonalAccountShort.GetOidControlAccount());
              mBo.SetPersonalAccountControlAccountCode(mPersonalAccountShort.GetControlAccountCode());
              mBo.SetPersonalAccountControlAccountShortName(mPersonalAccountShort.GetControlAccountShortName());
              mBo.SetIsNegotiatedExchangeRate(mPersonalAccountShort.IsNegotiatedExchangeRate());
              mBo.SetPersonalAccountPaymentType(mPersonalAccount.GetPaymentType());
              // The item type follows the amount's sign and mBo.IsCustomer, which was just set
              // above. A customer with 100 becomes RECEIVABLE_INVOICE and with -100 a credit note.
              // A supplier with -50 becomes a supplier invoice and with 100 a supplier credit
              // note; an amount of 0 counts as not positive.
              bool isRemainderInvoice;
              VFixed amount = null;
              mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref amount);
              using (amount)
              {
                isRemainderInvoice = IsRemainderInvoice(amount);
              }

              if (isRemainderInvoice)
              {
                mBo.SetOpenItemType(IsInvoiceReceivable() ? OpenItemTypeEnum.RECEIVABLE_INVOICE : OpenItemTypeEnum.OpenItemTypeSuppInvoice);
              }
              else
              {
                mBo.SetOpenItemType(IsInvoiceReceivable() ? OpenItemTypeEnum.RECEIVABLE_CREDIT_NOTE : OpenItemTypeEnum.OpenItemTypeSuppCreditNote);
              }

              entryOpenItem.SetInvoiceValueDate(mFrame.ValueDateDateField.GetVDate());
              entryOpenItem.SetDueDate(mFrame.DueDateDateField.GetVDate());
              mBo.SetDueDate(mFrame.DueDateDateField.GetVDate());
              // A missing or unsaved term of payment clears the term reference on the entry
              // instead of storing an identifier.
              TermOfPayment termOfPayment = mFrame.TermsOfPaymentField.GetTermOfPayment();
              if (termOfPayment == null || termOfPayment.IsNew())
              {
                entryOpenItem.ClearOidTermOfPayment();
              }
              else
              {
                entryOpenItem.SetOidTermOfPayment(termOfPayment.GetObjectID());
              }

              // The payment type index is mapped through the same list that filled the combo: the
              // anticipated or plain customer list for receivables, the supplier list for
              // payables.
              if (IsInvoiceReceivable())
              {
                if (mUsesDirectdebitAnticipated)
                {
                  entryOpenItem.SetPaymentType(mPACustomerPaymentTypeAnticipatedStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex));
                }
                else
                {
                  entryOpenItem.SetPaymentType(mPACustomerPaymentTypeStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex));
                }
              }
              else
              {
                entryOpenItem.SetPaymentType(mPASupplierPaymentTypeStringList.GetEnum(mFrame.TypeOfPayment1ComboBox.SelectedIndex));
              }

              // Only one-off accounts keep an address on the entry; for regular accounts any
              // stored one-off address is removed.
              if (mPersonalAccountShort.IsOneOffAccount())
              {
                entryOpenItem.SetOneOffAddress(mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress());
              }
              else
              {
                entryOpenItem.ClearOneOffAddress();
              }

              if (IsInvoiceReceivable())
              {
                RetrieveCustomerSpecificData(entryOpenItem);
              }
              else
              {
                RetrieveSupplierSpecificData(entryOpenItem);
              }

              entryOpenItem.SetAnalysisCodes(mFrame.AnalysisFilterPanel1.GetAnalysisCodesStringList());
              // The entry goes back into the remainder item, which is then marked as no longer
              // newly created. A later FillData therefore keeps its stored tax code and term of
              // payment instead of applying account defaults.
              remainderOpenItem.SetPersonalAccountEntryOpenItem(entryOpenItem);
              remainderOpenItem.SetNewCreatedObject(false);
              mBo.SetRemainderOpenItem(remainderOpenItem);
              mDataSource.SetSelectedBo(mBo);
            }
          }
        }

        /// <summary>
        /// Rejects the input when no account is selected. For a one-off account it also requires
        /// the panel's short address, postal name and town, each reported as its own numbered
        /// "InvoiceOrCreditNote" error through VExceptionMgr.
        /// </summary>
        public override void CheckValues()
        {
          PostalAddress postalAddress = null;
          PersonalAccountAddress accountAddress = null;
          if (mPersonalAccountShort == null)
          {
            VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10011);
          }

          if (mPersonalAccountShort.IsOneOffAccount())
          {
            accountAddress = mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress();
            postalAddress = accountAddress.PostalAddress;
            if (string.IsNullOrEmpty(accountAddress.ShortAddress))
            {
              VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10012);
            }

            if (string.IsNullOrEmpty(postalAddress.Name))
            {
              VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10013);
            }

            if (string.IsNullOrEmpty(postalAddress.Town))
            {
              VExceptionMgr.ThrowException("InvoiceOrCreditNote", 10014);
            }
          }
        }

        /// <summary>
        /// Returns the shared STATE_ID, so every instance reports the same identifier.
        /// </summary>
        public override string GetId()
        {
          string result = STATE_ID;
          return result;
        }

        /// <summary>
        /// Relabels the account field as customer or supplier from the type list before the base
        /// class completes the locale update; the customer entry is the default and is replaced for
        /// payables.
        /// </summary>
        public override void EndLocaleUpdate()
        {
          int typeIndex = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PersonalAccountTypeCustomer);
          if (IsInvoiceReceivable() == false)
          {
            typeIndex = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PersonalAccountTypeSupplier);
          }

          mFrame.PersonalAccountLabel.Text = mPATypeStringList.Strings[typeIndex];
          base.EndLocaleUpdate();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsCompanySelectable()
        {
          bool result = false;
          return result;
        }

        /// <summary>
        /// New items can be created unless DisableView has run since the last EnableView or
        /// successful company check.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsCreateable()
        {
          bool result = (mViewDisabled == false);
          return result;
        }

        /// <summary>
        /// Stores the current input with RetrieveData, then passes the negated base amount to the
        /// parent as balance difference. For example, a base amount of 250 gives -250. The parent
        /// refills and adds the remainder item before this state reloads its own controls with
        /// FillData.
        /// </summary>
        public override void Create()
        {
          RetrieveData();
          VFixed baseAmount = null;
          mFrame.VForeignAmountRateBaseAmountPanel1.GetBaseAmount(ref baseAmount);
          VFixed balanceDiff = new VFixed(-baseAmount);
          mParent.SetBalanceDiff(balanceDiff);
          mParent.FillData();
          mParent.AddRemainderOpenItem();
          FillData();
        }

        /// <summary>
        /// Refills the supplier payment combo from the list's current strings. Items.Clear resets
        /// the selection, so the index is saved first and restored afterwards.
        /// </summary>
        public override void TranslationStarted()
        {
          int selectedIndex = mFrame.TypeOfPayment1ComboBox.SelectedIndex;
          mFrame.TypeOfPayment1ComboBox.Items.Clear();
          mFrame.TypeOfPayment1ComboBox.Items.AddRange(mPASupplierPaymentTypeStringList.Strings.ToArray());
          mFrame.TypeOfPayment1ComboBox.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// Makes the given account the item's account and derives dependent settings from it.
        /// calledFromFillData selects whether tax code, term of payment and payment type come from
        /// the stored item or from the account's defaults. Any VException inside the main block is
        /// shown, not rethrown, and the account's code and short address are still written to the
        /// frame.
        /// </summary>
        public void SetPersonalAccountShort(PersonalAccountShort account, [MarshalAs(UnmanagedType.U1)] bool calledFromFillData)
        {
          try
          {
            // Both wrappers of the previous account are disposed and nulled before new ones are
            // made, so a failure later in the block leaves no stale account behind.
            if (mPersonalAccountShort != null)
            {
              mPersonalAccountShort.Dispose();
            }

            mPersonalAccountShort = null;
            if (mPersonalAccount != null)
            {
              mPersonalAccount.Dispose();
            }

            mPersonalAccount = null;
            if (mBankAddressStringList != null)
            {
              mBankAddressStringList.Dispose();
            }

            // The bank list is rebuilt for the new account and both bank combos are reset to index
            // 0, which the bank methods treat as no bank.
            mBankAddressStringList = new BankAddressStringList(account, true);
            mFrame.BankComboBox.VItems = mBankAddressStringList;
            mFrame.BankComboBox.SelectedIndex = 0;
            mFrame.Bank1ComboBox.VItems = mBankAddressStringList;
            mFrame.Bank1ComboBox.SelectedIndex = 0;
            // New wrappers are built from the passed account, which is read again after the try
            // block for code, short address and address panel.
            mPersonalAccountShort = new PersonalAccountShort(account);
            mPersonalAccount = new PersonalAccount(mPersonalAccountShort.GetPersonalAccount());
            // The receivable flag has to be set before InitializeTax, because the tax code list
            // and the EC purchase/sale flags depend on it.
            SetInvoiceReceivable(mPersonalAccount.IsCustomer());
            // Regular accounts enable EC sale tax codes from their address's EC tax number and
            // country; one-off accounts build the list with EC sale off. Neither call restores the
            // previous tax code selection.
            if (mPersonalAccount.IsOneOffAccount() == false)
            {
              string ecTaxNumber = mPersonalAccount.GetPersonalAccountAddress().EcTaxNumber;
              InitializeTax(mPersonalAccountShort, ref ecTaxNumber, mPersonalAccount.GetPersonalAccountAddress().PostalAddress.Country, false);
            }
            else
            {
              InitializeTax(mPersonalAccountShort, false, false);
            }

            // Loading a stored item: a stored term of payment wins and also sets the payment type.
            // A newly created item takes the account's default term (with its payment type when
            // defined) or the account's payment type. Any other item clears the term field.
            if (calledFromFillData)
            {
              using (RemainderOpenItem remainderOpenItem = new RemainderOpenItem(mBo.GetRemainderOpenItem()))
              {
                using (PersonalAccountEntryOpenItem entryOpenItem = new PersonalAccountEntryOpenItem(remainderOpenItem.GetPersonalAccountEntryOpenItem()))
                {
                  if (entryOpenItem.HasOidTermOfPayment())
                  {
                    string oidTermOfPayment = entryOpenItem.GetOidTermOfPayment();
                    TermOfPayment termOfPayment = TermOfPayment.GetTermOfPayment(oidTermOfPayment);
                    mFrame.TermsOfPaymentField.SetTermOfPayment(termOfPayment);
                    SetPaymentType(entryOpenItem.GetPaymentType());
                  }
                  else if (remainderOpenItem.IsNewCreatedObject())
                  {
                    if (mPersonalAccount.HasDefaultTermOfPayment())
                    {
                      try
                      {
                        mFrame.TermsOfPaymentField.SetTermOfPayment(mPersonalAccount.GetDefaultTermOfPayment());
                      }
                      catch (InternalException)
                      {
                        // If the frame rejects the default term with an InternalException, the
                        // term's code is shown in a message box and the payment type below is
                        // still applied.
                        MessageBox.Show(mPersonalAccount.GetDefaultTermOfPayment().GetCode().ToString());
                      }

                      // The default term's payment type replaces the current one only when it is
                      // defined; PaymentTypeUNDEF leaves the combo as it is.
                      PaymentTypeEnum paymentType = mPersonalAccount.GetDefaultTermOfPayment().GetPaymentType();
                      if (paymentType != PaymentTypeEnum.PaymentTypeUNDEF)
                      {
                        SetPaymentType(paymentType, false);
                      }
                    }
                    else
                    {
                      SetPaymentType(mPersonalAccount.GetPaymentType());
                    }
                  }
                  else
                  {
                    mFrame.TermsOfPaymentField.SetTermOfPayment(null);
                  }

                  // The stored tax code is selected when present. A code missing from the rebuilt
                  // list raises StringListException, whose reason is shown before index 0 (no tax
                  // code) is selected.
                  if (remainderOpenItem.HasTaxCodeShort())
                  {
                    try
                    {
                      mFrame.TaxCodeComboBox.SelectedIndex = mTaxCodeStringList.GetIndexOf(remainderOpenItem.GetTaxCodeShort());
                    }
                    catch (StringListException exception)
                    {
                      TVMessageDialog.MessageDlg(exception.Reason(), MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                      mFrame.TaxCodeComboBox.SelectedIndex = 0;
                    }
                  }
                  else
                  {
                    // Without a stored tax code, a newly created item gets the account's default
                    // tax code when it has one; any other item shows no tax code.
                    if (remainderOpenItem.IsNewCreatedObject())
                    {
                      try
                      {
                        if (mPersonalAccount.HasDefaultTaxCode())
                        {
                          mFrame.TaxCodeComboBox.SelectedIndex = mTaxCodeStringList.GetIndexOf(mPersonalAccount.GetDefaultTaxCode());
                        }
                      }
                      catch (StringListException exception)
                      {
                        TVMessageDialog.MessageDlg(exception.Reason(), MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                        mFrame.TaxCodeComboBox.SelectedIndex = 0;
                      }
                    }
                    else
                    {
                      mFrame.TaxCodeComboBox.SelectedIndex = 0;
                    }
                  }
                }
              }
            }
            else
            {
              // A freshly chosen account: its default tax code and default term of payment are
              // applied, with the same fallbacks and messages as in the stored-item branch.
              try
              {
                if (mPersonalAccount.HasDefaultTaxCode())
                {
                  mFrame.TaxCodeComboBox.SelectedIndex = mTaxCodeStringList.GetIndexOf(mPersonalAccount.GetDefaultTaxCode());
                }
              }
              catch (StringListException exception)
              {
                TVMessageDialog.MessageDlg(exception.Reason(), MessageBoxIcon.Exclamation, MessageBoxButtons.OK);
                mFrame.TaxCodeComboBox.SelectedIndex = 0;
              }

              if (mPersonalAccount.HasDefaultTermOfPayment())
              {
                try
                {
                  mFrame.TermsOfPaymentField.SetTermOfPayment(mPersonalAccount.GetDefaultTermOfPayment());
                }
                catch (InternalException)
                {
                  MessageBox.Show(mPersonalAccount.GetDefaultTermOfPayment().GetCode().ToString());
                }

                PaymentTypeEnum defaultPaymentType = mPersonalAccount.GetDefaultTermOfPayment().GetPaymentType();
                if (defaultPaymentType != PaymentTypeEnum.PaymentTypeUNDEF)
                {
                  SetPaymentType(defaultPaymentType, false);
                }
              }
              else
              {
                SetPaymentType(mPersonalAccount.GetPaymentType());
              }
            }

            // Once the selections are settled, the VAT percentage, enabled bank controls, discount
            // caption and due date are brought up to date.
            UpdateVatPercent();
            UpdatePaymentType();
            CheckTermOfPayment();
            CalculateAndSetDueDate();
          }
          catch (VException exception)
          {
            mDocumentController.ShowException(exception);
          }

          mFrame.PersonalAccountEditPanel.Text = account.GetCode().ToString();
          mFrame.PersonalAccountDetailEditPanel.Text = account.GetShortAddress().ToString();
          // The address panel is only handled here when the user picked the account. It is
          // editable only for a stored one-off account, which starts with a blank address; a
          // regular account shows its master address read-only.
          if (calledFromFillData == false)
          {
            bool enableAddress = false;
            if (account.IsNew() == false)
            {
              if (account.IsOneOffAccount() == false)
              {
                mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(account.GetPersonalAccountAddress());
              }
              else
              {
                mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
                enableAddress = true;
              }
            }
            else
            {
              mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
            }

            EnableAddressView(enableAddress);
          }
        }

        /// <summary>
        /// Drops the selected account and blanks its code, short address, balance caption and
        /// address panel inside a Guard. The bank and tax code lists are not rebuilt here.
        /// </summary>
        public void ClearPersonalAccount()
        {
          using (new Guard(mDocumentController))
          {
            if (mPersonalAccount != null)
            {
              mPersonalAccount.Dispose();
            }

            if (mPersonalAccountShort != null)
            {
              mPersonalAccountShort.Dispose();
            }

            mPersonalAccount = null;
            mPersonalAccountShort = null;
            mFrame.PersonalAccountEditPanel.Text = "";
            mFrame.PersonalAccountDetailEditPanel.Text = "";
            mFrame.PersonalAccountBalanceCurrencyAmountPanel.Caption = "";
            mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
          }
        }

        /// <summary>
        /// Shows the account's balance in the given currency for the selected data's financial
        /// year. Only stored accounts are queried; otherwise the caption is emptied. The previous
        /// Balance is disposed before it is replaced.
        /// </summary>
        public void UpdatePersonalAccountBalance(VCurrency currency)
        {
          if (mPersonalAccountShort != null && mPersonalAccountShort.IsNew() == false)
          {
            IDisposable oldBalance = mBalance;
            if (oldBalance != null)
            {
              oldBalance.Dispose();
            }

            mBalance = null;
            mBalance = new Balance(PersonalBalance.GetBalance(mDataSource.GetSelectedData().mFinancialYear, mPersonalAccountShort, currency, "", ""));
            using (VFixed balanceValue = new VFixed(mBalance.BalanceValue))
            {
              mFrame.PersonalAccountBalanceCurrencyAmountPanel.SetCurrencyAmount(currency, balanceValue);
            }
          }
          else
          {
            mFrame.PersonalAccountBalanceCurrencyAmountPanel.Caption = "";
          }
        }

        /// <summary>
        /// A company change reruns Initialize for this state.
        /// </summary>
        public override void CompanySelectionChanged(int index)
        {
          Initialize();
        }

        #endregion // Overrides

        /// <summary>
        /// Resets the detail for a new item and returns at once when the selected item is already
        /// stored. After CheckPreconditions it clears the date flags so dates follow the document
        /// date again, drops the account and blanks bank data, address, amount (set to 0) and
        /// percentage captions. On a VException the view is marked unchanged and disabled, the
        /// actions are refreshed and the exception is rethrown.
        /// </summary>
        public void InitDefaultValues()
        {
          InvoiceAllocationOpenItem selected = null;
          try
          {
            selected = mDataSource.GetSelected();
            if (selected.IsNew() == false)
            {
              return;
            }

            this.CheckPreconditions();
            mDueDateChanged = false;
            mValueDateChanged = false;
            mDocumentDateChanged = false;
            mTaxDateChanged = false;
            if (mPersonalAccountShort != null)
            {
              mPersonalAccountShort.Dispose();
            }

            if (mPersonalAccount != null)
            {
              mPersonalAccount.Dispose();
            }

            mPersonalAccountShort = null;
            mPersonalAccount = null;
            FillDefaultValues(selected);
            using (new Guard(mDocumentController))
            {
              BankAddress emptyBankAddress = new BankAddress();
              FillBankData(emptyBankAddress);
              mFrame.VCustSuppAddressPanel1.SetPersonalAccountAddress(new PersonalAccountAddress());
              using (VFixed zeroAmount = new VFixed(0))
              {
                mFrame.VForeignAmountRateBaseAmountPanel1.SetAmount(zeroAmount);
              }

              mFrame.VatPercentPanel.Caption = "";
              mFrame.TermsOfPaymentPercentPanel.Caption = "";
            }
          }
          catch (VException)
          {
            mChanged = false;
            DisableView();
            mDocumentController.UpdateActions();
            throw;
          }
        }

        /// <summary>
        /// Reloads the items of the combo boxes and of the amount panel.
        /// </summary>
        public void ReloadComboBoxes()
        {
          mFrame.LanguageComboBox.Reload();
          mFrame.CountryComboBox.Reload();
          mFrame.BankComboBox.Reload();
          mFrame.Bank1ComboBox.Reload();
          mFrame.TaxCodeComboBox.Reload();
          mFrame.VForeignAmountRateBaseAmountPanel1.Reload();
        }

        /// <summary>
        /// On leaving the account field, a search starts only when the typed text differs from the
        /// current account's code or no account is selected, so tabbing through an unchanged field
        /// does nothing.
        /// </summary>
        public void PersonalAccountEditFieldExit()
        {
          if (mDocumentController.IsInUpdate() == false && this.IsCurrentState())
          {
            if (mPersonalAccountShort != null)
            {
              if (mFrame.PersonalAccountEditPanel.Text != mPersonalAccountShort.GetCode().ToString())
              {
                SearchPersonalAccount(false);
              }
            }
            else
            {
              SearchPersonalAccount(false);
            }
          }
        }

        /// <summary>
        /// Runs the search with true, unlike the field-exit path, and then refreshes the
        /// controller's actions.
        /// </summary>
        public void PersonalAccountActionExecute()
        {
          if (mDocumentController.IsInUpdate() == false)
          {
            SearchPersonalAccount(true);
            mDocumentController.UpdateActions();
          }
        }

        /// <summary>
        /// Spreads a changed document date to the other dates. Value and document date change only
        /// when not user-set. Without a jurisdiction tax date the tax date is forced to match;
        /// otherwise it follows only until the user changes it. The due date is recalculated and
        /// the document date then counts as user-set.
        /// </summary>
        public void DocumentDateFieldExit()
        {
          if (mDocumentController.IsInUpdate() == false && this.IsCurrentState() && mFrame.DocumentDateDateField.IsChanged())
          {
            using (BaseWrapper.VDate documentDate = new BaseWrapper.VDate(mFrame.DocumentDateDateField.GetVDate()))
            {
              UpdateDocumentDate(documentDate);
              UpdateValueDate(documentDate);
              if (mStateHelper.GetJurisdiction().UsesTaxDate == false)
              {
                UpdateTaxDate(documentDate, true);
              }
              else
              {
                UpdateTaxDate(documentDate);
              }

              CalculateAndSetDueDate();
              mDocumentDateChanged = true;
            }
          }
        }

        /// <summary>
        /// A user-entered tax date is marked as set, so later document date changes no longer
        /// overwrite it. UpdateTaxDate also rebuilds the tax code list for that date.
        /// </summary>
        public void TaxDateFieldExit()
        {
          if (mDocumentController.IsInUpdate() == false && this.IsCurrentState() && mFrame.TaxDateField.IsChanged())
          {
            UpdateTaxDate(mFrame.TaxDateField.GetVDate());
            mTaxDateChanged = true;
          }
        }

        /// <summary>
        /// Marks the state changed and updates the VAT percentage inside a Guard, so the controls
        /// touched there do not trigger further handlers.
        /// </summary>
        public void TaxCodeComboBoxChange()
        {
          if (mDocumentController.IsInUpdate() == false)
          {
            EnableSave();
            using (new Guard(mDocumentController))
            {
              UpdateVatPercent();
            }
          }
        }

        /// <summary>
        /// A new term of payment marks the item changed, refreshes the discount caption and due
        /// date, and, when the term is stored and has a defined payment type, switches the payment
        /// type and updates the enabled controls.
        /// </summary>
        public void TermsOfPaymentChange()
        {
          TermOfPayment termOfPayment = null;
          if (mDocumentController.IsInUpdate() == false)
          {
            EnableSave();
            CheckTermOfPayment();
            CalculateAndSetDueDate();
            using (new Guard(mDocumentController))
            {
              EnableSave();
              termOfPayment = mFrame.TermsOfPaymentField.GetTermOfPayment();
              if (termOfPayment != null && termOfPayment.IsNew() == false)
              {
                PaymentTypeEnum paymentType = termOfPayment.GetPaymentType();
                if (paymentType != PaymentTypeEnum.PaymentTypeUNDEF)
                {
                  SetPaymentType(paymentType, false);
                  UpdatePaymentType();
                }
              }
            }
          }
        }

        /// <summary>
        /// Choosing an undefined or cash payment type resets the matching bank combo to index 0 and
        /// clears the bank fields through BankComboBoxChange. UpdatePaymentType then disables the
        /// bank-related controls for those types.
        /// </summary>
        public void TypeOfPaymentComboBoxChange()
        {
          if (mDocumentController.IsInUpdate() == false)
          {
            EnableSave();
            if (IsInvoiceReceivable())
            {
              if (mUsesDirectdebitAnticipated)
              {
                if (mFrame.TypeOfPaymentComboBox.SelectedIndex == mPACustomerPaymentTypeAnticipatedStringList.GetIndex(PaymentTypeEnum.PaymentTypeUNDEF) || mFrame.TypeOfPaymentComboBox.SelectedIndex == mPACustomerPaymentTypeAnticipatedStringList.GetIndex(PaymentTypeEnum.PaymentTypeCash))
                {
                  mFrame.BankComboBox.SelectedIndex = 0;
                  BankComboBoxChange();
                }
              }
              else
              {
                if (mFrame.TypeOfPaymentComboBox.SelectedIndex == mPACustomerPaymentTypeStringList.GetIndex(PaymentTypeEnum.PaymentTypeUNDEF) || mFrame.TypeOfPaymentComboBox.SelectedIndex == mPACustomerPaymentTypeStringList.GetIndex(PaymentTypeEnum.PaymentTypeCash))
                {
                  mFrame.BankComboBox.SelectedIndex = 0;
                  BankComboBoxChange();
                }
              }
            }
            else
            {
              if (mFrame.TypeOfPayment1ComboBox.SelectedIndex == mPASupplierPaymentTypeStringList.GetIndex(PaymentTypeEnum.PaymentTypeUNDEF) || mFrame.TypeOfPayment1ComboBox.SelectedIndex == mPASupplierPaymentTypeStringList.GetIndex(PaymentTypeEnum.PaymentTypeCash))
              {
                mFrame.Bank1ComboBox.SelectedIndex = 0;
                BankComboBoxChange();
              }
            }

            UpdatePaymentType();
          }
        }

        /// <summary>
        /// Shows the bank selected in the combo that belongs to the item's side, or a blank
        /// BankAddress for index 0. For payables the post cheque field is first enabled only for
        /// one-off accounts, but EnableBankView then sets it again by its own rule.
        /// </summary>
        public void BankComboBoxChange()
        {
          BankAddress supplierBankAddress = null;
          BankAddress customerBankAddress = null;
          int bankIndex;
          if (mDocumentController.IsInUpdate() == false)
          {
            EnableSave();
            if (IsInvoiceReceivable())
            {
              if (mFrame.BankComboBox.SelectedIndex > 0)
              {
                bankIndex = mFrame.BankComboBox.SelectedIndex;
                FillBankData(mBankAddressStringList.GetObject(ref bankIndex));
              }
              else
              {
                customerBankAddress = new BankAddress();
                FillBankData(customerBankAddress);
              }
            }
            else
            {
              if (mFrame.Bank1ComboBox.SelectedIndex > 0)
              {
                bankIndex = mFrame.Bank1ComboBox.SelectedIndex;
                FillBankData(mBankAddressStringList.GetObject(ref bankIndex));
              }
              else
              {
                supplierBankAddress = new BankAddress();
                FillBankData(supplierBankAddress);
              }

              if (mPersonalAccountShort != null && mPersonalAccountShort.IsOneOffAccount())
              {
                mFrame.PCCodeEdit.Enabled = true;
              }
              else
              {
                mFrame.PCCodeEdit.Enabled = false;
              }
            }

            EnableBankView(true);
          }
        }

        #region IState Members

        /// <summary>
        /// Disables every input control and sets mViewDisabled, which makes IsCreateable return
        /// false.
        /// </summary>
        public override void DisableView()
        {
          mViewDisabled = true;
          mFrame.VCustSuppAddressPanel1.Enabled = false;
          mFrame.DocumentDateDateField.Enabled = false;
          mFrame.TaxDateField.Enabled = false;
          mFrame.ReferenceEdit.Enabled = false;
          mFrame.PersonalAccountDetailEditPanel.Enabled = false;
          mFrame.ProcessIdEdit.Enabled = false;
          mFrame.VForeignAmountRateBaseAmountPanel1.Enabled = false;
          mFrame.TaxCodeComboBox.Enabled = false;
          mFrame.ValueDateDateField.Enabled = false;
          mFrame.TermsOfPaymentField.Enabled = false;
          mFrame.WithholdReminderToDateDateField.Enabled = false;
          mFrame.WithholdDirectDebitToDateDateField.Enabled = false;
          mFrame.TypeOfPaymentComboBox.Enabled = false;
          mFrame.BankComboBox.Enabled = false;
          mFrame.DetailForDirectDebitEdit.Enabled = false;
          mFrame.NoteMemo.Enabled = false;
          mFrame.DueDateDateField.Enabled = false;
          mFrame.AccountNumberEdit.Enabled = false;
          mFrame.SepaMandateEdit.Enabled = false;
          mFrame.SepaMandateDateField.Enabled = false;
          mFrame.BasicDirectDebitCheckBox.Enabled = false;
          mFrame.OneOffDirectDebitCheckBox.Enabled = false;
          mFrame.SEPACreditorIdentifierEdit.Enabled = false;
          mFrame.BanknameEdit.Enabled = false;
          mFrame.BranchVEdit.Enabled = false;
          mFrame.SortingCodeEdit.Enabled = false;
          mFrame.IbanVEdit.Enabled = false;
          mFrame.SwiftVEdit.Enabled = false;
          mFrame.LanguageComboBox.Enabled = false;
          mFrame.CountryComboBox.Enabled = false;
          mFrame.PCCodeEdit.Enabled = false;
          mFrame.PersonalAccountBalanceCurrencyAmountPanel.Enabled = false;
          mFrame.VatPercentPanel.Enabled = false;
          mFrame.WithholdPaymentDateField.Enabled = false;
          mFrame.TypeOfPayment1ComboBox.Enabled = false;
          mFrame.Bank1ComboBox.Enabled = false;
          mFrame.DetailsForPaymentEdit.Enabled = false;
          mFrame.ForcedCheckBox.Enabled = false;
        }

        /// <summary>
        /// Enables input controls as the state allows. The account field is editable only with an
        /// account association or sub-accounts, and its edit control only without sub-accounts.
        /// Currency selection, rate change and base amount stay locked. The forced payment box is
        /// usable only when the amount makes the item an invoice.
        /// </summary>
        public override void EnableView([MarshalAs(UnmanagedType.U1)] bool enable)
        {
          mViewDisabled = false;
          if (mParent.HasPersonalAccountAssociation() || mParent.GetWithSubAccounts())
          {
            mFrame.PersonalAccountEditPanel.Enabled = enable;
            mFrame.PersonalAccountEditPanel.EditControl.Enabled = enable && mParent.GetWithSubAccounts() == false;
          }
          else
          {
            mFrame.PersonalAccountEditPanel.Enabled = false;
            mFrame.PersonalAccountEditPanel.EditControl.Enabled = false;
          }

          mFrame.DocumentDateDateField.Enabled = enable;
          mFrame.TaxDateField.Enabled = enable;
          mFrame.ReferenceEdit.Enabled = enable;
          mFrame.ProcessIdEdit.Enabled = enable;
          mFrame.VForeignAmountRateBaseAmountPanel1.Enabled = enable;
          mFrame.VForeignAmountRateBaseAmountPanel1.EnableCurrencySelection(false);
          mFrame.VForeignAmountRateBaseAmountPanel1.EnableRateChange(false);
          mFrame.VForeignAmountRateBaseAmountPanel1.BaseAmountEdit.Enabled = false;
          mFrame.TaxCodeComboBox.Enabled = enable;
          mFrame.ValueDateDateField.Enabled = enable;
          mFrame.TermsOfPaymentField.Enabled = enable;
          mFrame.WithholdReminderToDateDateField.Enabled = enable;
          mFrame.WithholdDirectDebitToDateDateField.Enabled = enable;
          mFrame.TypeOfPaymentComboBox.Enabled = enable;
          mFrame.NoteMemo.Enabled = enable;
          mFrame.DueDateDateField.Enabled = enable;
          mFrame.WithholdPaymentDateField.Enabled = enable;
          mFrame.TypeOfPayment1ComboBox.Enabled = enable;
          mFrame.Bank1ComboBox.Enabled = enable;
          mFrame.DetailsForPaymentEdit.Enabled = enable;
          VFixed amount = null;
          mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref amount);
          bool isRemainderInvoice;
          using (amount)
          {
            isRemainderInvoice = IsRemainderInvoice(amount);
          }

          if (isRemainderInvoice)
          {
            mFrame.ForcedCheckBox.Enabled = enable;
          }
          else
          {
            mFrame.ForcedCheckBox.Enabled = false;
          }

          mFrame.PersonalAccountBalanceCurrencyAmountPanel.Enabled = enable;
          mFrame.VatPercentPanel.Enabled = enable;
          // Bank controls are turned on only for a payment type other than undefined or cash, read
          // from the combo and list for the item's side, and EnableBankView narrows this further
          // by account.
          bool enableBank = enable;
          PaymentTypeEnum paymentType = PaymentTypeEnum.PaymentTypeUNDEF;
          if (IsInvoiceReceivable())
          {
            if (mUsesDirectdebitAnticipated)
            {
              paymentType = mPACustomerPaymentTypeAnticipatedStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex);
            }
            else
            {
              paymentType = mPACustomerPaymentTypeStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex);
            }
          }
          else
          {
            paymentType = mPASupplierPaymentTypeStringList.GetEnum(mFrame.TypeOfPayment1ComboBox.SelectedIndex);
          }

          switch (paymentType)
          {
              case PaymentTypeEnum.PaymentTypeUNDEF:
              case PaymentTypeEnum.PaymentTypeCash:
              enableBank = false;
              break;
              default:
              break;
          }

          EnableBankView(enableBank);
          EnablePaymentTypeSpecificView(enableBank);
          EnableAddressView(enable);
        }

        /// <summary>
        /// Marks both this detail and its parent as changed.
        /// </summary>
        public override void EnableSave()
        {
          base.EnableSave();
          mParent.EnableSave();
        }
        #endregion

        #region IForeignAmountRateBaseAmountState Members

        /// <summary>
        /// Without a stored conversion rate, a rate of 1 is returned, built with the flag true;
        /// otherwise the item's stored rate is used.
        /// </summary>
        public virtual ConversionRate GetRateStruct(VCurrency currency, VCurrency baseCurrency)
        {
          ConversionRate result;
          if (mBo.HasConversionRate() == false)
          {
            using (VFixed unitRate = new VFixed(1))
            {
              result = new ConversionRate(unitRate, true);
            }
          }
          else
          {
            result = mBo.GetConversionRate();
          }

          return result;
        }

        /// <summary>
        /// Makes a new copy of the helper's base currency on each call and keeps the latest copy in
        /// mBaseCurrency for ReleaseMembers.
        /// </summary>
        public virtual VCurrency GetBaseCurrency()
        {
          this.mBaseCurrency = new VCurrency(mStateHelper.GetBaseCurrency());
          VCurrency result = mBaseCurrency;
          return result;
        }

        public virtual VDocumentController GetDocumentController()
        {
          VDocumentController result = mDocumentController;
          return result;
        }

        public virtual void ForeignCurrencyChanged(VCurrency currency)
        {
        }

        /// <summary>
        /// Updates type and amounts as soon as the foreign amount changes. Without a rate the base
        /// amounts equal the foreign amount. With rate 1.5, 200 gives 300 when multiplied, and
        /// about 133.33 for an inverse rate, where the amount is divided. Original and open amounts
        /// get the same values.
        /// </summary>
        public virtual void ForeignAmountChanged(VFixed amount)
        {
          ConversionRate openRate = null;
          ConversionRate originalRate = null;
          if (GetDocumentController().IsInUpdate() == false)
          {
            if (IsRemainderInvoice(amount))
            {
              mBo.SetOpenItemType(IsInvoiceReceivable() ? OpenItemTypeEnum.RECEIVABLE_INVOICE : OpenItemTypeEnum.OpenItemTypeSuppInvoice);
            }
            else
            {
              mBo.SetOpenItemType(IsInvoiceReceivable() ? OpenItemTypeEnum.RECEIVABLE_CREDIT_NOTE : OpenItemTypeEnum.OpenItemTypeSuppCreditNote);
            }

            mBo.SetForeignOriginalAmount(amount);
            if (mBo.HasConversionRate() == false)
            {
              mBo.SetBaseOriginalAmount(amount);
            }
            else
            {
              originalRate = mBo.GetConversionRate();
              if (originalRate.IsInverseRate())
              {
                VFixed rate = new VFixed(originalRate.GetRate());
                VFixed foreignAmount = new VFixed(amount);
                mBo.SetBaseOriginalAmount(foreignAmount / rate);
              }
              else
              {
                VFixed rate = new VFixed(originalRate.GetRate());
                VFixed foreignAmount = new VFixed(amount);
                mBo.SetBaseOriginalAmount(foreignAmount * rate);
              }
            }

            mBo.SetForeignOpenAmount(amount);
            if (mBo.HasConversionRate() == false)
            {
              mBo.SetBaseOpenAmount(amount);
            }
            else
            {
              openRate = mBo.GetConversionRate();
              if (openRate.IsInverseRate())
              {
                VFixed rate = new VFixed(openRate.GetRate());
                VFixed foreignAmount = new VFixed(amount);
                mBo.SetBaseOpenAmount(foreignAmount / rate);
              }
              else
              {
                VFixed rate = new VFixed(openRate.GetRate());
                VFixed foreignAmount = new VFixed(amount);
                mBo.SetBaseOpenAmount(foreignAmount * rate);
              }
            }
          }
        }

        /// <summary>
        /// Leaving the amount field refreshes the discount caption and the due date.
        /// </summary>
        public virtual void ForeignAmountEditExit(VFixed amount)
        {
          CheckTermOfPayment();
          CalculateAndSetDueDate();
        }

        public virtual FinanceSetupShort GetFinanceSetupShort()
        {
          FinanceSetupShort result = mStateHelper.GetFinanceSetup().GetFinanceSetupShort();
          return result;
        }

        #endregion // IForeignAmountRateBaseAmountState Members

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsReloadable()
        {
          bool result = false;
          return result;
        }

        /// <summary>
        /// An edited address can change the EC tax number or country, so the tax code list is
        /// rebuilt with the current selection kept and the country list is reassigned to its combo.
        /// </summary>
        public void VCustSuppAddressPanel1Change()
        {
          PersonalAccountAddress accountAddress = null;
          accountAddress = mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress();
          string ecTaxNumber = accountAddress.EcTaxNumber;
          InitializeTax(mPersonalAccountShort, ref ecTaxNumber, accountAddress.PostalAddress.Country, true);
          mFrame.CountryComboBox.VItems = mCountryShortStringList;
          EnableSave();
        }

        /// <summary>
        /// A programmatic due date change leaves the flag untouched; only changes outside an update
        /// mark it as user-set.
        /// </summary>
        public void DueDateChange()
        {
          if (mDocumentController.IsInUpdate() == false)
          {
            mDueDateChanged = true;
            EnableSave();
          }
        }

        /// <summary>
        /// A changed value date recalculates the due date, which is derived from it.
        /// </summary>
        public void ValueDateDateFieldExit()
        {
          if (mDocumentController.IsInUpdate() == false && mFrame.ValueDateDateField.IsChanged())
          {
            CalculateAndSetDueDate();
          }
        }

        #endregion // Methods ...

        #region Internal Helpers

        /// <summary>
        /// Rebuilds the tax code list for the current tax date, side, company and ledger. EC
        /// purchase and EC sale are set from the account and from enableEcTax, and manual codes are
        /// excluded. When asked, the selected code's text is remembered before the old list is
        /// disposed and looked up again in the new one.
        /// </summary>
        private void InitializeTax(PersonalAccountShort account, [MarshalAs(UnmanagedType.U1)] bool enableEcTax, [MarshalAs(UnmanagedType.U1)] bool updateTaxCodeComboBoxIndex)
        {
          using (BaseWrapper.VDate taxDate = new BaseWrapper.VDate(mFrame.TaxDateField.GetVDate()))
          {
            // When nothing is selected, the single space is looked up in the new list.
            string selectedTaxCode = " ";
            if (mTaxCodeStringList != null)
            {
              if (updateTaxCodeComboBoxIndex)
              {
                int selectedIndex = mFrame.TaxCodeComboBox.SelectedIndex;
                if (selectedIndex >= 0)
                {
                  selectedTaxCode = mTaxCodeStringList.GetString(ref selectedIndex);
                }
              }

              mTaxCodeStringList.Dispose();
            }

            // The list depends on the receivable flag, so SetInvoiceReceivable must have run
            // first.
            mTaxCodeStringList = new InvoiceTaxCodeWithAccountStringList(IsInvoiceReceivable(), taxDate, mStateHelper.GetCompanyShort().ObjectID, mStateHelper.GetFinanceSetup().GetLedger().GetObjectID(), true);
            mTaxCodeStringList.SetWithECPurchase(IsWithEcPurchase(account));
            mTaxCodeStringList.SetWithECSale(IsWithEcSale(enableEcTax));
            mTaxCodeStringList.SetWithManual(false);
            // The combo gets the new list inside a Guard, so TaxCodeComboBoxChange does not react
            // to the swap.
            using (new Guard(mDocumentController))
            {
              mFrame.TaxCodeComboBox.VItems = mTaxCodeStringList;
              if (updateTaxCodeComboBoxIndex == false)
              {
                return;
              }

              mFrame.TaxCodeComboBox.SelectedIndex = mTaxCodeStringList.GetIndex(selectedTaxCode);
            }
          }
        }

        /// <summary>
        /// EC sale codes are enabled only when an EC tax number is present and the country differs
        /// from the company's EC country; an empty number or the same country turns them off. If
        /// that check throws, the list is built with EC sale off and the error is shown.
        /// </summary>
        private void InitializeTax(PersonalAccountShort account, ref string number, CountryShort country, [MarshalAs(UnmanagedType.U1)] bool updateTaxCodeComboBoxIndex)
        {
          bool enableEcTax;
          try
          {
            if (string.IsNullOrEmpty(number) == false && country.IsEqual(mStateHelper.GetCompany().ECCountry) == false)
            {
              enableEcTax = true;
            }
            else
            {
              enableEcTax = false;
            }

            InitializeTax(account, enableEcTax, updateTaxCodeComboBoxIndex);
          }
          catch (VException exception)
          {
            InitializeTax(account, false, updateTaxCodeComboBoxIndex);
            mDocumentController.ShowException(exception);
          }
        }

        /// <summary>
        /// Returns a new currency in all cases: a copy of the entered one, or an empty VCurrency
        /// when none is entered.
        /// </summary>
        private VCurrency GetSelectedCurrency()
        {
          VCurrency enteredCurrency = null;
          enteredCurrency = mFrame.VForeignAmountRateBaseAmountPanel1.GetEnteredCurrency();
          VCurrency result;
          if (enteredCurrency == null)
          {
            result = new VCurrency();
            return result;
          }

          result = new VCurrency(enteredCurrency);
          return result;
        }

        /// <summary>
        /// Returns a new TermOfPayment copied from the field; callers dispose it.
        /// </summary>
        private void GetSelectedTermOfPayment(ref TermOfPayment termOfPayment)
        {
          termOfPayment = new PersonalAccWrapper.TermOfPayment(mFrame.TermsOfPaymentField.GetTermOfPayment());
        }

        /// <summary>
        /// Bank fields are editable only when allowed and an account is selected that is new or
        /// one-off. Allowed with a stored regular account gives read-only fields showing its master
        /// bank data; no account keeps them locked in all cases.
        /// </summary>
        private void EnableBankView([MarshalAs(UnmanagedType.U1)] bool enable)
        {
          bool enb = enable && mPersonalAccountShort != null;
          if (mPersonalAccountShort != null && mPersonalAccountShort.IsNew() == false && mPersonalAccountShort.IsOneOffAccount() == false)
          {
            enb = false;
          }

          // BankAddress Panel
          mFrame.SortingCodeEdit.Enabled = enb;
          mFrame.BanknameEdit.Enabled = enb;
          mFrame.BranchVEdit.Enabled = enb;
          mFrame.IbanVEdit.Enabled = enb;
          mFrame.SwiftVEdit.Enabled = enb;
          mFrame.AccountNumberEdit.Enabled = enb;
          mFrame.SepaMandateEdit.Enabled = enb;
          mFrame.SepaMandateDateField.Enabled = enb;
          mFrame.BasicDirectDebitCheckBox.Enabled = enb;
          mFrame.OneOffDirectDebitCheckBox.Enabled = enb;
          mFrame.SEPACreditorIdentifierEdit.Enabled = enb;
          mFrame.LanguageComboBox.Enabled = enb;
          mFrame.CountryComboBox.Enabled = enb;
          mFrame.PCCodeEdit.Enabled = enb;
        }

        /// <summary>
        /// The address panel is enabled or disabled as a whole.
        /// </summary>
        private void EnableAddressView([MarshalAs(UnmanagedType.U1)] bool enable)
        {
          mFrame.VCustSuppAddressPanel1.Enabled = enable;
        }

        /// <summary>
        /// Only the bank combo and details field of the item's side are switched; the other side's
        /// controls keep their state.
        /// </summary>
        private void EnablePaymentTypeSpecificView([MarshalAs(UnmanagedType.U1)] bool enable)
        {
          if (IsInvoiceReceivable())
          {
            mFrame.BankComboBox.Enabled = enable;
            mFrame.DetailForDirectDebitEdit.Enabled = enable;
          }
          else
          {
            mFrame.Bank1ComboBox.Enabled = enable;
            mFrame.DetailsForPaymentEdit.Enabled = enable;
          }
        }

        /// <summary>
        /// Connects the frame to this state and locks currency selection in the amount panel.
        /// </summary>
        private void InitializeFrame()
        {
          mFrame.SetState(this);
          mFrame.VForeignAmountRateBaseAmountPanel1.EnableCurrencySelection(false);
        }

        /// <summary>
        /// Loads withhold dates and direct debit details, then the first open item's bank. If the
        /// bank is not in the account's bank list, the VException is swallowed and the combo stays
        /// on index 0, while the bank fields still show the stored bank. The combo is set inside a
        /// Guard so BankComboBoxChange does not overwrite those fields.
        /// </summary>
        private void FillCustomerSpecificData(PersonalAccountEntryOpenItem entryOpenItem)
        {
          OpenItemData openItemData = null;
          int bankIndex;
          CustomerSpecificData customerData = null;
          customerData = new CustomerSpecificData(entryOpenItem.GetCustomerSpecificData());
          openItemData = new OpenItemData(entryOpenItem.GetFirstOpenItem());
          mFrame.WithholdReminderToDateDateField.SetDate(customerData.WithholdReminderToDate);
          mFrame.WithholdDirectDebitToDateDateField.SetDate(entryOpenItem.GetWithholdToDate());
          mFrame.DetailForDirectDebitEdit.Text = entryOpenItem.GetDetails().ToString();
          bankIndex = 0;
          if (openItemData.HasBankAddress)
          {
            FillBankData(openItemData.BankAddress);
            try
            {
              bankIndex = mBankAddressStringList.GetIndex(openItemData.BankAddress);
            }
            catch (VException)
            {
            }
          }
          else
          {
            BankAddress emptyBankAddress = new BankAddress();
            FillBankData(emptyBankAddress);
          }

          using (new Guard(mDocumentController))
          {
            mFrame.BankComboBox.SelectedIndex = bankIndex;
          }
        }

        /// <summary>
        /// Supplier counterpart of FillCustomerSpecificData: loads forced payment, withhold date,
        /// payment details and bank. The index lookup is skipped when no bank list exists.
        /// </summary>
        private void FillSupplierSpecificData(PersonalAccountEntryOpenItem entryOpenItem)
        {
          OpenItemData openItemData = null;
          int bankIndex;
          SupplierSpecificData supplierData = null;
          supplierData = entryOpenItem.GetSupplierSpecificData();
          openItemData = new OpenItemData(entryOpenItem.GetFirstOpenItem());
          mFrame.ForcedCheckBox.Checked = supplierData.ForcedPayment;
          mFrame.WithholdPaymentDateField.SetDate(entryOpenItem.GetWithholdToDate());
          mFrame.DetailsForPaymentEdit.Text = entryOpenItem.GetDetails().ToString();
          bankIndex = 0;
          if (openItemData.HasBankAddress)
          {
            FillBankData(openItemData.BankAddress);
            try
            {
              if (mBankAddressStringList != null)
                bankIndex = mBankAddressStringList.GetIndex(openItemData.BankAddress);
            }
            catch (VException)
            {
            }
          }
          else
          {
            BankAddress emptyBankAddress = new BankAddress();
            FillBankData(emptyBankAddress);
          }

          using (new Guard(mDocumentController))
          {
            mFrame.Bank1ComboBox.SelectedIndex = bankIndex;
          }
        }

        /// <summary>
        /// Copies a bank address into the bank fields inside a Guard. The language falls back to
        /// the company's when the bank has none. A new bank address shows the current company's
        /// country. A stored one adds its country to the list when needed, then reassigns the list
        /// to the combo so the new entry appears.
        /// </summary>
        private void FillBankData(BankAddress bankAddress)
        {
          Bank bank = null;
          int countryIndex;
          System.DateTime sepaMandateDate;
          using (new Guard(mDocumentController))
          {
            bank = bankAddress.BankOfBankAddress;
            mFrame.SortingCodeEdit.Text = bank.SortingCode;
            mFrame.BanknameEdit.Text = bank.Name;
            mFrame.BranchVEdit.Text = bank.Branch;
            mFrame.IbanVEdit.Text = bank.OtherReference;
            mFrame.SwiftVEdit.Text = bank.Swift;
            mFrame.AccountNumberEdit.Text = bankAddress.AccountNumber;
            mFrame.PCCodeEdit.Text = bankAddress.PostChequeAccountNumber;
            mFrame.SepaMandateEdit.Text = bankAddress.SepaMandate;
            sepaMandateDate = bankAddress.SepaMandateDate;
            mFrame.SepaMandateDateField.SetDate(sepaMandateDate);
            mFrame.BasicDirectDebitCheckBox.Checked = bankAddress.BasicDirectDebit;
            mFrame.OneOffDirectDebitCheckBox.Checked = bankAddress.OneOffDirectDebit;
            mFrame.SEPACreditorIdentifierEdit.Text = bankAddress.CreditorIdentifier;
            if (bank.HasLanguage)
            {
              mFrame.LanguageComboBox.SelectedIndex = mLanguageStringList.GetIndex(bank.Language);
            }
            else
            {
              mFrame.LanguageComboBox.SelectedIndex = mLanguageStringList.GetIndex(mStateHelper.GetCompanyShort().Language);
            }

            if (bankAddress.IsNew())
            {
              mFrame.CountryComboBox.SelectedIndex = mCountryShortStringList.GetIndex(mDocumentController.GetCurrentCompany().PostalAddress.Country);
            }
            else
            {
              countryIndex = mCountryShortStringList.GetIndexWithAddItem(bank.Country);
              mFrame.CountryComboBox.VItems = mCountryShortStringList;
              mFrame.CountryComboBox.SelectedIndex = countryIndex;
            }
          }
        }

        /// <summary>
        /// Writes the receivable-side fields into the entry, starting from its existing customer
        /// data or a new record. Regular accounts store the bank picked in the combo (none for
        /// index 0). One-off accounts store a bank built from the edit fields, or none when both
        /// sorting code and bank name are empty.
        /// </summary>
        private void RetrieveCustomerSpecificData(PersonalAccountEntryOpenItem entryOpenItem)
        {
          Bank bank = null;
          BankAddress bankAddress = null;
          OpenItemData openItemData = null;
          PostalAddress postalAddress = null;
          CustomerSpecificData customerData = null;
          openItemData = new OpenItemData(entryOpenItem.GetFirstOpenItem());
          customerData = new CustomerSpecificData();
          if (entryOpenItem.HasCustomerSpecificData())
          {
            customerData = entryOpenItem.GetCustomerSpecificData();
          }

          entryOpenItem.SetWithholdToDate(mFrame.WithholdDirectDebitToDateDateField.GetVDate());
          using (VString details = new VString(mFrame.DetailForDirectDebitEdit.Text))
          {
            entryOpenItem.SetDetails(details);
          }

          customerData.WithholdReminderToDate = mFrame.WithholdReminderToDateDateField.GetDate();
          if (mPersonalAccountShort.IsOneOffAccount() == false)
          {
            int bankIndex = mFrame.BankComboBox.SelectedIndex;
            if (bankIndex > 0)
            {
              openItemData.BankAddress = mBankAddressStringList.GetObject(ref bankIndex);
            }
            else
            {
              openItemData.BankAddress = null;
            }
          }
          else
          {
            // Edits go into copies of the stored bank address and bank when present, otherwise
            // into new objects, so the item's first open item changes only when it is written back
            // below.
            bankAddress = new BankAddress();
            bank = new Bank();
            postalAddress = new PostalAddress();
            if (openItemData.HasBankAddress)
            {
              bankAddress = new BankAddress(openItemData.BankAddress);
              bank = new Bank(bankAddress.BankOfBankAddress);
              postalAddress = bank.PostalAddress;
            }

            postalAddress.Country = GetCountryShort();
            bank.Country = GetCountryShort();
            bank.PostalAddress = postalAddress;
            bank.SortingCode = mFrame.SortingCodeEdit.Text;
            bank.Name = mFrame.BanknameEdit.Text;
            bank.Branch = mFrame.BranchVEdit.Text;
            bank.OtherReference = mFrame.IbanVEdit.Text;
            bank.Swift = mFrame.SwiftVEdit.Text;
            int languageIndex = mFrame.LanguageComboBox.SelectedIndex;
            bank.Language = mLanguageStringList.GetObject(ref languageIndex);
            bankAddress.BankOfBankAddress = bank;
            bankAddress.AccountNumber = mFrame.AccountNumberEdit.Text;
            bankAddress.SepaMandate = mFrame.SepaMandateEdit.Text;
            bankAddress.SepaMandateDate = (System.DateTime) mFrame.SepaMandateDateField.GetVDate().ToDateTime();
            bankAddress.BasicDirectDebit = mFrame.BasicDirectDebitCheckBox.Checked;
            bankAddress.OneOffDirectDebit = mFrame.OneOffDirectDebitCheckBox.Checked;
            bankAddress.CreditorIdentifier = mFrame.SEPACreditorIdentifierEdit.Text;
            if (string.IsNullOrEmpty(bank.SortingCode) && string.IsNullOrEmpty(bank.Name))
            {
              openItemData.BankAddress = null;
            }
            else
            {
              openItemData.BankAddress = bankAddress;
            }
          }

          entryOpenItem.SetFirstOpenItem(openItemData);
          entryOpenItem.SetCustomerSpecificData(customerData);
        }

        /// <summary>
        /// Writes the payable-side fields into the entry, starting from its existing supplier data.
        /// Regular accounts store the combo's bank and clear EsrPayment when none is picked.
        /// One-off accounts always store the bank address built by RetrieveBankAddress, clearing
        /// EsrPayment when the local bank has neither sorting code nor name.
        /// </summary>
        private void RetrieveSupplierSpecificData(PersonalAccountEntryOpenItem entryOpenItem)
        {
          BankAddress bankAddress = null;
          Bank bank = null;
          PostalAddress postalAddress = null;
          OpenItemData openItemData = null;
          SupplierSpecificData supplierData = null;
          openItemData = new OpenItemData(entryOpenItem.GetFirstOpenItem());
          supplierData = new SupplierSpecificData();
          if (entryOpenItem.HasSupplierSpecificData())
          {
            supplierData = entryOpenItem.GetSupplierSpecificData();
          }

          entryOpenItem.SetWithholdToDate(mFrame.WithholdPaymentDateField.GetVDate());
          using (VString details = new VString(mFrame.DetailsForPaymentEdit.Text))
          {
            entryOpenItem.SetDetails(details);
          }

          supplierData.ForcedPayment = mFrame.ForcedCheckBox.Checked;
          int bankIndex = mFrame.Bank1ComboBox.SelectedIndex;
          if (mPersonalAccountShort.IsOneOffAccount() == false)
          {
            if (bankIndex > 0)
            {
              openItemData.BankAddress = mBankAddressStringList.GetObject(ref bankIndex);
            }
            else
            {
              openItemData.BankAddress = null;
              supplierData.EsrPayment = null;
            }
          }
          else
          {
            bankAddress = new BankAddress();
            bank = new Bank();
            postalAddress = new PostalAddress();
            if (openItemData.HasBankAddress)
            {
              bankAddress = new BankAddress(openItemData.BankAddress);
              bank = new Bank(bankAddress.BankOfBankAddress);
              postalAddress = bank.PostalAddress;
            }

            RetrieveBankAddress(bankAddress);
            openItemData.BankAddress = bankAddress;
            if (string.IsNullOrEmpty(bank.SortingCode) && string.IsNullOrEmpty(bank.Name))
            {
              supplierData.EsrPayment = null;
            }
          }

          entryOpenItem.SetFirstOpenItem(openItemData);
          entryOpenItem.SetSupplierSpecificData(supplierData);
        }

        /// <summary>
        /// Acts only when the flag is unset or actually changes. It stores the flag, sets the EC
        /// sale field, relabels the account field, shows either the payable or receivable panel,
        /// and applies AdjustGui, ignoring a VException from it. The state is then marked
        /// unchanged, so switching sides alone does not enable saving.
        /// </summary>
        private void SetInvoiceReceivable([MarshalAs(UnmanagedType.U1)] bool receivable)
        {
          if (mIsInvoiceReceivable.IsSet() == false || receivable != (bool) mIsInvoiceReceivable)
          {
            mIsInvoiceReceivable.op_Assign(receivable);
            mWithEcSale = (bool) mIsInvoiceReceivable;
            int typeIndex = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PersonalAccountTypeCustomer);
            if (IsInvoiceReceivable() == false)
            {
              typeIndex = mPATypeStringList.GetIndex(PersonalAccountTypeEnum.PersonalAccountTypeSupplier);
            }

            mFrame.PersonalAccountLabel.Text = mPATypeStringList.Strings[typeIndex];
            if (receivable)
            {
              mFrame.PayableSpecificPanel.Visible = false;
              mFrame.ReceivableSpecificPanel.Visible = true;
            }
            else
            {
              mFrame.PayableSpecificPanel.Visible = true;
              mFrame.ReceivableSpecificPanel.Visible = false;
            }

            try
            {
              this.AdjustGui(mStateHelper.GetJurisdiction());
            }
            catch (VException)
            {
            }

            SetChanged(false);
          }
        }

        /// <summary>
        /// Casts the optional flag to bool; SetInvoiceReceivable must have set it first.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsInvoiceReceivable()
        {
          bool result = (bool) mIsInvoiceReceivable;
          return result;
        }

        /// <summary>
        /// Transit customers always get EC purchase codes; otherwise payables get them and
        /// receivables do not.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsWithEcPurchase(PersonalAccountShort account)
        {
          bool result;
          if (account != null && account.IsTransitCustomer())
          {
            result = true;
          }
          else
          {
            result = (IsInvoiceReceivable() == false);
          }

          return result;
        }

        /// <summary>
        /// EC sale codes apply only to receivables and only when the caller allows them.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsWithEcSale([MarshalAs(UnmanagedType.U1)] bool enable)
        {
          bool result = enable && IsInvoiceReceivable();
          return result;
        }

        private TVSelectPersonalAccountForm GetPersonalAccountShortSelectionDialog()
        {
          if (mPersonalAccountSelectionDialog == null)
          {
            mPersonalAccountSelectionDialog = new TVSelectPersonalAccountForm(mDocumentController);
          }

          TVSelectPersonalAccountForm result = mPersonalAccountSelectionDialog;
          return result;
        }

        /// <summary>
        /// Mirrors the given date into the value date unless the user set that field, under a Guard
        /// so the field's handlers stay quiet.
        /// </summary>
        private void UpdateValueDate(BaseWrapper.VDate date)
        {
          if (mValueDateChanged == false)
          {
            using (new Guard(mDocumentController))
            {
              mFrame.ValueDateDateField.SetDate(date);
            }
          }
        }

        /// <summary>
        /// Always overwrites the due date field; mDueDateChanged is not consulted here.
        /// </summary>
        private void UpdateDueDate(BaseWrapper.VDate date)
        {
          using (new Guard(mDocumentController))
          {
            mFrame.DueDateDateField.SetDate(date);
          }
        }

        private void UpdateDocumentDate(BaseWrapper.VDate date)
        {
          if (mDocumentDateChanged == false)
          {
            using (new Guard(mDocumentController))
            {
              mFrame.DocumentDateDateField.SetDate(date);
            }
          }
        }

        private void UpdateTaxDate(BaseWrapper.VDate date)
        {
          UpdateTaxDate(date, false);
        }

        /// <summary>
        /// Sets the tax date unless the user already changed it; force overrides that. In both
        /// cases the tax code list is rebuilt for the field's current date and the address's EC
        /// data, and the amount panel's base currency is set again.
        /// </summary>
        private void UpdateTaxDate(BaseWrapper.VDate date, [MarshalAs(UnmanagedType.U1)] bool force)
        {
          PersonalAccountAddress accountAddress = null;
          if (this.mTaxDateChanged == false || force)
          {
            using (new Guard(mDocumentController))
            {
              mFrame.TaxDateField.SetDate(date);
            }
          }

          accountAddress = mFrame.VCustSuppAddressPanel1.GetPersonalAccountAddress();
          string ecTaxNumber = accountAddress.EcTaxNumber;
          InitializeTax(mPersonalAccountShort, ref ecTaxNumber, accountAddress.PostalAddress.Country, true);
          mFrame.VForeignAmountRateBaseAmountPanel1.SetBaseCurrency(mStateHelper.GetBaseCurrency());
        }

        /// <summary>
        /// Reads the payment type for the item's side and enables the bank combo, details field and
        /// bank fields unless the type is undefined or cash.
        /// </summary>
        private void UpdatePaymentType()
        {
          PaymentTypeEnum paymentType = PaymentTypeEnum.PaymentTypeUNDEF;
          if (IsInvoiceReceivable())
          {
            if (mUsesDirectdebitAnticipated)
            {
              paymentType = mPACustomerPaymentTypeAnticipatedStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex);
            }
            else
            {
              paymentType = mPACustomerPaymentTypeStringList.GetEnum(mFrame.TypeOfPaymentComboBox.SelectedIndex);
            }
          }
          else
          {
            paymentType = mPASupplierPaymentTypeStringList.GetEnum(mFrame.TypeOfPayment1ComboBox.SelectedIndex);
          }

          bool enable;
          switch (paymentType)
          {
              case PaymentTypeEnum.PaymentTypeUNDEF:
              case PaymentTypeEnum.PaymentTypeCash:
              enable = false;
              break;
              default:
              enable = true;
              break;
          }

          EnablePaymentTypeSpecificView(enable);
          EnableBankView(enable);
        }

        /// <summary>
        /// True when the amount yields an invoice: a positive amount for a customer, or zero or
        /// negative for a supplier. For example, 100 is an invoice for a customer and a credit note
        /// for a supplier, while 0 is a credit note for a customer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsRemainderInvoice(VFixed amount)
        {
          bool result;
          VFixed value = new VFixed(amount);
          if (value > 0)
          {
            if (mBo.IsCustomer())
            {
              result = true;
            }
            else
            {
              result = false;
            }
          }
          else
          {
            if (mBo.IsCustomer())
            {
              result = false;
            }
            else
            {
              result = true;
            }
          }

          return result;
        }

        private void FillDefaultValues(InvoiceAllocationOpenItem openItem)
        {
        }

        /// <summary>
        /// Runs only when mStateHelper.CheckCompany accepts the current company. It then resets
        /// mBo, points the helper at the company and transaction date, loads the finance setup, and
        /// drops the account and tax list. The customer payment combo is refilled from the list the
        /// jurisdiction calls for, and its index is reset to 0.
        /// </summary>
        private void CheckCompany()
        {
          CompanyShort company = null;
          company = mDocumentController.GetCurrentCompany();
          if (mStateHelper.CheckCompany(company))
          {
            mViewDisabled = false;
            mBo = null;
            mStateHelper.SetCompanyShort(company);
            mStateHelper.SetDate(mDataSource.GetSelectedData().mTransactionDate);
            mStateHelper.GetFinanceSetup();
            if (mPersonalAccount != null)
            {
              mPersonalAccount.Dispose();
            }

            mPersonalAccount = null;
            if (mPersonalAccountShort != null)
            {
              mPersonalAccountShort.Dispose();
            }

            mPersonalAccountShort = null;
            if (mTaxCodeStringList != null)
            {
              mTaxCodeStringList.Dispose();
            }

            mTaxCodeStringList = null;
            mFrame.AnalysisFilterPanel1.SetCompanyShort(company);
            mUsesDirectdebitAnticipated = mStateHelper.GetJurisdiction().UsesDirectdebitAnticipated;
            mFrame.TypeOfPaymentComboBox.Items.Clear();
            if (mUsesDirectdebitAnticipated)
            {
              mFrame.TypeOfPaymentComboBox.Items.AddRange(mPACustomerPaymentTypeAnticipatedStringList.Strings.ToArray());
            }
            else
            {
              mFrame.TypeOfPaymentComboBox.Items.AddRange(mPACustomerPaymentTypeStringList.Strings.ToArray());
            }

            mFrame.TypeOfPaymentComboBox.SelectedIndex = 0;
            this.AdjustGui(mStateHelper.GetJurisdiction());
          }
        }

        /// <summary>
        /// Shows the selected term's discount percentage in its caption. The caption is empty when
        /// no stored term is selected or the discount is not above zero. A VException anywhere
        /// leaves the caption unchanged.
        /// </summary>
        private void CheckTermOfPayment()
        {
          try
          {
            using (new Guard(mDocumentController))
            {
              using (VFixed percentDiscount = new VFixed(0))
              {
                VFixed amount = null;
                mFrame.VForeignAmountRateBaseAmountPanel1.GetAmount(ref amount);
                using (amount)
                {
                  TermOfPayment termOfPayment = mFrame.TermsOfPaymentField.GetTermOfPayment();
                  if (termOfPayment != null && termOfPayment.IsNew() == false)
                  {
                    VFixed discount = null;
                    this.GetPercentDiscount(ref discount);
                    using (discount)
                    {
                      percentDiscount.op_Assign(discount);
                    }

                    VFixed discountCopy = new VFixed(percentDiscount);
                    if (discountCopy > 0)
                    {
                      // A positive discount is formatted through FixedHelper.GetViewFixed of
                      // percentDiscount.op_Subscript(2).
                      mFrame.TermsOfPaymentPercentPanel.Caption = FixedHelper.GetViewFixed(percentDiscount.op_Subscript(2));
                    }
                    else
                    {
                      mFrame.TermsOfPaymentPercentPanel.Caption = "";
                    }

                    return;
                  }

                  mFrame.TermsOfPaymentPercentPanel.Caption = "";
                }
              }
            }
          }
          catch (VException)
          {
          }
        }

        /// <summary>
        /// With a stored term and a stored account, the due date comes from
        /// PersonalAccount.GetDueDate for the value date, account and term. In every other case the
        /// due date is set equal to the value date.
        /// </summary>
        private void CalculateAndSetDueDate()
        {
          TermOfPayment selectedTermOfPayment = null;
          TermOfPayment termOfPayment = null;
          using (BaseWrapper.VDate valueDate = new BaseWrapper.VDate(mFrame.ValueDateDateField.GetVDate()))
          {
            termOfPayment = mFrame.TermsOfPaymentField.GetTermOfPayment();
            if (termOfPayment != null && termOfPayment.IsNew() == false)
            {
              if (mPersonalAccountShort != null && mPersonalAccountShort.IsNew() == false)
              {
                this.GetSelectedTermOfPayment(ref selectedTermOfPayment);
                using (selectedTermOfPayment)
                {
                  UpdateDueDate(PersonalAccount.GetDueDate(valueDate, mPersonalAccountShort.GetObjectID(), selectedTermOfPayment));
                }
              }
              else
              {
                UpdateDueDate(valueDate);
              }

              return;
            }

            UpdateDueDate(valueDate);
          }
        }

        /// <summary>
        /// Computes the selected term's discount, passing the value date as both date arguments,
        /// and disposes the temporary term copy.
        /// </summary>
        private void GetPercentDiscount(ref VFixed discount)
        {
          TermOfPayment termOfPayment = null;
          GetSelectedTermOfPayment(ref termOfPayment);
          using (termOfPayment)
          {
            discount = new VFixed(termOfPayment.GetPercentDiscount(mFrame.ValueDateDateField.GetVDate(), mFrame.ValueDateDateField.GetVDate()));
          }
        }

        /// <summary>
        /// Delegates with true as the second argument, which the field-change paths pass as false.
        /// </summary>
        private void SetPaymentType(PaymentTypeEnum paymentType)
        {
          SetPaymentType(paymentType, true);
        }

        /// <summary>
        /// Copies the bank edit fields, including the post cheque number, into the given bank
        /// address and its bank in place. Country, language and SEPA fields come from their
        /// controls.
        /// </summary>
        private void RetrieveBankAddress(BankAddress bankAddress)
        {
          Bank bank = null;
          PostalAddress postalAddress = null;
          int languageIndex;
          bank = bankAddress.BankOfBankAddress;
          postalAddress = bank.PostalAddress;
          postalAddress.Country = GetCountryShort();
          bank.Country = GetCountryShort();
          bank.PostalAddress = postalAddress;
          bank.SortingCode = mFrame.SortingCodeEdit.Text;
          bank.Name = mFrame.BanknameEdit.Text;
          bank.Branch = mFrame.BranchVEdit.Text;
          bank.OtherReference = mFrame.IbanVEdit.Text;
          bank.Swift = mFrame.SwiftVEdit.Text;
          languageIndex = mFrame.LanguageComboBox.SelectedIndex;
          bank.Language = mLanguageStringList.GetObject(ref languageIndex);
          bankAddress.BankOfBankAddress = bank;
          bankAddress.AccountNumber = mFrame.AccountNumberEdit.Text;
          bankAddress.SepaMandate = mFrame.SepaMandateEdit.Text;
          bankAddress.SepaMandateDate = (System.DateTime) mFrame.SepaMandateDateField.GetVDate().ToDateTime();
          bankAddress.BasicDirectDebit = mFrame.BasicDirectDebitCheckBox.Checked;
          bankAddress.OneOffDirectDebit = mFrame.OneOffDirectDebitCheckBox.Checked;
          bankAddress.CreditorIdentifier = mFrame.SEPACreditorIdentifierEdit.Text;
          bankAddress.PostChequeAccountNumber = mFrame.PCCodeEdit.Text;
        }

        /// <summary>
        /// Always hides the tax date field and its label, whatever the jurisdiction; the post
        /// cheque field is shown only for payables.
        /// </summary>
        private void AdjustGui(Jurisdiction jurisdiction)
        {
          mFrame.TaxDateField.Visible = false;
          mFrame.TaxDateLabel.Visible = false;
          bool isPayable = (IsInvoiceReceivable() == false);
          mFrame.PCCodeEdit.Visible = isPayable;
          mFrame.PCCodeLabel.Visible = isPayable;
        }

        /// <summary>
        /// Clears the term of payment field the first time it runs; later calls return immediately.
        /// </summary>
        private void InitializeOnce()
        {
          if (mInitializedOnce)
          {
            return;
          }

          mFrame.TermsOfPaymentField.SetTermOfPayment(null);
          mInitializedOnce = true;
        }

        #endregion // Internal Helpers
      }
    }
