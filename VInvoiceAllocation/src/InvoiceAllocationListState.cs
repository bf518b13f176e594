/*
 * Drives a read-only grid of invoice allocations and the actions on the selected one: create,
 * delete, set to done, journalize adjustments, print and moving on to the next state. The list is
 * either filtered or bound to a cash transaction or BIVV object. In the filtered case GetCallback
 * builds the query from the frame's company, dates, personal account, status and checkbox fields.
 * In the bound case, when the frame holds a cash or BIVV object ID, GetBos loads exactly that
 * object's allocations and Load uses them instead of the query. Shared state ties the members
 * together: mPersonalAccount, set by SearchPersonalAccount, feeds the callback and also switches
 * how DoCreate, IsCreateable and GetSelectedData behave. mPAType and
 * mDownPaymentRequestAllocationForm choose the account type filter and which columns and controls
 * are visible.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using VarCom10;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using NomledgerHelpers;
using NomledgerStringLists;
using VNomledgerDialogs;
using VPersonalAccountDialogs;
using VPersonalAccStringLists;

namespace VInvoiceAllocation
{
    public class InvoiceAllocationListState : VAccountingCallbackListState<InvoiceAllocation, InvoiceAllocationShortCallback, InvoiceAllocationData>
    {
        /// <summary>
        /// Chooses the personal account type used by Initialize, SearchPersonalAccount and
        /// GetCallback: CUSTOMER and SUPPLIER map to the matching PersonalAccountTypeEnum values,
        /// and ALL maps to PERSONALACCOUNTTYPEENUM_NEW in both the filter and the callback.
        /// </summary>
        public enum PAType : int
        {
            ALL = 0,
            CUSTOMER = 1,
            SUPPLIER = 2,
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposeManagedResouces)
        {
            // With managed disposal, base.Dispose(true) runs in a finally block, so the base class
            // is disposed even if releasing this state's own helpers throws.
            if (disposeManagedResouces)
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
        private void ReleaseResources()
        {
            // Detaches this state from the frame before anything is disposed; the constructor made
            // the matching SetState(this) call.
            mFrame.SetState(null);
            StopCallback();
            StopPrintCallback();
            // Each helper is disposed only if it exists; the account selection dialog is created
            // lazily, so it stays null until the first search.
            if ((null != mSelectCancelDate))
            {
                mSelectCancelDate.Dispose();
            }
            if ((null != mTextList))
            {
                mTextList.Dispose();
            }
            if ((null != mPersonalAccountSelectionDialog))
            {
                mPersonalAccountSelectionDialog.Dispose();
            }
            if ((null != mTransactionTypeStringList))
            {
                mTransactionTypeStringList.Dispose();
            }
            if ((null != mOpenItemAllocationStatusEnumStringList))
            {
                mOpenItemAllocationStatusEnumStringList.Dispose();
            }
        }
        private TVInvoiceAllocationListFrame mFrame;
        private InvoiceAllocationController mController;
        private TransactionTypeStringList mTransactionTypeStringList;
        private OpenItemAllocationStatusEnumStringList mOpenItemAllocationStatusEnumStringList;
        /// <summary>
        /// Created on first use by GetPersonalAccountShortSelectionDialog and reused for every
        /// later search.
        /// </summary>
        private TVSelectPersonalAccountForm mPersonalAccountSelectionDialog = null;
        /// <summary>
        /// The account chosen in SearchPersonalAccount, or null when the account field is empty.
        /// Its object ID filters GetCallback. Null also selects the receipt-based branch of
        /// DoCreate and IsCreateable and leaves GetSelectedData to take the account from the
        /// allocation itself.
        /// </summary>
        private PersonalAccountShort mPersonalAccount = null;
        /// <summary>
        /// Holds the two message texts added in the constructor; JournalizeAdjustments shows the
        /// one at index 1, so their order matters.
        /// </summary>
        private TTntStringList mTextList;
        /// <summary>
        /// Date picker used by DeleteImpl when a delete fails with the Transaction/416 error and
        /// has to be retried with a cancel date.
        /// </summary>
        private TVSelectCancelDate mSelectCancelDate;
        /// <summary>
        /// Identifier returned by GetId.
        /// </summary>
        public static string STATE_ID = "InvoiceAllocationListState";

        /// <summary>The allocation list on its frame; the status filter starts on "All".</summary>
        public InvoiceAllocationListState(TVInvoiceAllocationListFrame frame, InvoiceAllocationController controller)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            // Registers this state with the frame; ReleaseResources undoes this with
            // SetState(null).
            mFrame.SetState(this);
            mTransactionTypeStringList = new TransactionTypeStringList();
            mOpenItemAllocationStatusEnumStringList = new OpenItemAllocationStatusEnumStringList();
            // The combo box items are filled in the string list's order, because GetCallback turns
            // the selected index back into a status with GetEnum; index 0 selects the first status
            // in the list.
            mFrame.StatusComboBox.Items.AddRange(mOpenItemAllocationStatusEnumStringList.Strings.ToArray());
            mFrame.StatusComboBox.SelectedIndex = 0;
            mTextList = new TTntStringList();
            mTextList.Add("The allocation is finished.");
            mTextList.Add("The adjustments of the allocation have been journalized.");
            mSelectCancelDate = new TVSelectCancelDate();
            // Print requests then go through IsPrintable and GetPrintCallback.
            SetPrintHelper(new VPrintHelper(this, controller));
        }
        public override TVTranslator GetTranslator()
        {
            return mFrame.VTranslator1;
        }
        public override void Initialize()
        {
            try
            {
                // CheckPreconditions throws InternalException when there is no current company.
                // The catch only disables the view, so the rest of Initialize still runs.
                this.CheckPreconditions();
                this.CheckCompany();
            }
            catch (InternalException ex)
            {
                this.DisableView();
            }
            // The account filter (field and its lookup button) is the user's to change.
            mFrame.PersonalAccountEdit.Enabled = true;
            string personalAccountCode = "";
            mDocumentController.UpdateActions();
            // The controller can pass a customer and a supplier code as parameters. Both are read
            // before one is chosen by account type.
            String customerParameter = "CUSTOMERCODE";
            String customerCode = mDocumentController.GetParameterValue(ref customerParameter);
            String supplierParameter = "SUPPLIERCODE";
            String supplierCode = mDocumentController.GetParameterValue(ref supplierParameter);
            // CUSTOMER uses the customer code and SUPPLIER the supplier code. ALL prefers the
            // customer code and falls back to the supplier code only when the customer code is
            // null or empty. For example, ALL with customer "" and supplier "S1" gives "S1".
            PAType paType = this.GetPAType();
            switch (paType)
            {
            case PAType.CUSTOMER:
                personalAccountCode = customerCode;
                break;
            case PAType.SUPPLIER:
                personalAccountCode = supplierCode;
                break;
            default:
                if (String.IsNullOrEmpty(customerCode))
                {
                    personalAccountCode = supplierCode;
                }
                else
                {
                    personalAccountCode = customerCode;
                }
                break;
            }
            // Clears the parameters once both have been read, so a later Initialize (for example
            // from CompanySelectionChanged) does not take up the same codes again.
            mDocumentController.ClearParameter();
            if (!String.IsNullOrEmpty(personalAccountCode))
            {
                // The guard wraps putting the code into the field, resolving it to an account and
                // reloading the list, and it is disposed in the finally block even if the search
                // or reload throws.
                Guard guard = new Guard(mDocumentController);
                try
                {
                    mFrame.PersonalAccountEdit.Text = personalAccountCode;
                    this.SearchPersonalAccount(false);
                    base.Reload();
                }
                finally
                {
                    guard.Dispose();
                }
            }
            // A cash transaction ID on the frame takes precedence over a BIVV ID. Only the cash
            // case moves straight to the detail state when the list holds exactly one allocation,
            // and only the cash case hides PageControl1.
            ObjectID cashOid = new ObjectID(mFrame.CashObjectDetails.ObjectID);
            using (cashOid)
            {
                if (!(cashOid.IsEmpty()))
                {
                    // An empty or missing list is loaded through the overridden Load, which takes
                    // the cash transaction's allocations from GetBos. A list that already has rows
                    // only has its current row refreshed.
                    if (mBos == null || mBos.Count == 0)
                    {
                        this.Load();
                        if (mBos.Count == 1)
                        {
                            this.NextState(VarCom10.StateNavigation.NEXT_STATE);
                        }
                    }
                    else
                    {
                        this.FillData();
                    }
                    mFrame.PageControl1.Visible = false;
                }
                else
                {
                    // Without a cash transaction, a BIVV object ID loads or refreshes the list the
                    // same way. It neither moves on automatically nor hides the page control.
                    ObjectID bivOid = new ObjectID(mFrame.BIVVObjectDetails.ObjectID);
                    using (bivOid)
                    {
                        if (!(bivOid.IsEmpty()))
                        {
                            if (mBos == null || mBos.Count == 0)
                            {
                                this.Load();
                            }
                            else
                            {
                                this.FillData();
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the selected allocation into its grid row at mPos; it does nothing when no row is
        /// valid.
        /// </summary>
        public override void FillData()
        {
            if (IsValid())
            {
                InvoiceAllocationOpenItem invoiceAllocationOpenItem = null;
                PersonalAccountShort personalAccountShort = null;
                InvoiceAllocationShort invoiceAllocationShort = null;
                Guard guard = new Guard(mDocumentController);
                try
                {
                    invoiceAllocationShort = new InvoiceAllocationShort(GetSelected().GetInvoiceAllocationShort());
                    using (invoiceAllocationShort)
                    {
                        // The account, control account, date, status and finished columns are
                        // always filled. The type, amount, currency and note columns are filled
                        // only when the allocation has a payment or receipt open item.
                        mGrid.SetCellValue(InvoiceAllocationData.ColAccountCode, mPos, (string)GetSelected().GetAccountCode());
                        mGrid.SetCellValue(InvoiceAllocationData.ColAccountName, mPos, (string)GetSelected().GetAccountShortAddress());
                        personalAccountShort = GetSelected().GetPersonalAccountShort();
                        mGrid.SetCellValue(InvoiceAllocationData.ColControlAccountCode, mPos, (string)personalAccountShort.GetControlAccountCode());
                        mGrid.SetCellValue(InvoiceAllocationData.ColControlAccountName, mPos, (string)personalAccountShort.GetControlAccountShortName());
                        mGrid.SetCellValue(InvoiceAllocationData.ColAllocationDate, mPos, new VDate(GetSelected().GetAllocationDate()));
                        if (GetSelected().HasPaymentReceiptOpenItem())
                        {
                            invoiceAllocationOpenItem = new InvoiceAllocationOpenItem(GetSelected().GetPaymentReceiptOpenItem());
                            using (invoiceAllocationOpenItem)
                            {
                                mGrid.SetCellValue(InvoiceAllocationData.ColType, mPos, mTransactionTypeStringList.GetString(invoiceAllocationOpenItem.GetTransactionType()));
                                // Original amount and residue are read in the open item's foreign
                                // currency and rounded by that currency's RoundAmountClient before
                                // going into the grid.
                                decimal dbAmount = invoiceAllocationOpenItem.GetForeignOriginalAmount().ToDecimal();
                                decimal extAmount = invoiceAllocationOpenItem.GetOriginalCurrency().RoundAmountClient(dbAmount);
                                mGrid.SetCellValue(InvoiceAllocationData.ColOriginalAmount, mPos, extAmount);
                                decimal resAmount = invoiceAllocationOpenItem.GetForeignResidue().ToDecimal();
                                decimal residueAmount = invoiceAllocationOpenItem.GetOriginalCurrency().RoundAmountClient(resAmount);
                                mGrid.SetCellValue(InvoiceAllocationData.ColResidue, mPos, residueAmount);
                                mGrid.SetCellValue(InvoiceAllocationData.ColCurrency, mPos, invoiceAllocationOpenItem.GetOriginalCurrency().Code);
                                mGrid.SetCellValue(InvoiceAllocationData.ColNote, mPos, (string)invoiceAllocationOpenItem.GetNote());
                                // Unauthorised deduction and interest are written only when the
                                // allocation has them, and they are also rounded by the open
                                // item's original currency. Without a payment or receipt item they
                                // are not written at all.
                                if (invoiceAllocationShort.HasUnauthorisedForeignDeduction())
                                {
                                    decimal uofAmt = invoiceAllocationShort.GetUnauthorisedForeignDeduction().ToDecimal();
                                    decimal uofExtAmount = invoiceAllocationOpenItem.GetOriginalCurrency().RoundAmountClient(uofAmt);
                                    mGrid.SetCellValue(InvoiceAllocationData.ColUnauthorisedDeduction, mPos, uofExtAmount);
                                }
                                if (invoiceAllocationShort.HasForeignInterest())
                                {
                                    decimal interestAmt = invoiceAllocationShort.GetForeignInterest().ToDecimal();
                                    decimal interestExtAmt = invoiceAllocationOpenItem.GetOriginalCurrency().RoundAmountClient(interestAmt);
                                    mGrid.SetCellValue(InvoiceAllocationData.ColInterest, mPos, interestExtAmt);
                                }
                            }
                        }
                        mGrid.SetCellValue(InvoiceAllocationData.ColStatus, mPos, mOpenItemAllocationStatusEnumStringList.GetString(GetSelected().GetInvoiceAllocationShort().GetStatus()));
                        // The finished column holds the inverse of IsUnfinished: an unfinished
                        // allocation shows false, any other shows true.
                        byte isFinished = !GetSelected().GetInvoiceAllocationShort().IsUnfinished() ? (byte)1 : (byte)0;
                        mGrid.SetCellValue(InvoiceAllocationData.ColIsFinished, mPos, 0 != isFinished);
                    }
                }
                finally
                {
                    guard.Dispose();
                }
            }
        }

        public override String GetId()
        {
            return STATE_ID;
        }
        /// <summary>
        /// Builds the list query from the filter fields. When no account has been chosen, a null
        /// account object ID is passed.
        /// </summary>
        public override InvoiceAllocationShortCallback GetCallback()
        {
            String pacOID = null;
            if ((null != mPersonalAccount))
            {
                pacOID = mPersonalAccount.GetObjectID();
            }
            PersonalAccountTypeEnum paType = PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_NEW;
            switch (this.GetPAType())
            {
                case PAType.CUSTOMER:
                    paType = PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_CUSTOMER;
                    break;
                case PAType.SUPPLIER:
                    paType = PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_SUPPLIER;
                    break;
                default:
                    paType = PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_NEW;
                    break;
            }
            return InvoiceAllocationShort.GetInvoiceAllocations(mAccountingStateHelper.GetCompanyShort(),
                                                                                                        mFrame.StartDateField.GetVDate(),
                                                                                                        mFrame.EndDateField.GetVDate(),
                                                                                                        pacOID,
                                                                                                        paType,
                                                                                                        this.mOpenItemAllocationStatusEnumStringList.GetEnum(mFrame.StatusComboBox.SelectedIndex),
                                                                                                        this.GetDownPaymentRequestAllocationForm(),
                                                                                                        mFrame.AllCheckBox.Checked);
        }
        public override bool IsPrintable()
        {
            byte state = 0;
            // Only a saved (non-new) selected allocation can be printed; GetPrintCallback relies
            // on this check having passed.
            if (IsValid() && false == GetSelected().IsNew())
            {
                state = 1;
            }
            return 0 != state;
        }
        public override VPrintCallback GetPrintCallback()
        {
            return GetSelected().Print();
        }
        public override void UpdateActions()
        {
            // New follows the controller's IsCreateable; Detail is enabled only when the
            // controller allows the next state.
            mFrame.NewAction.Enabled = mDocumentController.IsCreateable();
            ObjectID cashOid = new ObjectID(mFrame.CashObjectDetails.ObjectID);            
            using (cashOid)
            {
                ObjectID bivOid = new ObjectID(mFrame.BIVVObjectDetails.ObjectID);
                using (bivOid)
                {
                    // Delete is allowed only when the controller permits it and the list is not
                    // bound to a cash transaction or a BIVV object, that is, when both object IDs
                    // are empty.
                    byte isDeleteable = (mDocumentController.IsDeleteable() && cashOid.IsEmpty() && bivOid.IsEmpty()) ? (byte)1 : (byte)0;
                    mFrame.DeleteAction.Enabled = 0 != isDeleteable;
                    mFrame.DetailAction.Enabled = mDocumentController.IsStateEnabled(StateNavigation.NEXT_STATE);
                }
            }
        }
        /// <summary>
        /// Creation takes one of two paths depending on whether a personal account was chosen in
        /// the filter. Both move on to the next state only when this state is the current one.
        /// </summary>
        public override void DoCreate()
        {
            if (mPersonalAccount == null)
            {
                try
                {
                    // Without a chosen account, the object ID of the allocation selected before
                    // creation is kept. It is passed to RemainingReload on the newly created
                    // allocation, so the new one starts from the previously selected row.
                    String pcOid = GetSelected().GetObjectID();
                    base.DoCreate();
                    GetSelected().RemainingReload(pcOid);
                    if (IsCurrentState())
                    {
                        mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
                    }
                }
                catch (VException ex)
                {
                    CreateExceptionHandler(ex);
                }
            }
            else
            {                
                VDate oldAllocationDate = null;
                String financialYearOid = null;
                // Behind a license check, the allocation date and financial year of the row
                // selected before creation are copied to the new allocation.
                if(IsValid() && LicenseAndISWInfo.GetLicenseAndISWInfo().IsReedereiCyvonix())
                {
                    oldAllocationDate = GetSelected().GetAllocationDate();
                    financialYearOid = GetSelected().GetFinancialYearOid();
                }
                // Unlike the other path, base.DoCreate runs outside the try block here, so its
                // exceptions propagate. Only failures after creation are caught, and those delete
                // the new allocation before CreateExceptionHandler runs.
                base.DoCreate();
                try
                {
                    GetSelected().Reload();
                    if (oldAllocationDate != null)
                    {
                        GetSelected().SetAllocationDate(oldAllocationDate);
                        // The financial year is copied only together with a date, and only when
                        // its object ID is not empty.
                        if(!String.IsNullOrEmpty(financialYearOid))
                        {
                            GetSelected().SetFinancialYearOid(financialYearOid);
                        }
                    }
                    if (IsCurrentState())
                    {
                        mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
                    }
                }
                catch (VException ex)
                {
                    Delete();
                    CreateExceptionHandler(ex);
                }
            }
        }

        public override bool IsCreateable()
        {
            bool isCreatable = false;
            try
            {
                // Nothing can be created in the down-payment-request form, whatever the rest of
                // the state.
                if (mDownPaymentRequestAllocationForm)
                {
                    return false;
                }
                // Without a chosen account, creating is allowed only for a valid selected
                // allocation whose payment or receipt item is partly allocated. Its residue must
                // differ from the original amount and must not be zero. For example, original 100
                // with residue 40 allows it, while residue 100 or residue 0 does not.
                if (mPersonalAccount == null)
                {
                    if (IsValid() && GetSelected().HasPaymentReceiptOpenItem())
                    {
                        bool isReceiptNotFixed;
                        InvoiceAllocationOpenItem receiptOpenItem = new InvoiceAllocationOpenItem(GetSelected().GetPaymentReceiptOpenItem());
                        using (receiptOpenItem)
                        {
                            isReceiptNotFixed = receiptOpenItem.GetForeignOriginalAmount() != receiptOpenItem.GetForeignResidue();
                            if (isReceiptNotFixed)
                            {
                                VFixed amountZero = new VFixed(0);
                                using (amountZero)
                                {
                                    isReceiptNotFixed = receiptOpenItem.GetForeignResidue() != amountZero;
                                }
                            }
                        }
                        isCreatable = isReceiptNotFixed;
                    }
                }
                else
                {
                    // With a chosen account, creating is always allowed; the new allocation gets
                    // that account in GetSelectedData.
                    isCreatable = true;
                }
            }
            catch (VException ex)
            {
                isCreatable = false;
            }
            return isCreatable;
        }
        public override void NextState(int stateId)
        {
            using (VWaitCursor wait = new VWaitCursor())
            {
                // Whatever stateId is passed, the check is on NEXT_STATE. The selected allocation
                // is reloaded before leaving so the next state sees current data, and a VException
                // stays on this list and goes to GeneralExceptionHandler.
                if (mDocumentController.IsStateEnabled(StateNavigation.NEXT_STATE))
                {
                    try
                    {
                        GetSelected().Reload();
                        base.NextState(stateId);
                    }
                    catch (VException ex)
                    {
                        GeneralExceptionHandler(ex);
                    }
                }
            }
        }
        public override bool IsCompanySelectable()
        {
            return true;
        }
        public override void CheckPreconditions()
        {
            // The failed flag is set first and cleared only after a company is found, so it stays
            // true when the exception is thrown.
            mPreconditionsFailed = true;

            if (null == mDocumentController.GetCurrentCompany())
            {
                throw new InternalException("InvoiceAllocationListState::CheckPreconditions: no company!");
            }
            mPreconditionsFailed = false;
        }
        /// <summary>
        /// Builds the data handed to the detail state for the selected allocation, or returns null
        /// when no row is valid. It is never resettable, and mOriginalSize records how many open
        /// items were already allocated.
        /// </summary>
        public override InvoiceAllocationData GetSelectedData()
        {
            InvoiceAllocationData tmp = null;
            InvoiceAllocationOpenItem newRow = null;
            PersonalAccountShort PAShort = null;
            tmp = null;
            PersonalAccountShort ftmp;
            if (!IsValid())
            {
                return null;
            }
            tmp = new InvoiceAllocationData();
            tmp.mInvoiceAllocation.Assign(GetSelected());
            tmp.mOriginalSize = GetSelected().GetAllocatedOpenItemsCount();
            tmp.mResetable = false;
            // With a payment or receipt item, every account and currency detail comes from that
            // open item, and its base currency is used for the balance.
            if (GetSelected().HasPaymentReceiptOpenItem())
            {
                InvoiceAllocationOpenItem OIdata = new InvoiceAllocationOpenItem(GetSelected().GetPaymentReceiptOpenItem());
                using (OIdata)
                {
                    newRow = OIdata;
                    tmp.mTypeUnkown = false;
                    tmp.mTransactionType = newRow.GetTransactionType();
                    tmp.mOidPersonalAccountEntry = newRow.GetOidPersonalAccountEntry();
                    tmp.mBaseCurrency = new VCurrency(newRow.GetBaseCurrency());
                    tmp.mOidPersonalAccount = newRow.GetOidPersonalAccount();
                    tmp.mIsCustomer = newRow.IsCustomer();
                    tmp.mPersonalAccountCode = newRow.GetPersonalAccountCode();
                    tmp.mPersonalAccountShortAddress = newRow.GetPersonalAccountShortAddress();
                    tmp.mOidPersonalAccountControlAccount = newRow.GetOidPersonalAccountControlAccount();
                    tmp.mPersonalAccountControlAccountCode = newRow.GetPersonalAccountControlAccountCode();
                    tmp.mPersonalAccountControlAccountShortName = newRow.GetPersonalAccountControlAccountShortName();
                    tmp.mIsNegotiatedExchangeRate = newRow.IsNegotiatedExchangeRate();
                    tmp.mPersonalAccountPaymentType = newRow.GetPersonalAccountPaymentType();
                    tmp.mBalance = new Balance(PersonalBalance.GetBalance(mAccountingStateHelper.GetFinancialYear(), tmp.mOidPersonalAccount, tmp.mBaseCurrency, "", ""));
                }
            }
            else
            {
                // Without such an item the type is marked unknown and the personal account entry
                // ID is empty. An allocation whose account is still new receives a copy of the
                // filter's account, and from then on the account details come from the
                // allocation's own account.
                tmp.mOidPersonalAccountEntry = "";
                tmp.mTypeUnkown = true;
                if (GetSelected().GetPersonalAccountShort().IsNew())
                {
                    PersonalAccountShort newPAS = new PersonalAccountShort(mPersonalAccount);
                    using (newPAS)
                    {
                        GetSelected().SetPersonalAccountShort(newPAS);
                    }
                }
                ftmp = GetSelected().GetPersonalAccountShort();
                tmp.mOidPersonalAccount = ftmp.GetObjectID();
                tmp.mIsCustomer = ftmp.IsCustomer();
                tmp.mPersonalAccountCode = ftmp.GetCode();
                tmp.mPersonalAccountShortAddress = ftmp.GetShortAddress();
                tmp.mOidPersonalAccountControlAccount = ftmp.GetOidControlAccount();
                tmp.mPersonalAccountControlAccountCode = ftmp.GetControlAccountCode();
                tmp.mPersonalAccountControlAccountShortName = ftmp.GetControlAccountShortName();
                tmp.mIsNegotiatedExchangeRate = ftmp.IsNegotiatedExchangeRate();
                tmp.mPersonalAccountPaymentType = ftmp.GetPaymentType();
                // In this branch the balance uses the company's base currency from the accounting
                // helper, not an open item currency.
                tmp.mBaseCurrency = new VCurrency(mAccountingStateHelper.GetBaseCurrency());
                tmp.mBalance = new Balance(PersonalBalance.GetBalance(mAccountingStateHelper.GetFinancialYear(), tmp.mOidPersonalAccount, tmp.mBaseCurrency, "", ""));
            }
            return tmp;
        }
        /// <summary>
        /// The index is not used: any company change clears the dates, account field, labels and
        /// chosen account, then clears the list and runs Initialize again under a guard.
        /// </summary>
        public override void CompanySelectionChanged(int index)
        {
            mFrame.StartDateField.Text = "";
            mFrame.EndDateField.Text = "";
            mFrame.PersonalAccountEdit.Text = "";
            mFrame.CustomerCodeExtStaticText.Text = "";
            mFrame.AccountBalanceCurrencyPanel.Caption = "";
            if ((null != mPersonalAccount))
            {
                mPersonalAccount.Dispose();
                mPersonalAccount = null;
            }

            Guard guard = new Guard(mDocumentController);
            try
            {
                this.ClearBos();
                Initialize();
            }
            finally
            {
                guard.Dispose();
            }
        }

        public override void GridGetFormat(int column, int row, ref VFormatType Format, ref int decimalPlaces)
        {
            VCurrency oriCurr = null;
            Format = VFormatType.STRING;
            // Rows that hold an allocation get per-column formats. Amount columns are numbers with
            // 2 decimals unless the row has a payment or receipt item and the cell is not empty.
            if (IsValid(row))
            {
                switch (column)
                {
                    case InvoiceAllocationData.ColResidue:
                    case InvoiceAllocationData.ColOriginalAmount:
                    case InvoiceAllocationData.ColUnauthorisedDeduction:
                    case InvoiceAllocationData.ColInterest:
                        {
                            Format = VFormatType.NUMBER;
                            decimalPlaces = 2;

                            if (!(String.IsNullOrEmpty(mGrid.GetCellValueAsString(column, row))))
                            {
                                if (GetPos(row).HasPaymentReceiptOpenItem())
                                {
                                    oriCurr = GetPos(row).GetPaymentReceiptOpenItem().GetOriginalCurrency();
                                    // The decimal count then comes from the item's original
                                    // currency. A positive DecimalPlaces gives 0 decimals, and a
                                    // zero or negative one is negated, so -2 gives 2 and 0 gives
                                    // 0.
                                    if (oriCurr.DecimalPlaces > 0)
                                    {
                                        decimalPlaces = 0;
                                    }
                                    else
                                    {
                                        decimalPlaces = 0 - oriCurr.DecimalPlaces;
                                    }
                                }
                            }
                        }
                        break;
                    case InvoiceAllocationData.ColAllocationDate:
                        Format = VFormatType.DATE;
                        break;
                    case InvoiceAllocationData.ColIsFinished:
                        Format = VFormatType.BOOLEAN;
                        break;
                }
                return;
            }

            // For rows without an allocation, such as an empty grid, the date, finished and amount
            // columns still get their type so the column keeps its format; amounts default to 2
            // decimals.
            if (InvoiceAllocationData.ColAllocationDate == column)
            {
                Format = VFormatType.DATE;
            }
            if (InvoiceAllocationData.ColIsFinished == column)
            {
                Format = VFormatType.BOOLEAN;
            }
            switch (column)
            {
                case InvoiceAllocationData.ColResidue:
                case InvoiceAllocationData.ColOriginalAmount:
                case InvoiceAllocationData.ColUnauthorisedDeduction:
                case InvoiceAllocationData.ColInterest:
                    {
                        Format = VFormatType.NUMBER;
                        decimalPlaces = 2;
                    }
                    break;
            }
        }
        /// <summary>
        /// The grid is display-only; all changes go through actions and the next state.
        /// </summary>
        public override bool GridIsCellEditable(int column, int row)
        {
            return false;
        }
        public override void TranslationStarted()
        {
            // The combo box is refilled with the translated status strings, and the old index is
            // put back so the status filter stays the same.
            int oldIndex = mFrame.StatusComboBox.SelectedIndex;
            mFrame.StatusComboBox.Items.Clear();
            mFrame.StatusComboBox.Items.AddRange(mOpenItemAllocationStatusEnumStringList.Strings.ToArray());
            mFrame.StatusComboBox.SelectedIndex = oldIndex;
        }
        /// <summary>
        /// Resolves the text in the account field to a personal account through the selection
        /// dialog. mustShow forces the dialog to open and skips the shortcuts below.
        /// </summary>
        public void SearchPersonalAccount(bool mustShow)
        {
            if (!mustShow)
            {
                // Without mustShow, an unchanged field is ignored unless the controller is in an
                // update, as during Initialize.
                if (!mFrame.PersonalAccountEdit.IsChanged() && !mDocumentController.IsInUpdate())
                {
                    return;
                }
                // An empty field removes the account filter: the chosen account is disposed and
                // cleared together with its address and balance labels.
                if (String.IsNullOrEmpty(mFrame.PersonalAccountEdit.Text))
                {
                    if ((null != mPersonalAccount))
                    {
                        mPersonalAccount.Dispose();
                        mPersonalAccount = null;
                    }
                    mFrame.CustomerCodeExtStaticText.Text = "";
                    mFrame.AccountBalanceCurrencyPanel.Caption = "";
                    mDocumentController.UpdateActions();
                    return;
                }
            }

            PersonalAccountFilter filter = new PersonalAccountFilter();
            using (filter)
            {
                String buf = mFrame.PersonalAccountEdit.Text;
                // The typed text becomes the code filter, and the account type comes from mPAType.
                // The last ShowForm argument is true only for ALL.
                VString code = new VString(buf);
                using (code)
                {
                    filter.SetCode(code);
                }
                switch (this.GetPAType())
                {
                    case PAType.CUSTOMER:
                        filter.SetPersonalAccountType(PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_CUSTOMER);
                        break;
                    case PAType.SUPPLIER:
                        filter.SetPersonalAccountType(PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_SUPPLIER);
                        break;
                    default:
                        filter.SetPersonalAccountType(PersonalAccountTypeEnum.PERSONALACCOUNTTYPEENUM_NEW);
                        break;
                }
                filter.SetCompany(mAccountingStateHelper.GetCompanyShort());
                
                byte ALL = 0;
                if(PAType.ALL == this.GetPAType())
                {
                    ALL = (byte)1;
                }
                if (DialogResult.OK == GetPersonalAccountShortSelectionDialog().ShowForm(filter, false, mustShow, 0 != ALL))
                {
                    if (null != GetPersonalAccountShortSelectionDialog().GetSelectedAccount())
                    {
                        if ((null != mPersonalAccount))
                        {
                            mPersonalAccount.Dispose();
                        }
                        mPersonalAccount = new PersonalAccountShort(GetPersonalAccountShortSelectionDialog().GetSelectedAccount());
                        VCurrency baseCurrency = mAccountingStateHelper.GetBaseCurrency();
                        mFrame.PersonalAccountEdit.Text = mPersonalAccount.GetCode().ToString();
                        mFrame.CustomerCodeExtStaticText.Text = mPersonalAccount.GetShortAddress().ToString();

                        // The balance shown is the account's balance for the current financial
                        // year, in the company's base currency.
                        Balance balance = new Balance(PersonalBalance.GetBalance(mAccountingStateHelper.GetFinancialYear(), mPersonalAccount, baseCurrency, "", ""));
                        VFixed fixedAmt = new VFixed(balance.BalanceValue);
                        using (fixedAmt)
                        {
                                mFrame.AccountBalanceCurrencyPanel.SetCurrencyAmount(baseCurrency, fixedAmt);
                        }
                    }
                }
                else
                {
                    // When the dialog is not confirmed, the field goes back to the previously
                    // chosen account or is emptied; mPersonalAccount itself is left unchanged.
                    if ((null != mPersonalAccount))
                    {
                        mFrame.PersonalAccountEdit.Text = mPersonalAccount.GetCode().ToString();
                        mFrame.CustomerCodeExtStaticText.Text = mPersonalAccount.GetShortAddress().ToString();
                    }
                    else
                    {
                        mFrame.PersonalAccountEdit.Text = "";
                        mFrame.CustomerCodeExtStaticText.Text = "";
                    }
                }
                mDocumentController.UpdateActions();
            }
        }

        public bool CanSetToDone()
        {
            byte state = 0;
            // Only a saved allocation that is still unfinished can be set to done.
            if (IsValid() && false == GetSelected().IsNew() && GetSelected().GetInvoiceAllocationShort().IsUnfinished())
            {
                state = 1;
            }
            return 0 != state;
        }
        public void SetToDone()
        {
            if (IsValid())
            {
                try
                {
                    // Marks the allocation done and refreshes its row. An error is shown rather
                    // than thrown, and the actions are updated either way.
                    GetSelected().SetInvoiceAllocationToDone();
                    FillData();
                }
                catch (VException ex)
                {
                    mDocumentController.ShowException(ex);
                }
                mDocumentController.UpdateActions();
            }
        }

        public bool CanJournalizeAdjustments()
        {
            byte state = 0;
            // Journalizing is only offered outside the down-payment-request form for a saved
            // allocation that is finished, so SetToDone has to come first.
            if ((!mDownPaymentRequestAllocationForm) && IsValid() && false == GetSelected().IsNew() && !GetSelected().GetInvoiceAllocationShort().IsUnfinished())
            {
                state = 1;
            }
            return 0 != state;
        }
        public void DownPaymentRequestAllocationCheckBoxClick()
        {
            // The list and filters are reset through CompanySelectionChanged before the controller
            // receives the checkbox value.
            CompanySelectionChanged(0);
            mController.SetDownPaymentRequestAllocationForm(mFrame.DownPaymentRequestAllocationCheckBox.Checked);
        }
        public void JournalizeAdjustments()
        {
            if (IsValid())
            {
                try
                {
                    using (VWaitCursor wait = new VWaitCursor())
                    {
                        // After journalizing, the row is refreshed and the second message text is
                        // shown; a VException is shown instead and the actions are updated either
                        // way.
                        GetSelected().JournalizeAdjustments();
                        FillData();
                        TVMessageDialog.MessageDlg(mTextList.Strings[1], MessageBoxIcon.Warning, MessageBoxButtons.OK);
                    }
                }
                catch (VException ex)
                {
                    mDocumentController.ShowException(ex);
                }
                mDocumentController.UpdateActions();
            }
        }
        public void ResetBecauseOfSave()
        {
            // Marks the list as not loaded and sets this state again through the controller after
            // a save.
            this.SetLoaded(false);
            mDocumentController.SetState(this);
        }

        public PAType GetPAType()
        {
            return mPAType;
        }
        public void SetPAType(PAType type)
        {
            mPAType = type;
            bool statusVisible = false;
            // The status filter is shown only for CUSTOMER and ALL. SUPPLIER hides the deduction,
            // interest and status columns, and this method never shows them again; only
            // SetDownPaymentRequestAllocationForm(false) does.
            if((PAType.CUSTOMER == type) || (PAType.ALL == type))
            {
                statusVisible = true;
            }
            mFrame.StatusLabel.Visible = statusVisible;
            mFrame.StatusComboBox.Visible = statusVisible;
            if(!statusVisible)
            {
                mGrid.HideColumn(InvoiceAllocationData.ColUnauthorisedDeduction);
                mGrid.HideColumn(InvoiceAllocationData.ColInterest);
                mGrid.HideColumn(InvoiceAllocationData.ColStatus);
            }
        }
        
        public bool GetDownPaymentRequestAllocationForm()
        {
            return mDownPaymentRequestAllocationForm;
        }
        public void SetDownPaymentRequestAllocationForm(bool isDownPaymentRequestAllocationForm)
        {
            mDownPaymentRequestAllocationForm = isDownPaymentRequestAllocationForm;
            // True hides four columns and the status and All filters. False shows all of them
            // again regardless of mPAType, so calling this after SetPAType(SUPPLIER) makes the
            // status filter visible again.
            if(mDownPaymentRequestAllocationForm)
            {
                mGrid.HideColumn(InvoiceAllocationData.ColUnauthorisedDeduction);
                mGrid.HideColumn(InvoiceAllocationData.ColInterest);
                mGrid.HideColumn(InvoiceAllocationData.ColStatus);
                mGrid.HideColumn(InvoiceAllocationData.ColIsFinished);

                mFrame.StatusLabel.Visible = false;
                mFrame.StatusComboBox.Visible = false;
                mFrame.AllLabel.Visible = false;
                mFrame.AllCheckBox.Visible = false;
            }
            else
            {
                mGrid.UnHideColumn(InvoiceAllocationData.ColUnauthorisedDeduction);
                mGrid.UnHideColumn(InvoiceAllocationData.ColInterest);
                mGrid.UnHideColumn(InvoiceAllocationData.ColStatus);
                mGrid.UnHideColumn(InvoiceAllocationData.ColIsFinished);

                mFrame.StatusLabel.Visible = true;
                mFrame.StatusComboBox.Visible = true;
                mFrame.AllLabel.Visible = true;
                mFrame.AllCheckBox.Visible = true;
            }
        }
        
        /// <summary>
        /// A new state starts as a supplier list outside the down-payment-request form until the
        /// setters are called.
        /// </summary>
        private PAType mPAType = PAType.SUPPLIER;
        private bool mDownPaymentRequestAllocationForm = false;

        public void SwitchTo_Exist_BIV()
        {
            // Clears the list and sets this state again. It marks the state two steps ahead as
            // uninitialized if it is an InvoiceAllocationDetailState, reloads through Initialize,
            // and then moves to the next state.
            this.ClearBos();
            mDocumentController.SetState(this);
            InvoiceAllocationDetailState iado = this.GetState(StateNavigation.NEXT_STATE).GetState(StateNavigation.NEXT_STATE) as InvoiceAllocationDetailState;
            if (null != iado)
            {
                iado.SetInitialized(false);
            }
            this.Initialize();
            mDocumentController.SetState(this.GetState(StateNavigation.NEXT_STATE));
        }
        public void CallCashTransaction()
        {
            ObjectID cashOid = new ObjectID(mFrame.CashObjectDetails.ObjectID);
            using (cashOid)
            {
                if (!cashOid.IsEmpty())
                {
                    // The cash transaction's object ID is sent as text with the ODMSG_USER + 1
                    // message, and only when such an ID is set.
                    mFrame.CashObjectDetails.SendMsg(ObjectDetailsMsg.ODMSG_USER + 1, cashOid.ToString());
                }
            }
        }
        
        public override void DeleteImpl()
        {
            try
            {
                // The first attempt passes an empty date and an empty financial year ID.
                GetSelected().Delete(GetDownPaymentRequestAllocationForm(), VDate.EMPTYDATE, ""); 
            }
            catch (VException ex)
            {
                // Only the Transaction/416 error leads to a retry: the error is shown, a cancel
                // date and financial year are asked for, and the delete is repeated with them.
                // Closing the dialog without OK throws InternalException("Cancelled!").
                if ((("Transaction" == ex.Domain()) && (416 == ex.ErrorNumber())))
                {
                    mDocumentController.ShowException(ex);
                    mSelectCancelDate.SetEnterLikeTab(mDocumentController.GetEnterLikeTab());
                    mSelectCancelDate.SetCompanyShort(mAccountingStateHelper.GetCompanyShort());
                    if (mSelectCancelDate.ShowDialog() != DialogResult.OK)
                    {
                        throw new InternalException("Cancelled!");
                    }
                    VDate date = null;
                    mSelectCancelDate.GetDate(ref date);
                    try
                    {
                        FinancialYear finYear = null;
                        mSelectCancelDate.GetFinancialYear(ref finYear);
                        try
                        {
                            GetSelected().Delete(GetDownPaymentRequestAllocationForm(), date, finYear.GetObjectID());
                        }
                        finally
                        {
                            // The financial year and the date from the dialog are disposed in
                            // nested finally blocks, even when the second delete throws.
                            finYear.Dispose();
                        }
                    }
                    finally
                    {
                        date.Dispose();
                    }
                }
                else
                {
                    // Any other VException is rethrown unchanged.
                    throw;
                }
            }
        }
        public override List<InvoiceAllocation> GetBos()
        {
            ObjectID oid;
            List<InvoiceAllocationShort> lis2 = null;
            List<InvoiceAllocation> tmp = null;
            InvoiceAllocation bo = null;

            ObjectID cashOid = new ObjectID(mFrame.CashObjectDetails.ObjectID);
            using (cashOid)
            {
                // When there is no cash transaction ID, the BIVV ID is copied into the same
                // ObjectID, so one lookup serves both bindings.
                if (cashOid.IsEmpty())
                {
                    ObjectID bivOid = new ObjectID(mFrame.BIVVObjectDetails.ObjectID);
                    using (bivOid)
                    {
                        oid = bivOid;
                        cashOid.op_Assign(oid);
                    }
                }
                if (cashOid.IsEmpty())
                {
                    // Null, not an empty list, signals an unbound list; Load then falls back to
                    // the filtered query.
                    return null;
                }
                lis2 = InvoiceAllocationShort.GetAllocationsForCashTransaction(cashOid);
                tmp = new List<InvoiceAllocation>();
                for (int i = 0; i < lis2.Count; ++i)
                {
                    // Each short allocation is wrapped in a full InvoiceAllocation and reloaded,
                    // and the short list is freed afterwards with delVec.
                    bo = new InvoiceAllocation(lis2[i]);
                    bo.Reload();
                    tmp.Add(bo);
                }
                NetHelpers.delVec(ref lis2);
            }
            return tmp;
        }

        /// <summary>Bound to a cash transaction or BIV, the list holds its allocations (GetBos); else those of the filter.</summary>
        public override void Load()
        {
            List<InvoiceAllocation> bos = GetBos();
            if (bos == null)
            {
                base.Load();
                return;
            }
            mBos = bos;
            // A non-empty list selects its first row; an empty one gets position -1.
            mPos = bos.Count > 0 ? 0 : -1;
            FillGrid();
            SelectGridRow();
            mDocumentController.UpdateActions();
        }

        private TVSelectPersonalAccountForm GetPersonalAccountShortSelectionDialog()
        {
            // The account selection dialog is created on first use and kept for reuse;
            // ReleaseResources disposes it.
            if (mPersonalAccountSelectionDialog == null)
            {
                mPersonalAccountSelectionDialog = new TVSelectPersonalAccountForm(mDocumentController);
            }
            return mPersonalAccountSelectionDialog;
        }

    }
}
