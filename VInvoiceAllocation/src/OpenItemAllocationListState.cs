/*
 * Shows, one read-only grid row per invoice allocation, how each allocation settles the open item
 * selected in another data source. GetBos loads the allocations for that open item, and FillData
 * finds the matching open-item portion inside each allocation to fill the row. FillAndEnable binds
 * the frame and grid, takes the document's company into the accounting helper and loads the rows.
 * If the single-allocation flag is set and exactly one allocation was loaded, it then moves
 * straight to the next state. GetSelectedData builds the data handed on for the selected
 * allocation, and navigation requests go through the state returned for PREVIOUS_STATE.
 */
using System;
using System.Collections.Generic;
using FrameworkWrapper;
using PersonalAccWrapper;
using NomledgerWrapper;
using VarCom10;
using FrameworkStringLists;
using VPersonalAccStringLists;
using NomledgerStringLists;
using VFrameworkComponents;
using VPersonalAccComponents;

namespace VInvoiceAllocation
{
    public class OpenItemAllocationListState: VListState<InvoiceAllocation,InvoiceAllocationData>
    {
        #region Attributes
        private TVOpenItemAllocationListFrame mFrame;
        /// <summary>
        /// Its selected open item sets which allocations GetBos loads and which open item FillData
        /// looks for in each allocation.
        /// </summary>
        private DataSource<OpenItem, PersonalAccount> mDataSource;
        private TransactionTypeStringList mTransactionTypeStringList;
        private CurrencyStringList mCurrencyStringList;
        private PaymentMessageStringList mPaymentTypeStringList;


        // Helpers
        private NomledgerHelpers.VAccountingStateHelper mStateHelper;
        /// <summary>
        /// mShowSingleAllocation asks FillAndEnable to jump past the list when there is one
        /// allocation. The Back field holds the value NextState saved so that Initialize and
        /// FillAndEnable can restore it.
        /// </summary>
        private bool mShowSingleAllocation = false;
        private bool mShowSingleAllocationBack = false;

        private VCurrency mSecondaryCurrency1;
        private bool mSecondaryCurrency1Initialized = false;
        private VCurrency mSecondaryCurrency2;
        private bool mSecondaryCurrency2Initialized = false;
        private VCurrency mSecondaryCurrency3;
        private bool mSecondaryCurrency3Initialized = false;
        private VCurrency mSecondaryCurrency4;
        private bool mSecondaryCurrency4Initialized = false;
        #endregion

        /// <summary>
        /// On disposing, the state's own resources are released inside try so that
        /// base.Dispose(true) still runs if one of them throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    InvokeDispose();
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

        #region Methods

        /// <summary>
        /// Detaches the grid from this state before the owned helpers are disposed. Each helper is
        /// checked for null first.
        /// </summary>
        private void InvokeDispose()
        {
            this.mGrid.SetState(null);
            IDisposable iDisp;
            iDisp = mTransactionTypeStringList;
            if (iDisp != null)
            {
                iDisp.Dispose();
            }
            iDisp = mPaymentTypeStringList;
            if (iDisp != null)
            {
                iDisp.Dispose();
            }

            iDisp = mSecondaryCurrency1;
            if (iDisp != null)
            {
                iDisp.Dispose();
            }
            iDisp = mSecondaryCurrency2;
            if (iDisp != null)
            {
                iDisp.Dispose();
            }
            iDisp = mSecondaryCurrency3;
            if (iDisp != null)
            {
                iDisp.Dispose();
            }
            iDisp = mSecondaryCurrency4;
            if (iDisp != null)
            {
                iDisp.Dispose();
            }
            iDisp = mStateHelper;
            if (iDisp != null)
            {
                iDisp.Dispose();
            }
        }
        /// <summary>The allocations of the open item the open-item page shows (dataSource).</summary>
        public OpenItemAllocationListState(TVOpenItemAllocationListFrame frame, VDocumentController controller, DataSource<OpenItem, PersonalAccount> dataSource)
            : base(frame.Grid, controller)
        {
            // The base class was given frame.Grid, so mGrid and this frame's grid are the same
            // control.
            mFrame = frame;
            mDataSource = dataSource;
            mTransactionTypeStringList = new TransactionTypeStringList();
            mCurrencyStringList = new CurrencyStringList();
            mPaymentTypeStringList = new PaymentMessageStringList();
            mStateHelper = new NomledgerHelpers.VAccountingStateHelper();
        }

        /// <summary>Takes the document's company into the accounting context.</summary>
        private void CheckCompany()
        {
            BaseWrapper.CompanyShort company = mDocumentController.GetCurrentCompany();
            if (mStateHelper.CheckCompany(company))
            {
                mStateHelper.SetCompanyShort(company);
            }
        }

        /// <summary>A row: what the allocation settles of the open item (date, currency, settlement,
        /// discount, write-off, rate, base amount, gain or loss, payment type, note).</summary>
        public override void FillData()
        {
            // Leaves the row untouched when the state is not valid or no open item is selected in
            // the data source.
            if (!IsValid() || mDataSource.GetSelected() == null)
                return;
            InvoiceAllocation allocation = GetSelected();
            string oidOpenItem = mDataSource.GetSelected().GetObjectID().ToString();
            InvoiceAllocationOpenItem item = null;
            // Object IDs are compared as strings. The payment/receipt item is checked first.
            // Otherwise the allocated items are searched, and Find yields null when none matches.
            if (allocation.HasPaymentReceiptOpenItem() && allocation.GetPaymentReceiptOpenItem().GetObjectID().ToString() == oidOpenItem)
                item = allocation.GetPaymentReceiptOpenItem();
            else
                item = allocation.GetAllocatedOpenItems().Find(i => i.GetObjectID().ToString() == oidOpenItem);
            using (new Guard(mDocumentController))
            {
                // Date and note are written before the null check, so a row with no matching open
                // item still shows them.
                mGrid.SetCellValue(0, mPos, allocation.GetAllocationDate());
                mGrid.SetCellValue(18, mPos, (string)allocation.GetNote(), true);
                if (item == null)
                    return;
                mGrid.SetCellValue(2, mPos, item.GetOriginalCurrencyCode().op_Implicit());
                mGrid.SetCellValue(3, mPos, item.GetForeignSettlementAmount());
                mGrid.SetCellValue(4, mPos, item.GetForeignDiscountAmount());
                // The write-off column shows zero when the item has no adjustment.
                mGrid.SetCellValue(5, mPos, item.HasAdjustment() ? item.GetAdjustment().GetBaseTotalAmount() : new BaseWrapper.VFixed(0m));
                mGrid.SetCellValue(6, mPos, item.GetConversionRate().GetRate());
                mGrid.SetCellValue(7, mPos, item.GetBaseSettlementAmount());
                mGrid.SetCellValue(8, mPos, item.GetGainLossAmount());
                // Columns 1 and 9 to 16 are not written by this method.
                mGrid.SetCellValue(17, mPos, mPaymentTypeStringList.GetString(item.GetPersonalAccountPaymentType()));
            }
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.VTranslator1;
        }

        public override void Initialize()
        {
            CheckCompany();
            // Restores the flag that NextState saved before it cleared it.
            mShowSingleAllocation = mShowSingleAllocationBack;
        }

        public override void RetrieveData()
        {
        } 

        #region RealMethods

        public override string GetId()
        {
            return OpenItemAllocationListState.STATE_ID;
        }

        public override List<InvoiceAllocation> GetBos()
        {
            // Loaded by the selected open item's object ID, taken as a string.
            return InvoiceAllocation.GetInvoiceAllocations(mDataSource.GetSelected().GetObjectID().ToString());
        }

        public override void UpdateActions()
        {
            // The detail action is enabled only when the controller allows the next state and at
            // least one allocation is loaded.
            mFrame.DetailAction.Enabled = (Convert.ToBoolean(mDocumentController.IsStateEnabled(StateNavigation.NEXT_STATE)) && mBos != null && mBos.Count > 0);
        }

        public override bool GridIsCellEditable(int column, int row)
        {
            // Every cell is read-only.
            return false;
        }

        public void FillAndEnable()
        {
            // Frame and grid are bound to this state before Load, and CheckCompany runs before it
            // so the accounting helper holds the document's company.
            this.mFrame.SetState(this);
            this.mGrid.SetState(this);
            CheckCompany();
            Load();

            // With the flag true and one loaded allocation, NextState saves the flag into the Back
            // field and clears it. In every other case the flag is reset from the Back field, so a
            // true set through SetShowSingleAllocation lasts for one load only.
            if (mShowSingleAllocation && mBos != null && mBos.Count == 1)
            {
                NextState(StateNavigation.NEXT_STATE);
            }
            else
            {
                mShowSingleAllocation = mShowSingleAllocationBack;
            }
        }

        public void EmptyAndDisable()
        {
            using (VWaitCursor cursor = new VWaitCursor())
            {
                using(Guard state_guard = new Guard(mDocumentController))
                {
                    this.ClearBos();
                    // An empty list replaces the cleared one, so the count checks in UpdateActions
                    // and IsStateEnabled see zero rather than null.
                    mBos = new List<InvoiceAllocation>();
                }
            }
        }

        public override bool ShouldSetBoInterface()
        {
            return false;
        }

        /// <summary>
        /// Returns null when the state is not valid. Otherwise it returns a copy of the selected
        /// allocation plus account details for the next state.
        /// </summary>
        public override InvoiceAllocationData GetSelectedData()
        {
            InvoiceAllocationData retData = null;

            if (!IsValid())
            {
                return null;
            }
            InvoiceAllocation alloc = GetSelected();
            retData = new InvoiceAllocationData();
            retData.mInvoiceAllocation.Assign(GetSelected());
            // Only the count of allocated items is kept as mOriginalSize. delVec is then called on
            // the local list reference.
            List<InvoiceAllocationOpenItem> allocatedItems = retData.mInvoiceAllocation.GetAllocatedOpenItems();
            retData.mOriginalSize = allocatedItems.Count;
            NetHelpers.delVec(ref allocatedItems);
            retData.mResetable = false;

            // With a payment/receipt item, the account details come from a disposable copy of that
            // item and the transaction type counts as known.
            if (alloc.HasPaymentReceiptOpenItem())
            {
                using (InvoiceAllocationOpenItem itm = new InvoiceAllocationOpenItem())
                {
                    itm.Assign(alloc.GetPaymentReceiptOpenItem());

                    retData.mTypeUnkown = false;
                    retData.mTransactionType = itm.GetTransactionType();
                    retData.mOidPersonalAccountEntry = itm.GetOidPersonalAccountEntry();
                    retData.mBaseCurrency = new VCurrency(itm.GetBaseCurrency());
                    retData.mOidPersonalAccount = itm.GetOidPersonalAccount();
                    retData.mIsCustomer = itm.IsCustomer();
                    retData.mPersonalAccountCode = itm.GetPersonalAccountCode();
                    retData.mPersonalAccountShortAddress = itm.GetPersonalAccountShortAddress();
                    retData.mOidPersonalAccountControlAccount = itm.GetOidPersonalAccountControlAccount();
                    retData.mPersonalAccountControlAccountCode = itm.GetPersonalAccountControlAccountCode();
                    retData.mPersonalAccountControlAccountShortName = itm.GetPersonalAccountControlAccountShortName();
                    retData.mIsNegotiatedExchangeRate = itm.IsNegotiatedExchangeRate();
                    retData.mPersonalAccountPaymentType = itm.GetPersonalAccountPaymentType();

                    // Balance for the helper's financial year, this account and the base currency,
                    // with two empty string arguments.
                    retData.mBalance = new Balance(PersonalBalance.GetBalance(this.mStateHelper.GetFinancialYear(), retData.mOidPersonalAccount, retData.mBaseCurrency, "", ""));
                }
            }
            else
            {
                // Without a payment/receipt item, the type is marked unknown and the entry ID is
                // empty. The account details come from the data source's selected data. When that
                // is null, they keep their defaults and no balance is set.
                retData.mOidPersonalAccountEntry = "";
                retData.mTypeUnkown = true;

                if (mDataSource.GetSelectedData() != null)
                {
                    PersonalAccountShort acc = mDataSource.GetSelectedData().GetPersonalAccountShort();
                    retData.mOidPersonalAccount = acc.GetObjectID();
                    retData.mIsCustomer = acc.IsCustomer();
                    retData.mPersonalAccountCode = acc.GetCode();
                    retData.mPersonalAccountShortAddress = acc.GetShortAddress();
                    retData.mOidPersonalAccountControlAccount = acc.GetOidControlAccount();
                    retData.mPersonalAccountControlAccountCode = acc.GetControlAccountCode();
                    retData.mPersonalAccountControlAccountShortName = acc.GetControlAccountShortName();
                    retData.mIsNegotiatedExchangeRate = acc.IsNegotiatedExchangeRate();
                    retData.mPersonalAccountPaymentType = mDataSource.GetSelectedData().GetPaymentType();
                    retData.mBaseCurrency = new VCurrency(mDataSource.GetSelectedData().GetDefaultCurrency());

                    retData.mBalance = new Balance(PersonalBalance.GetBalance(this.mStateHelper.GetFinancialYear(), retData.mOidPersonalAccount, retData.mBaseCurrency, "", ""));
                }
            }

            return retData;
        }

        public override void NextState(int state_id)
        {
            if (state_id == StateNavigation.NEXT_STATE)
            {
                // Before going forward, the flag is saved and cleared so that FillAndEnable will
                // not jump ahead again until Initialize or FillAndEnable restores it.
                mShowSingleAllocationBack = mShowSingleAllocation;
                mShowSingleAllocation = false;
            }

            // The request is passed to the state returned for PREVIOUS_STATE rather than handled
            // here.
            this.GetState(StateNavigation.PREVIOUS_STATE).NextState(state_id);
        }

        public override bool IsStateEnabled(int stateId)
        {
            bool retEnab;
            if (stateId == StateNavigation.NEXT_STATE)
            {
                // The next state also needs at least one loaded allocation, on top of the base
                // class's condition.
                retEnab = (mBos != null && mBos.Count > 0 && base.IsStateEnabled(stateId));
            }
            else
            {
                retEnab = base.IsStateEnabled(stateId);
            }
            return retEnab;
        }

        public override bool IsCompanySelectable()
        {
            return false;
        }

        public void SetShowSingleAllocation(bool b)
        {
            this.mShowSingleAllocation = b;
        }

        public bool GetShowSingleAllocation()
        {
            return this.mShowSingleAllocation;
        }

        #endregion

        #endregion

        #region Constants
        /// <summary>
        /// GetId returns this value.
        /// </summary>
        public static string STATE_ID = "OpenItemAllocationListState";
        #endregion
    }
}
