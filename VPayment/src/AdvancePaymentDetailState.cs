/*
 * Edits one advance payment inside a payment session: it shows the payment's accounts, amount,
 * advice type, payee address and bank details on a frame, and writes them back into the payment on
 * retrieval. The parent session state supplies the bank account currency, the filling order and
 * the save decision. Initialize builds the company's document types and the numbering rule, and
 * the parent's FillData then leads to FillDataCalledByParent. Edits mark the page and the parent
 * as changed through EnableSave. Picking an account or a bank address copies the stored postal and
 * bank data into the fields. The country list is shared with other states through the document
 * controller.
 */
#region

using BaseWrapper;
using FrameworkStringLists;
using FrameworkWrapper;
using NomledgerHelpers;
using NomledgerStringLists;
using NomledgerWrapper;
using PersonalAccWrapper;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using VarCom10;
using VNomledgerDialogs;

#endregion System

namespace VPayment
{
    /// <summary>
    /// Detail state for one advance payment. It also serves as the state behind the personal
    /// account balance panel, which calls back into AccountChanged and the account selection
    /// methods.
    /// </summary>
    public class AdvancePaymentDetailState : VarCom10.VDetailState<CashbookWrapper.AdvancePayment, VarCom10.EmptyData>,
        VPersonalAccount.PersonalAccountBalanceStateInterface
    {
        /// <summary>
        /// Identifier that GetId returns for this state.
        /// </summary>
        public static string STATE_ID = "AdvancePaymentDetailState";
        /// <summary>
        /// Built again from the state helper's base currency on each GetBaseCurrency call.
        /// </summary>
        private FrameworkWrapper.VCurrency mBaseCurrency;

        //******************************************************************************************************************
        // Controls
        //******************************************************************************************************************
        private TVAdvancePaymentDetailFrame mFrame;

        /// <summary>
        /// Supplies the type-of-advice string list, the state helper and UpdateActions used
        /// throughout this state.
        /// </summary>
        private AdvancePaymentController mController;
        /// <summary>
        /// Session state that owns this page. It provides the bank account currency, the session
        /// lock (SessionIsFreeForPayment), filling and the save decision.
        /// </summary>
        private AdvancePaymentSessionDetailState mParent;

        //******************************************************************************************************************
        // States
        //******************************************************************************************************************
        private TBankAddressSelectForm mSelectBankAddresses;

        private int mOldTypeOfAdviceIndex;

        //******************************************************************************************************************
        // Variables
        //******************************************************************************************************************

        private FrameworkWrapper.VCurrency mCurrency;
        /// <summary>
        /// Shared list whose indices match the items of CountryComboBox. A selected index is turned
        /// back into a country object or ISO code through GetObject.
        /// </summary>
        private CountryShortStringList mCountryShortStringList;
        /// <summary>
        /// True unless InitSequenceNumber finds the numbering complete. EnableView ANDs it into the
        /// sequence number field's enabled state.
        /// </summary>
        private bool mEnableSequenceNumber;
        /// <summary>
        /// Built by CheckCompany for the current company. Its positions match DocumentTypeComboBox,
        /// and this state disposes it.
        /// </summary>
        private NomledgerStringLists.DocumentTypeStringList mDocumentTypeStringList;
        /// <summary>
        /// Owned by this state, created in the constructor and disposed in fl.
        /// </summary>
        private VAccountingStateHelper mStateHelper;

        //******************************************************************************************************************
        // Construktor/Destruktor
        //******************************************************************************************************************

        public AdvancePaymentDetailState(TVAdvancePaymentDetailFrame frame, AdvancePaymentController controller,
            VarCom10.DataSource<CashbookWrapper.AdvancePayment, VarCom10.EmptyData> DetailChildPaymentDataSource,
            AdvancePaymentSessionDetailState parent)
            : base(controller, DetailChildPaymentDataSource)
        {
            // All owned references start as null so that fl, which uses null checks, can run on a
            // partly built state.
            mBaseCurrency = null;
            mFrame = frame;
            mController = controller;
            mParent = parent;
            mSelectBankAddresses = null;
            mCurrency = null;
            mEnableSequenceNumber = true;
            mDocumentTypeStringList = null;
            mStateHelper = null;

            // The flag becomes true only after the last setup step. If any earlier step throws,
            // the finally block disposes the base before the exception propagates.
            bool throws = false;
            try
            {
                // Registers this state with the balance panel, so the panel's account changes and
                // lookups call back into this class.
                mFrame.VPersonalAccountBalancePanel.SetState(this);
                mFrame.VPersonalAccountBalancePanel.SetLedgerTypeNLAccount();
                mFrame.VPersonalAccountBalancePanel.AccountEditPanel.EditControl.Required = true;
                mFrame.BankNameEdit.EditControl.MaxLength = 80;
                mSelectBankAddresses = new TBankAddressSelectForm(this);
                // Looks up the country list by id in the document controller. When it is absent,
                // the list is created and registered under the same id, so later states reuse the
                // same instance.
                string CountryShortStringListId = "CountryShortStringList";
                this.mCountryShortStringList =
                    (CountryShortStringList)
                        mDocumentController.GetStringList(ref CountryShortStringListId);
                if (this.mCountryShortStringList == null)
                {
                    this.mCountryShortStringList = new CountryShortStringList();
                    string strName = "CountryShortStringList";
                    mDocumentController.AddStringList(ref strName, this.mCountryShortStringList);
                }
                mStateHelper = new NomledgerHelpers.VAccountingStateHelper();
                // The bank sorting code field needs the document controller before its lookup
                // dialog can be used.
                mFrame.BankCodeNumberField1.SetDocumentController(mDocumentController);
                throws = true;
            }
            finally
            {
                if (!throws)
                    base.Dispose(true);
            }
        }

        //******************************************************************************************************************

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup in fl runs first. Base disposal sits in finally, so it still happens
            // when fl throws.
            if (disposing)
            {
                try
                {
                    fl();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }

        /// <summary>
        /// Releases what this state owns. The frame is detached first, so it stops calling back
        /// into a state that is being torn down.
        /// </summary>
        private void fl()
        {
            mFrame.SetState(null);
            mStateHelper?.Dispose();
            mDocumentTypeStringList?.Dispose();
            mSelectBankAddresses?.Dispose();
            // The currency is disposed only if its type implements IDisposable.
            var __nullConditional = this.mCurrency as System.IDisposable;
            if (__nullConditional != null)
                __nullConditional.Dispose();
        }

        //******************************************************************************************************************

        public override TVTranslator GetTranslator()
        {
            // Returns the frame's translator.
            return mFrame.Translator;
        }

        //******************************************************************************************************************

        /// <summary>
        /// The page of the payment the session's list selects: the document types of the company, the currency of
        /// the session's bank account and the numbering are set before it is filled (through the session).
        /// </summary>
        public override void Initialize()
        {
            // CheckCompany must run first, because InitSequenceNumber reads the document type
            // through GetDocumentType, which uses the list and combo box that CheckCompany fills.
            CheckCompany();
            // New payments take this currency in RetrieveData and FillDataCalledByParent, so it
            // must be set before any filling.
            mCurrency = mParent.GetCurrencyOfBankAccount();
            InitSequenceNumber();
            base.Initialize();
        }

        /// <summary>
        /// Filling goes through the session, which in turn fills this page.
        /// </summary>
        public override void FillData()
        {
            mParent.FillData();
        }

        //******************************************************************************************************************

        /// <summary>Writes the page's values into the payment (a new one takes the currency of the session's bank account).</summary>
        public override void RetrieveData()
        {
            // Nothing is written when the page is unchanged or no payment is selected.
            if (!mChanged || mBo == null)
                return;
            PersonalAccountShort personal = mFrame.VPersonalAccountBalancePanel.GetPersonalAccount();
            NominalLedgerItemShort nominal = mFrame.VPersonalAccountBalancePanel.GetNominalAccount();
            // A missing personal or nominal account is stored as an empty oid, code and name, not
            // as null, so clearing the panel also clears the payment's account data.
            mBo.SetOidPersonalAccount(personal == null ? "" : (string)personal.GetObjectID());
            mBo.SetIsCustomer(personal != null && personal.IsCustomer());
            mBo.SetPersonalAccountCode(personal == null ? new VString("") : personal.GetCode());
            mBo.SetPersonalAccountShortAddress(personal == null ? new VString("") : personal.GetShortAddress());
            mBo.SetOidNominalAccount(nominal == null ? "" : (string)nominal.GetObjectID());
            mBo.SetNominalAccountCode(nominal == null ? new VString("") : nominal.GetCode());
            mBo.SetNominalAccountShortname(nominal == null ? new VString("") : nominal.GetDescription());
            DocumentType type;
            // GetDocumentType hands over a new DocumentType that the caller owns, hence the using.
            // If no type is selected, the type is not stored and an empty oid is written.
            GetDocumentType(out type);
            using (type)
                mBo.SetOidDocumentType(type.IsStored() ? type.GetStoreOid() : "");
            mBo.SetDocumentDate(mFrame.DocumentDateEdit.GetDate());
            mBo.SetReferenceNumber(new VString(mFrame.ReferenceNumberEdit.Text));
            mBo.SetSequenceNumber(new VString(mFrame.SequenceNumberEdit.Text));
            mBo.SetProcessId(new VString(mFrame.ProcessidVEdit.Text));
            mBo.SetNote(new VString(mFrame.NoteMemo.Text));
            // The currency is written only for a new payment, so an existing payment keeps its own
            // currency even if the session's bank account now uses another one.
            if (mBo.IsNew())
            {
                mBo.SetOidCurrency(mCurrency.ObjectID);
                mBo.SetCurrencyCode(mCurrency.Code);
                mBo.SetCurrencyDecimalPlaces(mCurrency.DecimalPlaces);
            }
            mBo.SetAmount(mFrame.AmountNumberField.GetFixed());
            int typeOfAdvice = mFrame.TypeOfAdviceComboBox.SelectedIndex;
            // The advice type is written only when the combo has a selection. With index -1 the
            // payment keeps its previous value.
            if (typeOfAdvice >= 0)
                mBo.SetTypeOfAdvice(mController.GetTypeOfAdviceStringList().GetEnum(typeOfAdvice));
            mBo.SetPaymentNote(new VString(mFrame.DetailsForPaymentMemo.Text));
            mBo.SetPersonalAccountName(mFrame.NameMemo.Text);
            mBo.SetPersonalAccountAddress(mFrame.AddressMemo.Text);
            mBo.SetPersonalAccountTown(mFrame.TownEdit.Text);
            mBo.SetPersonalAccountPostcode(mFrame.PostalCodeEdit.Text);
            mBo.SetPersonalAccountRegion(mFrame.CountyEdit.Text);
            int country = mFrame.CountryComboBox.SelectedIndex;
            // Country index -1 stores an empty oid. Otherwise the index is mapped to the country
            // object through the shared list, whose order matches the combo box.
            mBo.SetPersonalAccountOidCountry(country < 0 ? "" : mCountryShortStringList.GetObject(ref country).ObjectID);
            mBo.SetBankName(new VString(mFrame.BankNameEdit.Text));
            mBo.SetBankAccountNumber(new VString(mFrame.BankAccountNumberEdit.Text));
            mBo.SetPostChequeAccount(new VString(mFrame.PostChequeAccountVEdit.Text));
            mBo.SetDeviatingOwner(new VString(mFrame.DeviatingOwnerEdit.Text));
            mBo.SetSwift(new VString(mFrame.SwiftVEdit.Text));
            mBo.SetIban(new VString(mFrame.IBANVEdit.Text));
            mBo.SetBankSortingCode(new VString(mFrame.BankCodeNumberField1.Text));
        }

        //******************************************************************************************************************

        public void FillDataCalledByParent()
        {
            // The whole fill runs inside a Guard on the document controller, which is released on
            // exit even when an exception is thrown.
            using (var releaser = new VarCom10.Guard(mDocumentController))
            {
                try
                {
                    // The bank account is fixed by the session. Its code, short name and balance
                    // are copied as text from the parent frame and cannot be edited here.
                    mFrame.VBankAccountBalancePanel.AccountEditPanel.Enabled = false;
                    mFrame.VBankAccountBalancePanel.AccountEditPanel.Text = mParent.mFrame.VBankAccountBalancePanel.AccountEditPanel.Text;
                    mFrame.VBankAccountBalancePanel.AccountShortnamePanel.Text = mParent.mFrame.VBankAccountBalancePanel.AccountShortnamePanel.Text;
                    mFrame.VBankAccountBalancePanel.BalanceCurrencyAmountPanel.Text = mParent.mFrame.VBankAccountBalancePanel.BalanceCurrencyAmountPanel.Text;
                    mFrame.NameEdit.Text = mParent.mFrame.NameEdit.Text;

                    // A new payment starts with no account. An existing one shows its personal
                    // account if it has one, otherwise its nominal account, otherwise neither.
                    if (mBo.IsNew())
                    {
                        mFrame.VPersonalAccountBalancePanel.SetPersonalAccount(null);
                        mFrame.VPersonalAccountBalancePanel.SetNominalAccount(null);
                    }
                    else
                    {
                        if (mBo.HasPersonalAccount())
                        {
                            mFrame.VPersonalAccountBalancePanel.SetPersonalAccount(new PersonalAccountShort(PersonalAccountShort.GetPersonalAccountShort(mBo.GetOidPersonalAccount())));
                        }
                        else if (mBo.HasNominalAccount())
                        {
                            mFrame.VPersonalAccountBalancePanel.SetNominalAccount(new NominalLedgerItemShort(NominalLedgerItemShort.GetNominalLedgerItemShort(mBo.GetOidNominalAccount())));
                        }
                        else
                        {
                            mFrame.VPersonalAccountBalancePanel.SetPersonalAccount(null);
                            mFrame.VPersonalAccountBalancePanel.SetNominalAccount(null);
                        }
                    }

                    mFrame.ReferenceNumberEdit.Text = mBo.GetReferenceNumber().ToString();
                    mFrame.SequenceNumberEdit.Text = mBo.GetSequenceNumber().ToString();
                    mFrame.ProcessidVEdit.Text = mBo.GetProcessId().ToString();

                    // A new payment defaults to the current date and time. An existing one shows
                    // its stored document date.
                    if (mBo.IsNew())
                    {
                        var now = DateTime.Now;
                        mFrame.DocumentDateEdit.SetDate(now);
                    }
                    else
                        mFrame.DocumentDateEdit.SetDate(new VDate(mBo.GetDocumentDate()));

                    mFrame.NoteMemo.Text = mBo.GetNote().ToString();
                    // New payments show the session currency's code and format the amount with
                    // that currency's decimal places. Existing payments use the code and decimal
                    // places stored on the payment, for example 2 places for a value stored as
                    // 12.5 gives 12.50 if FixedHelper pads to the given places.
                    if (mBo.IsNew())
                    {
                        mFrame.CurrencyText.Text = mCurrency.Code;
                        mFrame.AmountNumberField.Text = VarCom10.FixedHelper.GetViewFixed
                            (VarCom10.FixedHelper.Format(mBo.GetAmount(), mCurrency.DecimalPlaces));
                    }
                    else
                    {
                        mFrame.CurrencyText.Text = mBo.GetCurrencyCode();
                        mFrame.AmountNumberField.Text = VarCom10.FixedHelper.GetViewFixed(new VFixed
                            (VarCom10.FixedHelper.Format(mBo.GetAmount(), mBo.GetCurrencyDecimalPlaces())));
                    }

                    // The stored advice type is mapped back to its combo position through the
                    // controller's string list.
                    mFrame.TypeOfAdviceComboBox.SelectedIndex =
                        mController.GetTypeOfAdviceStringList().GetIndex(mBo.GetTypeOfAdvice());

                    mFrame.DetailsForPaymentMemo.Text = mBo.GetPaymentNote().ToString();
                    mFrame.NameMemo.Text = mBo.GetPersonalAccountName();
                    mFrame.AddressMemo.Text = mBo.GetPersonalAccountAddress();
                    mFrame.TownEdit.Text = mBo.GetPersonalAccountTown();
                    mFrame.PostalCodeEdit.Text = mBo.GetPersonalAccountPostcode();
                    mFrame.CountyEdit.Text = mBo.GetPersonalAccountRegion();
                    // A new payment preselects the current company's postal country. An existing
                    // payment refills the country items and then selects the stored country, found
                    // by oid.
                    if (mBo.IsNew())
                    {
                        mFrame.CountryComboBox.SelectedIndex = mCountryShortStringList.GetIndex(mDocumentController.GetCurrentCompany().PostalAddress.Country);
                    }
                    else
                    {
                        int pos = mCountryShortStringList.GetIndexByOid(mBo.GetPersonalAccountOidCountry());
                        mFrame.CountryComboBox.Items.Clear();
                        mFrame.CountryComboBox.Items.AddRange(this.mCountryShortStringList.Strings.ToArray());
                        mFrame.CountryComboBox.SelectedIndex = pos;
                    }
                    mFrame.BankNameEdit.Text = mBo.GetBankName().ToString();
                    mFrame.BankAccountNumberEdit.Text = mBo.GetBankAccountNumber().ToString();
                    mFrame.PostChequeAccountVEdit.Text = mBo.GetPostChequeAccount().ToString();
                    mFrame.DeviatingOwnerEdit.Text = mBo.GetDeviatingOwner().ToString();
                    mFrame.SwiftVEdit.Text = mBo.GetSwift().ToString();
                    mFrame.IBANVEdit.Text = mBo.GetIban().ToString();
                    mFrame.BankCodeNumberField1.Text = mBo.GetBankSortingCode().ToString();

                    // The view is enabled only after every field is filled. EnableView still
                    // applies the session lock.
                    EnableView(true);
                }
                catch (VException e)
                {
                    // On a load failure the page is left unchanged and disabled, the actions are
                    // refreshed, and the error is shown.
                    mChanged = false;
                    EnableView(false);
                    mDocumentController.UpdateActions();
                    mDocumentController.ShowException(e);
                }
            }
        }

        //******************************************************************************************************************

        public override void CheckValues()
        {
            // The checks run in order and the first failure wins. Each one switches to the tab
            // holding the field, focuses the field and throws the matching payment error.
            if (String.IsNullOrEmpty(mFrame.DocumentDateEdit.Text))
            {
                mFrame.PageControl1.ActivePage = mFrame.AdvancePaymentGeneralTabSheet;
                mFrame.DocumentDateEdit.Focus();
                VExceptionMgr.ThrowException("Payment", 10004);
            }

            bool notPositive;
            // The amount must be strictly greater than zero, so 0 and negative amounts both fail.
            using (VFixed zeroValue = new VFixed())
                notPositive = mFrame.AmountNumberField.GetFixed() <= zeroValue;
            if (notPositive)
            {
                mFrame.PageControl1.ActivePage = mFrame.AdvancePaymentGeneralTabSheet;
                mFrame.AmountNumberField.Focus();
                VExceptionMgr.ThrowException("Payment", 10005);
            }

            if (String.IsNullOrEmpty(mFrame.NameMemo.Text))
            {
                mFrame.PageControl1.ActivePage = mFrame.AdvancePaymentAddressTabSheet;
                mFrame.NameMemo.Focus();
                VExceptionMgr.ThrowException("Payment", 10007);
            }

            // The town is required for every advice type except TOA_Payment, matching the Required
            // flag that SetMandatoryFields sets on TownEdit.
            if (mFrame.TypeOfAdviceComboBox.SelectedIndex !=
                mController.GetTypeOfAdviceStringList().GetIndex(FrameworkWrapper.PaymentTypeEnum.TOA_Payment))
            {
                if (String.IsNullOrEmpty(mFrame.TownEdit.Text))
                {
                    mFrame.PageControl1.ActivePage = mFrame.AdvancePaymentAddressTabSheet;
                    mFrame.TownEdit.Focus();
                    VExceptionMgr.ThrowException("Payment", 10008);
                }
            }

            if (String.IsNullOrEmpty(mFrame.CountryComboBox.Text))
            {
                mFrame.PageControl1.ActivePage = mFrame.AdvancePaymentAddressTabSheet;
                mFrame.CountryComboBox.Focus();
                VExceptionMgr.ThrowException("Payment", 10012);
            }
        }

        //******************************************************************************************************************

        public override string GetId()
        {
            return STATE_ID;
        }

        //******************************************************************************************************************

        public override void EnableSave()
        {
            // Changes are reported to the base and to the session, so both can enable saving.
            base.EnableSave();
            mParent.EnableSave();

            // While the document controller is in an update, fields set by code do not count as
            // user changes.
            if (!mDocumentController.IsInUpdate() && !mChanged)
                mChanged = true;
        }

        //******************************************************************************************************************

        public override bool IsCompanySelectable()
        {
            // The company cannot be changed while this page is shown.
            return false;
        }

        //******************************************************************************************************************

        public override void NextState(int stateId)
        {
            // The session's list position is updated before leaving, so the list reflects the
            // payment just edited.
            mParent.UpdateAdvancePaymentListStatePos();
            base.NextState(stateId);
        }

        //******************************************************************************************************************

        public bool IsAdvancePaymentSessionListEnabled()
        {
            // True when a batch list state is registered with this state.
            return GetState(VarCom10.StateNavigation.BATCHLIST_STATE) != null;
        }

        //******************************************************************************************************************

        public override void EndLocaleUpdate()
        {
            using (var releaser = new VarCom10.Guard(mController))
            {
                // After a locale change the selected payment is read again from the data source
                // and handed to the document controller. The page is refilled only when a payment
                // is selected.
                mBo = mDataSource.GetSelected();
                mDocumentController.SetBoInterface(mBo);
                if (mBo != null)
                    FillDataCalledByParent();
                mController.UpdateActions();
            }
        }

        //******************************************************************************************************************

        public override void NotSaved()
        {
            // Only with a navigator: the navigator handles the failed save, and this state and the
            // session then both take over its changed flag.
            if (mNavigator != null)
            {
                mNavigator.NotSaved();
                SetChanged(mNavigator.IsChanged());
                mParent.SetChanged(mNavigator.IsChanged());
            }
        }

        //******************************************************************************************************************

        public override void Save()
        {
            base.Save();
            // A refused save keeps the page as the user left it, so it can be corrected and saved again.
            if (this.mChanged)
                return;
            // After a successful save, the changed flag is taken from the navigator and the
            // session is refilled to show the saved data.
            this.mChanged = this.mNavigator.IsChanged();
            mParent.FillData();
        }

        //******************************************************************************************************************

        public override bool ShouldSave()
        {
            // The session decides whether saving is needed.
            return mParent.ShouldSave();
        }

        //******************************************************************************************************************

        public void AcceptBankAddresses(TBankAddressSelectForm selector)
        {
            // Copies the selected grid row into the bank fields, using the column layout that
            // FillAllBankAddresses writes: 4 name, 0 sorting code, 1 account number, 6 deviating
            // owner, 2 swift, 3 into IBAN. The branch in column 5 is not copied. With no row
            // selected, nothing changes. A null selector clears these fields.
            if (selector != null)
            {
                int position = selector.BankAddressSelectGrid.GetSelectedRowIndex();
                if (position >= 0)
                {
                    mFrame.BankNameEdit.Text = selector.BankAddressSelectGrid.GetCellValueAsString(4, position);
                    mFrame.BankCodeNumberField1.Text = selector.BankAddressSelectGrid.GetCellValueAsString(0, position);
                    mFrame.BankAccountNumberEdit.Text = selector.BankAddressSelectGrid.GetCellValueAsString(1, position);
                    mFrame.DeviatingOwnerEdit.Text = selector.BankAddressSelectGrid.GetCellValueAsString(6, position);
                    mFrame.SwiftVEdit.Text = selector.BankAddressSelectGrid.GetCellValueAsString(2, position);
                    mFrame.IBANVEdit.Text = selector.BankAddressSelectGrid.GetCellValueAsString(3, position);
                }
            }
            else
            {
                mFrame.BankNameEdit.Text = "";
                mFrame.BankCodeNumberField1.Text = "";
                mFrame.BankAccountNumberEdit.Text = "";
                mFrame.DeviatingOwnerEdit.Text = "";
                mFrame.SwiftVEdit.Text = "";
                mFrame.IBANVEdit.Text = "";
            }
        }

        //******************************************************************************************************************

        public void FillAllBankAddresses(TBankAddressSelectForm selectBankAddresses)
        {
            List<BankAddress> banks = null;
            PersonalAccount acc = null;
            banks = null;
            // Bank addresses are loaded only for a selected personal account that is not a one-off
            // account. Otherwise the grid is just emptied.
            if ((mFrame.VPersonalAccountBalancePanel.GetPersonalAccount() != null)
                && (!mFrame.VPersonalAccountBalancePanel.GetPersonalAccount().IsOneOffAccount()))
            {
                using (acc = new PersonalAccount(mFrame.VPersonalAccountBalancePanel.GetPersonalAccount().GetPersonalAccount()))
                    banks = acc.GetBankAddresses();
            }

            // The grid is emptied first, and row 0 is then filled without an append. Rows are
            // appended only from the second address on.
            selectBankAddresses.BankAddressSelectGrid.Empty();
            if (banks != null)
            {
                for (int counter = 0; counter < banks.Count; counter++)
                {
                    if (counter > 0)
                    {
                        // The append call is told whether it adds the final row. For 3 addresses,
                        // rows are appended at counters 1 (false) and 2 (true).
                        bool lastRow = counter == (banks.Count - 1);
                        selectBankAddresses.BankAddressSelectGrid.AppendRow(lastRow);
                    }

                    selectBankAddresses.BankAddressSelectGrid.SetCellValue(4,
                        counter, banks[counter].BankOfBankAddress.Name);
                    selectBankAddresses.BankAddressSelectGrid.SetCellValue(5,
                        counter, banks[counter].BankOfBankAddress.Branch);
                    selectBankAddresses.BankAddressSelectGrid.SetCellValue(0,
                        counter, banks[counter].BankOfBankAddress.SortingCode);
                    selectBankAddresses.BankAddressSelectGrid.SetCellValue(1,
                        counter, banks[counter].AccountNumber);
                    selectBankAddresses.BankAddressSelectGrid.SetCellValue(3,
                        counter, banks[counter].BankOfBankAddress.OtherReference);
                    selectBankAddresses.BankAddressSelectGrid.SetCellValue(2,
                        counter, banks[counter].BankOfBankAddress.Swift);
                    selectBankAddresses.BankAddressSelectGrid.SetCellValue(6,
                        counter, banks[counter].DeviatingOwner);
                }

                // The address list is released after its values are copied into the grid.
                VarCom10.NetHelpers.delVec(ref banks);
            }
        }

        //******************************************************************************************************************

        public void ShowSelectBankAddressDialog()
        {
            // The dialog uses this state to fill and accept addresses, through
            // FillAllBankAddresses and AcceptBankAddresses.
            mSelectBankAddresses.ShowDialog();
        }

        public VarCom10.VDocumentController GetDocumentController()
        {
            return mDocumentController;
        }

        /// <summary>
        /// The financial year comes from the controller's state helper.
        /// </summary>
        public FinancialYear GetFinancialYear()
        {
            return mController.GetStateHelper().GetFinancialYear();
        }

        public void LoadExceptionHandler(VException e)
        {
            base.LoadExceptionHandler(e);
        }

        /// <summary>
        /// Runs when the panel's account changes. For a non one-off personal account it copies the
        /// account's postal address, advice type and default bank address into the page. One-off
        /// accounts leave these fields as they are.
        /// </summary>
        public void AccountChanged(string name, bool isPersonal)
        {
            PersonalAccount acc;
            PostalAddress address = null;
            acc = null;
            if (mFrame.VPersonalAccountBalancePanel.GetPersonalAccount() != null)
            {
                if (!(mFrame.VPersonalAccountBalancePanel.GetPersonalAccount().IsOneOffAccount()))
                {
                    address = new PostalAddress(mFrame.VPersonalAccountBalancePanel.GetPersonalAccount().GetPersonalAccountAddress().PostalAddress);
                    mFrame.NameMemo.Text = address.Name;
                    mFrame.AddressMemo.Text = address.Street;
                    mFrame.TownEdit.Text = address.Town;
                    mFrame.PostalCodeEdit.Text = address.PostalCode;
                    mFrame.CountyEdit.Text = address.Region;
                    mFrame.CountryComboBox.SelectedIndex = this.mCountryShortStringList.GetIndex(address.Country);
                    using (acc = new PersonalAccount(mFrame.VPersonalAccountBalancePanel.GetPersonalAccount().GetPersonalAccount()))
                    {
                        // Customers get the undefined advice type. Other accounts take the payment
                        // type stored on the account.
                        if (mFrame.VPersonalAccountBalancePanel.GetPersonalAccount().IsCustomer())
                            mFrame.TypeOfAdviceComboBox.SelectedIndex = mController.GetTypeOfAdviceStringList().GetIndex(PaymentTypeEnum.PaymentTypeUNDEF);
                        else
                            mFrame.TypeOfAdviceComboBox.SelectedIndex = mController.GetTypeOfAdviceStringList().GetIndex(acc.GetPaymentType());
                        // A VException from the default bank address lookup is ignored. Bank
                        // fields set before the failure keep their new values, and the rest keep
                        // their old ones.
                        try
                        {
                            mFrame.BankNameEdit.Text = acc.GetDefaultBankAddress().BankOfBankAddress.Name;
                            mFrame.DeviatingOwnerEdit.Text = acc.GetDefaultBankAddress().DeviatingOwner;
                            mFrame.SwiftVEdit.Text = acc.GetDefaultBankAddress().BankOfBankAddress.Swift;
                            mFrame.IBANVEdit.Text = acc.GetDefaultBankAddress().BankOfBankAddress.OtherReference;
                            mFrame.BankCodeNumberField1.Text = acc.GetDefaultBankAddress().BankOfBankAddress.SortingCode;
                            mFrame.BankAccountNumberEdit.Text = acc.GetDefaultBankAddress().AccountNumber;
                            mFrame.PostChequeAccountVEdit.Text = acc.GetDefaultBankAddress().PostChequeAccountNumber;
                        }
                        catch (VException)
                        {
                        }
                    }
                }
            }
            else
            {
                mFrame.VPersonalAccountBalancePanel.GetNominalAccount();
            }
        }

        /// <summary>
        /// Nominal accounts can be chosen on this page.
        /// </summary>
        public bool HasNominal()
        {
            return true;
        }

        public DialogResult SelectNominalAccount(TVSelectAccountForm selectNominalAccount, string code, bool showForced)
        {
            // The typed code is trimmed, and the search uses the ledger of the current finance
            // setup.
            return selectNominalAccount.ShowAccounts(code.Trim(), mController.GetStateHelper().GetFinanceSetup().GetLedger(), false, showForced);
        }

        public DialogResult SelectPersonalAccount(VPersonalAccountDialogs.TVSelectPersonalAccountForm selectPersonalAccount, PersonalAccountFilter filter, bool showForced)
        {
            return selectPersonalAccount.ShowForm(filter, false, showForced);
        }

        public VCurrency GetBaseCurrency()
        {
            // Both branches build a new VCurrency from the state helper's base currency and store
            // it in the field.
            if (mBaseCurrency == null)
                mBaseCurrency = new VCurrency(mController.GetStateHelper().GetBaseCurrency());
            else
                mBaseCurrency = new VCurrency(mController.GetStateHelper().GetBaseCurrency());

            return mBaseCurrency;
        }

        public void SequenceNumberEditEnter()
        {
            string seqno = null;
            seqno = mFrame.SequenceNumberEdit.Text;
            // A number is proposed only when the field is empty and the payment is new. Entering
            // an existing payment's field never changes it.
            if (String.IsNullOrEmpty(seqno) && mBo != null && mBo.IsNew())
            {
                DocumentType type;
                try
                {
                    // The next number depends on the financial year, the selected document type,
                    // the cashbook category and the document date. On failure the error is shown
                    // and the field receives the value seqno still holds.
                    GetDocumentType(out type);
                    using (type)
                        seqno = SequenceNoMapping.GetNextSequenceNumber(mController.GetStateHelper().GetFinancialYear(), type,
                            DocumentCategoryEnum.DC_CASHBOOK, mFrame.DocumentDateEdit.GetVDate());
                }
                catch (VException e)
                {
                    mDocumentController.ShowException(e);
                }
                mFrame.SequenceNumberEdit.Text = seqno;
                mFrame.SequenceNumberEdit.SelectAll();
            }
        }

        public override bool IsCreateable()
        {
            // Payments cannot be created or deleted while the session reports
            // SessionIsFreeForPayment.
            return !mParent.SessionIsFreeForPayment();
        }

        //******************************************************************************************************************

        public override bool IsDeleteable()
        {
            return !mParent.SessionIsFreeForPayment();
        }

        //******************************************************************************************************************

        public void TypeOfAdviceComboBoxChange()
        {
            // Skipped during an update, so setting the combo by code neither marks a change nor
            // resets the Required flags.
            if (mDocumentController.IsInUpdate())
                return;

            EnableSave();
            SetMandatoryFields();
        }

        public void BankCodeNumberField1BoChange()
        {
            EnableSave();

            // set the bank name
            FrameworkWrapper.BankInstitution bank = null;
            // The sorting code field resolves its bank institution, and its BIC and name replace
            // the swift and bank name fields.
            mFrame.BankCodeNumberField1.GetBankInstitution(ref bank);
            using (bank)
            {
                mFrame.SwiftVEdit.Text = bank.GetBic();
                mFrame.BankNameEdit.Text = bank.Name;
            }
        }

        public void BankCodeNumberField1BeforeShowDialog()
        {
            using (FrameworkWrapper.BankInstitutionFilter filter = new FrameworkWrapper.BankInstitutionFilter())
            {
                // With a country selected, the bank lookup is filtered to that country's ISO code,
                // taken from the shared country list by index.
                int count = this.mFrame.CountryComboBox.SelectedIndex;
                if (count >= 0)
                {
                    using (VString str = new VString(
                        this.mCountryShortStringList.GetObject(ref count).ISOCode))
                    {
                        filter.SetIsoCountry(str);
                    }
                }
                filter.SetDisableIsoCountry(true);
                mFrame.BankCodeNumberField1.SetFilter(filter);
            }
        }

        public override void EnableView(bool b)
        {
            // While the session reports SessionIsFreeForPayment, the payment fields (date,
            // numbers, amount, account, advice, details) stay locked. Address, bank and note
            // fields follow b alone.
            bool hasSession = mParent.SessionIsFreeForPayment();
            mFrame.DocumentDateEdit.Enabled = b && !hasSession;
            mFrame.ReferenceNumberEdit.Enabled = b && !hasSession;
            mFrame.ProcessidVEdit.Enabled = b && !hasSession;
            mFrame.SequenceNumberEdit.Enabled = b && !hasSession && mEnableSequenceNumber;
            mFrame.AmountNumberField.Enabled = b && !hasSession;
            mFrame.VPersonalAccountBalancePanel.Enabled = b && !hasSession;
            mFrame.TypeOfAdviceComboBox.Enabled = b && !hasSession;
            mFrame.DetailsForPaymentMemo.Enabled = b && !hasSession;
            mFrame.NameMemo.Enabled = b;
            mFrame.AddressMemo.Enabled = b;
            mFrame.TownEdit.Enabled = b;
            mFrame.PostalCodeEdit.Enabled = b;
            mFrame.BankNameEdit.Enabled = b;
            mFrame.BankCodeNumberField1.Enabled = b;
            mFrame.CountyEdit.Enabled = b;
            mFrame.CountryComboBox.Enabled = b;
            mFrame.BankAccountNumberEdit.Enabled = b;
            mFrame.PostChequeAccountVEdit.Enabled = b;
            mFrame.DeviatingOwnerEdit.Enabled = b;
            mFrame.SwiftVEdit.Enabled = b;
            mFrame.IBANVEdit.Enabled = b;
            mFrame.NoteMemo.Enabled = b;
        }

        public override void TranslationStarted()
        {
            // The translated lists are reloaded so that combo positions keep matching the string
            // list indices used by GetEnum, GetIndex and GetObject. The advice type resets to the
            // first entry.
            mFrame.TypeOfAdviceComboBox.Items.Clear();
            mFrame.TypeOfAdviceComboBox.Items.AddRange(mController.GetTypeOfAdviceStringList().Strings.ToArray());
            mFrame.TypeOfAdviceComboBox.SelectedIndex = 0;
            mFrame.CountryComboBox.Items.Clear();
            mFrame.CountryComboBox.Items.AddRange(mCountryShortStringList.Strings.ToArray());
        }

        //******************************************************************************************************************

        public void CountryChange()
        {
            // Changing the country marks the page changed and clears all bank fields except the
            // post cheque account. The sorting-code lookup is filtered by the selected country.
            this.EnableSave();
            mFrame.BankNameEdit.Text = "";
            mFrame.BankCodeNumberField1.Text = "";
            mFrame.BankAccountNumberEdit.Text = "";
            mFrame.DeviatingOwnerEdit.Text = "";
            mFrame.SwiftVEdit.Text = "";
            mFrame.IBANVEdit.Text = "";
        }

        //******************************************************************************************************************

        #region Helpers

        private void InitSequenceNumber()
        {
            // The field defaults to enabled, and that default stays when the numbering check
            // throws a VException.
            mEnableSequenceNumber = true;
            DocumentType type;
            try
            {
                GetDocumentType(out type);
                // The field is enabled only when numbering for this year, document type and
                // cashbook category is not complete. Otherwise its text is cleared.
                using (type)
                    mEnableSequenceNumber = SequenceNoMapping
                        .IsNumberComplete(mController.GetStateHelper().GetFinancialYear().GetObjectID(),
                            type, DocumentCategoryEnum.DC_CASHBOOK) == CompleteType.PS_NOTCOMPLETE;
                if (!mEnableSequenceNumber)
                    mFrame.SequenceNumberEdit.Text = "";
            }
            catch (VException)
            { }
            mFrame.SequenceNumberEdit.Enabled = mEnableSequenceNumber;
        }

        //******************************************************************************************************************

        private void GetDocumentType(out DocumentType b)
        {
            using (DocumentType document = new DocumentType())
            {
                // Index 0 and -1 leave the type empty. Only a selection of 1 or more copies the
                // entry at that position from mDocumentTypeStringList.
                if (mFrame.DocumentTypeComboBox.SelectedIndex > 0)
                {
                    var t = mFrame.DocumentTypeComboBox.SelectedIndex;
                    document.Assign(mDocumentTypeStringList.GetObject(ref t));
                }

                // A separate copy is returned because the local instance is disposed when the
                // using block ends. The caller must dispose the copy.
                DocumentType result = new DocumentType(document);

                b = result;
            }
        }

        //******************************************************************************************************************

        private void CheckCompany()
        {
            // The document type list is rebuilt only when the state helper accepts the current
            // company. The helper's date is set to the current date.
            if (mStateHelper.CheckCompany(mDocumentController.GetCurrentCompany()))
            {
                mStateHelper.SetCompanyShort(mDocumentController.GetCurrentCompany());
                using (VDate now = new VDate())
                    mStateHelper.SetDate(now);
                if (mDocumentTypeStringList != null)
                {
                    // The previous list is disposed before it is replaced, because this state owns
                    // it.
                    mDocumentTypeStringList.Dispose();
                }
                mDocumentTypeStringList = null;
                mDocumentTypeStringList = new NomledgerStringLists.DocumentTypeStringList
                    (mStateHelper.GetCompanyShort(), DocumentCategoryEnum.DC_UNDEFINED, true);
                // The first entry is selected. GetDocumentType treats index 0 as no document type.
                mFrame.DocumentTypeComboBox.Items.AddRange(mDocumentTypeStringList.Strings.ToArray());
                mFrame.DocumentTypeComboBox.SelectedIndex = 0;
            }
        }
        private void SetMandatoryFields()
        {
            // The town becomes mandatory for every advice type except TOA_Payment, matching the
            // check in CheckValues.
            int pos = mFrame.TypeOfAdviceComboBox.SelectedIndex;
            if (pos == mController.GetTypeOfAdviceStringList().GetIndex(FrameworkWrapper.PaymentTypeEnum.TOA_Payment))
            {
                mFrame.TownEdit.Required = false;
            }
            else
            {
                mFrame.TownEdit.Required = true;
            }
        }
        #endregion Helpers
    }
}
