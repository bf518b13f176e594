/*
 * Runs the grid of open items for a foreign-currency invoice allocation. FillData copies the item
 * at mPos into grid columns, and GridEditorExit writes edits to the note, process id, settlement,
 * rate, discount percent or discount amount back to the item and then redraws the row. Many
 * methods act on the current position mPos, so loops such as DataChanged step mPos through the
 * rows and restore it afterwards. Changes reach the parent InvoiceAllocationDetailState through
 * NotifyState(0) and SetPrivateChanged, and the parent's currency maintainer holds one rate per
 * currency. Remainder open items are built from the parent's balance and converted with a rate
 * taken from the selected open item or the first one.
 */
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;
using NomledgerStringLists;
using PersonalAccWrapper;
using VPersonalAccountDialogs;
using VPersonalAccStringLists;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VarCom10;

namespace VInvoiceAllocation
{
    public partial class ForeignCurrencyOIListState : VListState<InvoiceAllocationOpenItem, InvoiceAllocationData>, DataChangedListenerInterface<VString>, RemainderOpenItemDetailParentInterface
    {
        /// <summary>
        /// GetId returns this id.
        /// </summary>
        public static string STATE_ID = "ForeignCurrencyOIListState";

        /// <summary>
        /// Signature of DoDetailInvoke, so that GridDetailInvoked can queue the call on the frame's
        /// message loop with BeginInvoke instead of running it inside the grid event.
        /// </summary>
        private delegate void DetailInvokeDelegate(string value, [MarshalAs(UnmanagedType.U1)] bool mustShow, int row);

        private TVForeignCurrencyOIListFrame mFrame;

        /// <summary>
        /// Owning detail state. Saves, state changes, balances, the currency maintainer and the
        /// personal account type labels are all reached through it.
        /// </summary>
        private InvoiceAllocationDetailState mParent;

        private DataSource<InvoiceAllocation, InvoiceAllocationData> mDataSource;

        /// <summary>
        /// Label lists used in FillData for column 5. All three lists are disposed in
        /// ReleaseResources.
        /// </summary>
        private TransactionTypeStringList mTransactionTypeStringList;

        private OpenItemTypeStringList mOpenItemTypeStringList;

        /// <summary>
        /// Set by DisableView and cleared by EnableView. While it is set, NextState ignores
        /// NEXT_STATE.
        /// </summary>
        private bool mViewDisabled;

        private TTntStringList mDiscountGridStrings;

        /// <summary>
        /// Created lazily by GetSelectInvoiceAllocationOpenItem on first use and disposed in
        /// ReleaseResources.
        /// </summary>
        private TVSelectInvoiceAllocationOpenItemForm mSelectInvoiceAllocationOpenItem;

        private VFixed mRemainderRate;

        /// <summary>
        /// Forwards to the five-argument constructor with true as the last argument.
        /// </summary>
        public ForeignCurrencyOIListState(TVForeignCurrencyOIListFrame frame, VDocumentController controller, DataSource<InvoiceAllocation, InvoiceAllocationData> dataSource, InvoiceAllocationDetailState parent)
            : this(frame, controller, dataSource, parent, true)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Managed resources are released only on an explicit dispose; a finalizer call goes
            // straight to the base with false.
            if (disposing)
            {
                // ReleaseResources runs inside try so that base.Dispose(true) still runs if one of
                // the releases throws.
                try
                {
                    this.ReleaseResources();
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
            // Detaches this state from the grid before the string lists and the form are disposed.
            mGrid.SetState(null);
            mSelectInvoiceAllocationOpenItem?.Dispose();
            mTransactionTypeStringList?.Dispose();
            mOpenItemTypeStringList?.Dispose();
            mDiscountGridStrings?.Dispose();
            // Only the reference to the item list is dropped here. ClearBos is the method that
            // frees the items through delVec.
            mBos = null;
        }

        public override TVTranslator GetTranslator()
        {
            return mFrame.VTranslator1;
        }

        public override void FillData()
        {
            InvoiceAllocationOpenItem openItem;
            openItem = null;
            // With no valid selection there is no item at mPos to show, so the grid is left as it
            // is.
            if (!IsValid())
            {
                return;
            }

            bool hasSettlement;
            // The Guard on the document controller is held while all cells are written.
            // GridEditorExit and SetSelected both return early while the controller reports
            // IsInUpdate.
            using (Guard viewUpdate = new Guard(mDocumentController))
            {
                openItem = GetSelected();
                mGrid.SetCellValue(23, mPos, openItem.GetProcessId().op_Implicit());
                // A dunning grade of 0 leaves column 24 unchanged and does not write 0 into it.
                if (openItem.GetDunningGrade() != 0)
                {
                    mGrid.SetCellValue(24, mPos, openItem.GetDunningGrade());
                }

                mGrid.SetCellValue(0, mPos, openItem.GetReferenceNumber().op_Implicit());
                mGrid.SetCellValue(25, mPos, openItem.GetSequenceNumber().op_Implicit());
                mGrid.SetCellValue(26, mPos, openItem.IsInCorpAcc());
                mGrid.SetCellValue(2, mPos, openItem.GetDocumentDate());
                mGrid.SetCellValue(3, mPos, openItem.GetDueDate());
                mGrid.SetCellValue(27, mPos, openItem.GetTransactionDate());
                mGrid.SetCellValue(28, mPos, openItem.GetFinancialYearCode().op_Implicit());
                // A new item has no amounts or days overdue yet, so those cells are blanked.
                // Without this, values from an earlier row content would stay visible.
                if (openItem.IsNew())
                {
                    mGrid.SetCellValue(4, mPos, "");
                    mGrid.SetCellValue(5, mPos, "");
                    mGrid.SetCellValue(8, mPos, "");
                    mGrid.SetCellValue(9, mPos, "");
                    mGrid.SetCellValue(10, mPos, "");
                }
                else
                {
                    mGrid.SetCellValue(4, mPos, openItem.GetDaysOverdue());
                    // Credit notes and credit advances are labelled with their open item type. If
                    // the label list throws InternalException, the exception is swallowed and
                    // column 5 keeps its earlier value.
                    if (openItem.GetTransactionType() == TransactionTypeEnum.TRANSACTION_TYPE_CREDIT_NOTE || openItem.GetTransactionType() == TransactionTypeEnum.TRANSACTION_TYPE_CREDIT_ADVANCE)
                    {
                        try
                        {
                            mGrid.SetCellValue(5, mPos, mOpenItemTypeStringList.GetString(openItem.GetOpenItemType()));
                        }
                        catch (InternalException)
                        {
                        }
                    }
                    else if (openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_INVOICE_INCOMING || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_INVOICE_COMMISSION_SALES || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_MUNICIPAL_BUSINESS_TAX || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_INVOICE_COMMISSION_VOUCHER || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_INVOICE_COMMISSION_PURCHASE || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_COUNTER_CHARGE_FOR_COMMERCIAL_BANKING || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_COUNTER_CHARGE_FOR_PAYMENT_AND_EXPORT || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING_DEDUCTIBLE_SALARY || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_TAX_ADVANCE || openItem.GetOpenItemType() == OpenItemTypeEnum.INVOICE_TYPE_COUNTER_CHARGE_FOR_RETAIL_BANKING)
                    {
                        mGrid.SetCellValue(5, mPos, mOpenItemTypeStringList.GetString(openItem.GetOpenItemType()));
                    }
                    else
                    {
                        mGrid.SetCellValue(5, mPos, mTransactionTypeStringList.GetString(openItem.GetTransactionType()));
                    }

                    mGrid.SetCellValue(8, mPos, openItem.GetForeignOriginalAmount());
                    mGrid.SetCellValue(9, mPos, openItem.GetForeignOpenAmount());
                    // A remainder item has no settlement of its own, so column 10 stays blank.
                    // That blank feeds the hasSettlement check further down.
                    if (openItem.HasRemainderOpenItem())
                    {
                        mGrid.SetCellValue(10, mPos, "");
                    }
                    else
                    {
                        mGrid.SetCellValue(10, mPos, openItem.GetForeignSettlementAmount());
                    }
                }

                mGrid.SetCellValue(6, mPos, openItem.GetNote().op_Implicit(), true);
                mGrid.SetCellValue(7, mPos, openItem.GetOriginalCurrencyCode().op_Implicit());
                // The percent is shown as an absolute value, so a stored -2 appears as 2.
                if (openItem.HasDiscountPercent())
                {
                    mGrid.SetCellValue(11, mPos, openItem.GetPercentDiscountForDisplay().abs());
                }
                else
                {
                    mGrid.SetCellValue(11, mPos, "");
                }

                if (openItem.HasForeignDiscountAmount())
                {
                    mGrid.SetCellValue(12, mPos, openItem.GetForeignDiscountAmount());
                }
                else
                {
                    mGrid.SetCellValue(12, mPos, "");
                }

                // Residue, column 14, is hidden for new items and remainder items, following the
                // same rule as the settlement cell.
                if (openItem.IsNew() || openItem.HasRemainderOpenItem())
                {
                    mGrid.SetCellValue(14, mPos, "");
                }
                else
                {
                    mGrid.SetCellValue(14, mPos, openItem.GetForeignResidue());
                }

                // The rate column stays blank when the item is new or has no rate.
                // GridGetCellFormatter formats this column with 9 decimals.
                if (openItem.IsNew() || !openItem.HasConversionRate())
                {
                    mGrid.SetCellValue(13, mPos, "");
                }
                else
                {
                    mGrid.SetCellValue(13, mPos, openItem.GetConversionRate().GetRate());
                }

                mGrid.SetCellValue(COL_ADJUSTMENT, mPos, openItem.HasAdjustment());
                using (VFixed zero = new VFixed(0))
                {
                    // Reads column 10 back from the grid after it was written above. A blank cell
                    // for a remainder item is covered by the HasRemainderOpenItem term. Example:
                    // settlement 0 with no adjustment gives false; settlement 120 gives true.
                    hasSettlement = mGrid.GetCellValueAsFixed(10, mPos) != zero || mGrid.GetCellValueAsBool(COL_ADJUSTMENT, mPos) || openItem.HasRemainderOpenItem();
                }

                // COL_OK is derived from the item and is not stored on it: a nonzero settlement,
                // an adjustment or a remainder ticks it.
                mGrid.SetCellValue(COL_OK, mPos, hasSettlement);
                // Column 17 takes entry 0 of the parent's personal account type list for customers
                // and entry 1 for everything else. The list must therefore hold at least two
                // strings.
                if (openItem.IsNew())
                {
                    mGrid.SetCellValue(17, mPos, "");
                }
                else if (openItem.IsCustomer())
                {
                    mGrid.SetCellValue(17, mPos, mParent.GetPersonalAccountTypeStringList().Strings[0]);
                }
                else
                {
                    mGrid.SetCellValue(17, mPos, mParent.GetPersonalAccountTypeStringList().Strings[1]);
                }

                mGrid.SetCellValue(18, mPos, openItem.GetPersonalAccountCode().op_Implicit());
                mGrid.SetCellValue(21, mPos, openItem.GetPersonalAccountControlAccountCode().op_Implicit());
                mGrid.SetCellValue(22, mPos, openItem.GetPersonalAccountControlAccountShortName().op_Implicit());
                mGrid.SetCellValue(19, mPos, openItem.GetPersonalAccountShortAddress().op_Implicit());
                mGrid.SetCellValue(20, mPos, openItem.GetPersonalAccountName().op_Implicit());
                // The sort number goes into column 1. GridSortingFinished rewrites it after each
                // sort, and GridGetFormat shows it as an integer.
                mGrid.SetCellValue(1, mPos, (int)openItem.GetSortNo());
            }
        }

        public override void RetrieveData()
        {
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        public override void EnableSave()
        {
            base.EnableSave();
            // Save is enabled on the parent as well, so an edit in this grid enables the save
            // action of the whole allocation document.
            mParent.EnableSave();
        }

        public override void GridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
        {
            int decimalPlace;

            InvoiceAllocationOpenItem openItem = null;
            // Format starts as NONE, so invalid rows and columns not listed below get no special
            // formatting. DecimalPlaces is left as the caller passed it unless a case sets it.
            Format = VFormatType.NONE;
            if (IsValid(row))
            {
                switch (column)
                {
                    case 8:
                    case 9:
                    case 10:
                    case 29:
                    case 12:
                    case 14:
                        // Money columns take their decimals from the item's original currency. A
                        // value of -2 gives 2 places, and any positive value gives 0 places.
                        openItem = mBos[row];
                        Format = VFormatType.MONEY;
                        decimalPlace = openItem.GetOriginalCurrencyDecimalPlaces();
                        if (decimalPlace > 0)
                        {
                            DecimalPlaces = 0;
                        }
                        else
                        {
                            DecimalPlaces = -decimalPlace;
                        }
                        break;
                    case 0:
                        Format = VFormatType.DOCUMENT_NUMBER;
                        break;
                    case 11:
                        // The discount percent column is shown with 3 decimals, for example 2.500.
                        Format = VFormatType.MONEY;
                        DecimalPlaces = 3;
                        break;
                    case 4:
                    // Days overdue (4) and sort number (1) use the money format with 0 decimals,
                    // so they appear as whole numbers.
                    case 1:
                        Format = VFormatType.MONEY;
                        DecimalPlaces = 0;
                        break;
                    case COL_ADJUSTMENT:
                    case COL_OK:
                    case 26:
                        Format = VFormatType.BOOLEAN;
                        break;
                    case 2:
                    case 3:
                    case 27:
                        Format = VFormatType.DATE;
                        break;

                }
            }
        }

        public override VCellFormatter GridGetCellFormatter(int col, int row)
        {
            VFixedCellFormatter cellFormatter = null;
            cellFormatter = null;
            if (col == 13)
            {
                cellFormatter = new VFixedCellFormatter();
                cellFormatter.SetPositiveValuesOnly(true);
                cellFormatter.SetDecimalPlaces(9);
            }

            return cellFormatter;
        }

        /// <summary>Only the blank new row takes a reference; an item's reference stays its own. The rate takes
        /// input only on an item whose rate may change (IsRateChangeAble).</summary>
        public override bool GridIsCellEditable(int col, int row)
        {
            // A rate cell is editable only on a row that has an item and whose rate
            // IsRateChangeAble allows changing. A row at or beyond the item count cannot take a
            // rate.
            if (col == 13)
                return mBos != null && row < mBos.Count && IsRateChangeAble(row);
            // Any column other than 0 is always editable. Column 0 is editable only on a new item
            // or on a row with no item behind it.
            return col != 0 || mBos == null || row >= mBos.Count || mBos[row].IsNew();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool ShouldSetBoInterface()
        {
            // Returning false makes SetSelected skip SetBoInterface, so the document controller is
            // not pointed at each selected open item.
            return false;
        }

        public override void GridEditorExit(int col, int row, ref string value, ref bool valid)
        {
            InvoiceAllocationOpenItem openItem = null;
            // Cell exits that happen while the controller is updating, for example inside
            // FillData's Guard, are ignored so that programmatic writes are not treated as user
            // edits.
            if (mDocumentController.IsInUpdate())
            {
                return;
            }

            if (mPos != row)
            {
                // mPos is moved to the edited row because FillData at the end of this method
                // redraws the row at mPos.
                mPos = row;
            }

            // Every entry is accepted. Out-of-range values are corrected below and the corrected
            // text is handed back through value.
            valid = true;
            openItem = GetPos(row);
            if (col == 6)
            {
                using (VString note = new VString(value))
                {
                    openItem.SetNote(note);
                }
            }
            else if (col == 23)
            {
                using (VString processId = new VString(value))
                {
                    openItem.SetProcessId(processId);
                }
            }
            else if (col == 10)
            {
                using (VFixed newValue = new VFixed(FixedHelper.GetDbFixed(value)))
                {
                    using (VFixed oldValue = new VFixed(openItem.GetForeignSettlementAmount()))
                    {
                        using (VFixed openAmount = new VFixed(openItem.GetForeignOpenAmount()))
                        {
                            // The settlement takes the sign of the open amount. Example: open
                            // amount -200 and typed 50 give -50, and the cell text becomes "-50".
                            if (openAmount < 0 && newValue > 0)
                            {
                                newValue.op_Assign(-newValue);
                                value = "-" + value;
                            }
                        }

                        openItem.SetForeignSettlementAmount(newValue, true);
                        // The parent is notified only when the settlement really changed. Retyping
                        // the same value sends no notification.
                        if (newValue != oldValue)
                        {
                            mParent.NotifyState(0);
                        }

                        // Setting the settlement can change the discount, so columns 11 and 12 are
                        // rewritten here from the item.
                        if (openItem.HasForeignDiscountAmount())
                        {
                            mGrid.SetCellValue(12, mPos, openItem.GetForeignDiscountAmount());
                            mGrid.SetCellValue(11, mPos, openItem.GetPercentDiscountForDisplay());
                        }
                        else
                        {
                            mGrid.SetCellValue(12, mPos, "");
                            mGrid.SetCellValue(11, mPos, "");
                        }
                    }
                }
            }
            else if (col == 13)
            {
                // The typed rate has the sense (inverse or not) of the item's rate that the cell
                // shows; only the rate value is overwritten by the user's entry.
                ConversionRate rate = openItem.GetConversionRate();
                using (VFixed newRate = new VFixed(FixedHelper.GetDbFixed(value)))
                {
                    // A rate of 0 is replaced by 1 and the text becomes "1". DataChanged divides
                    // by the rate for inverse rates, so a zero rate would break that division.
                    if (newRate == 0)
                    {
                        newRate.op_Assign(1);
                        value = "1";
                    }

                    rate.SetRate(newRate);
                    // The rate is stored per currency code in the parent's currency maintainer.
                    // DataChanged later reads rates from that maintainer for every row with a
                    // given currency.
                    mParent.mCurrencyMaintainer.SetCurrencyRate(openItem.GetOriginalCurrencyCode(), rate);
                }
            }
            else if (col == 11)
            {
                using (VFixed perc = new VFixed(FixedHelper.GetDbFixed(value)))
                {
                    // The percent is made positive and capped at 100. Example: 120 becomes 100
                    // with text "100", and -5 becomes 5.
                    perc.op_Assign(perc.abs());
                    using (VFixed maxPercent = new VFixed(100))
                    {
                        if (perc > maxPercent)
                        {
                            perc.op_Assign(maxPercent);
                            value = "100";
                        }
                    }

                    openItem.SetPercentDiscountForDisplay(perc, true);
                    // For an item that is already OK, the settlement follows the new discount.
                    // Example: an open amount of 1000 and a discount amount of 30 set the
                    // settlement to 970.
                    if (openItem.IsOk() && openItem.HasForeignDiscountAmount())
                    {
                        using (VFixed discountAmount = new VFixed(openItem.GetForeignDiscountAmount()))
                        {
                            using (VFixed openAmount = new VFixed(openItem.GetForeignOpenAmount()))
                            {
                                openItem.SetForeignSettlementAmount(openAmount - discountAmount, false);
                            }
                        }
                    }

                    mParent.NotifyState(0);
                }
            }
            else if (col == 12)
            {
                // wasOk is taken before the discount changes. It decides both the flag passed to
                // SetForeignDiscountAmount and whether the settlement is shifted afterwards.
                bool wasOk = openItem.IsOk();
                using (VFixed newValue = new VFixed(FixedHelper.GetDbFixed(value)))
                {
                    using (VFixed oldDiscount = new VFixed())
                    {
                        if (openItem.HasForeignDiscountAmount())
                        {
                            oldDiscount.op_Assign(openItem.GetForeignDiscountAmount());
                        }

                        using (VFixed settlement = new VFixed(openItem.GetForeignSettlementAmount()))
                        {
                            using (VFixed openAmount = new VFixed(openItem.GetForeignOpenAmount()))
                            {
                                // The discount takes the sign of the open amount, as the
                                // settlement does in column 10.
                                if (openAmount < 0 && newValue > 0)
                                {
                                    newValue.op_Assign(-newValue);
                                    value = "-" + value;
                                }
                            }

                            // The discount may not exceed the settlement in size. Example:
                            // settlement 500 and typed 600 give a discount of 500. The cap copies
                            // the settlement's value, sign included.
                            if (newValue.abs() > settlement.abs())
                            {
                                newValue.op_Assign(settlement);
                            }

                            openItem.SetForeignDiscountAmount(newValue, !wasOk);
                            VFormatType tmpFormat = VFormatType.NONE;
                            int decimals = 0;
                            // The decimal places for this row's currency come from GridGetFormat.
                            // The cell text is then rebuilt from the value as it was capped and
                            // signed, so value shows the stored discount.
                            GridGetFormat(col, row, ref tmpFormat, ref decimals);
                            value = FixedHelper.GetViewFixed(newValue.op_Subscript(decimals));
                            if (newValue != oldDiscount)
                            {
                                // If the item was OK, the settlement moves by the change in
                                // discount. Example: old discount 20, new discount 50 and
                                // settlement 480 give a settlement of 450.
                                if (wasOk)
                                {
                                    using (VFixed difference = new VFixed(oldDiscount - newValue))
                                    {
                                        using (VFixed currentSettlement = new VFixed(openItem.GetForeignSettlementAmount()))
                                        {
                                            openItem.SetForeignSettlementAmount(currentSettlement + difference, false);
                                        }
                                    }
                                }

                                mParent.NotifyState(0);
                            }
                        }
                    }
                }
            }

            // The whole row is redrawn from the item after any edit, and the parent is marked
            // changed even when the typed value was the same.
            FillData();
            mParent.SetPrivateChanged();
        }

        public virtual void DataChanged(VString currencyCode)
        {
            VFixed foreignAmount;
            foreignAmount = null;
            InvoiceAllocationOpenItem openItem = null;
            ConversionRate conversionRate = null;
            VFixed baseAmount = null;
            // GetSelected and FillData work on mPos, so the loop steps mPos through every row and
            // restores the saved position at the end.
            int oldPos = mPos;
            mPos = 0;
            while (mPos < mBos.Count)
            {
                openItem = GetSelected();
                // Only rows whose original currency equals the changed currency code are updated.
                // Other rows are left untouched.
                if (currencyCode == openItem.GetOriginalCurrencyCode())
                {
                    using (VFixed one = new VFixed(1))
                    {
                        // A fresh rate starting at 1, non-inverse, is created for each matching
                        // row. The currency maintainer then fills it through GetRate.
                        conversionRate = new ConversionRate(one, false);
                    }

                    // If the maintainer has no rate for the code, the loop stops, mPos is
                    // restored, and rows later in the list keep their old rates.
                    if (!mParent.GetCurrencyMaintainer().GetRate(currencyCode, conversionRate))
                    {
                        mPos = oldPos;
                        return;
                    }

                    openItem.SetConversionRate(conversionRate);
                    if (openItem.HasRemainderOpenItem())
                    {
                        foreignAmount = openItem.GetForeignOriginalAmount();
                        baseAmount = null;
                        // For a remainder item, the base amounts are recomputed from the fixed
                        // foreign original amount using the new rate. For example, foreign 50 at
                        // rate 2 gives 25 if the rate is inverse and 100 otherwise.
                        using (VFixed currentRate = new VFixed(conversionRate.GetRate()))
                        {
                            using (VFixed amount = new VFixed(foreignAmount))
                            {
                                if (conversionRate.IsInverseRate())
                                {
                                    baseAmount = new VFixed(amount / currentRate);
                                }
                                else
                                {
                                    baseAmount = new VFixed(amount * currentRate);
                                }
                            }
                        }

                        // A remainder item keeps its foreign original amount. Its original rate
                        // and both base amounts are reset so that they match the new rate.
                        openItem.SetOriginalRate(conversionRate);
                        openItem.SetBaseOriginalAmount(baseAmount);
                        openItem.SetBaseOpenAmount(baseAmount);
                    }

                    // The parent is notified once per matching row, and that row is redrawn at
                    // once, while mPos still points at it.
                    mParent.NotifyState(0);
                    FillData();
                }

                mPos++;
            }

            mPos = oldPos;
        }

        public void ShowAddress()
        {
            // A postal address is shown only when the selected item has one; otherwise nothing
            // happens.
            if (GetSelected().HasPostalAddress())
            {
                mParent.ShowAddress(GetSelected().GetPostalAddress());
            }
        }

        public override void GridCheckBoxClick(int aCol, int aRow, [MarshalAs(UnmanagedType.U1)] bool state)
        {
            // Every checkbox click is passed to DoCheckBox with true as the last argument.
            DoCheckBox(aCol, aRow, state, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsRateChangeAble(int pos)
        {
            bool Result;
            // A rate may change only when the allocation type is unknown or the row's currency
            // differs from the first open item's. The first open item's own currency never has a
            // changeable rate here. mPROpenItems must hold at least one item.
            if (mDataSource.GetSelectedData().mTypeUnkown || mBos[pos].GetOriginalCurrencyCode() != mDataSource.GetSelectedData().mPROpenItems[0].GetOriginalCurrencyCode())
            {
                using (VString baseCurrencyCode = new VString(mParent.GetBaseCurrency().Code))
                {
                    // A row in the base currency has a fixed rate. Any other currency row is
                    // editable unless the selected data uses a negotiated exchange rate.
                    if (mBos[pos].GetOriginalCurrencyCode() == baseCurrencyCode)
                    {
                        Result = false;
                        return Result;
                    }
                }

                Result = !mDataSource.GetSelectedData().mIsNegotiatedExchangeRate;
                return Result;
            }

            Result = false;
            return Result;
        }

        public override void NextState(int stateId)
        {
            VFixed balanceDiff;
            if (stateId == StateNavigation.NEXT_STATE)
            {
                // NEXT_STATE does nothing while the view is disabled, when the parent's history
                // state is off, or when the list is empty. A new selected item also leads nowhere.
                if (!mViewDisabled && mParent.IsStateEnabled(StateNavigation.HISTORY_STATE) && mBos != null && mBos.Count > 0)
                {
                    if (GetSelected().HasRemainderOpenItem())
                    {
                        // The remainder item's base original amount is sent to the parent as the
                        // balance difference. SetBalanceDiff disposes the VFixed it receives, so a
                        // fresh one is created here.
                        balanceDiff = new VFixed(GetSelected().GetBaseOriginalAmount());
                        SetBalanceDiff(balanceDiff);
                        base.NextState(StateNavigation.REMAINDER_OPENITEM_STATE);
                        mParent.mRemainderOpenItemDetailCalled = true;
                    }
                    else if (!GetSelected().IsNew())
                    {
                        // The selected item is recorded as the current open item before the parent
                        // moves to the history state, so that state can find it.
                        mDataSource.GetSelectedData().mCurrentOpenItem = GetSelected();
                        mParent.NextState(StateNavigation.HISTORY_STATE);
                    }
                }
            }
            else
            {
                base.NextState(stateId);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsCompanySelectable()
        {
            return false;
        }

        public override void DisableView()
        {
            mViewDisabled = true;
        }

        public override void EnableView([MarshalAs(UnmanagedType.U1)] bool b)
        {
            mViewDisabled = false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool SetSelected(int pos)
        {
            bool Result;
            bool success;
            Guard viewUpdate = null;
            success = false;
            // Selecting the row that is already current returns true at once, with no save check,
            // no redraw and no discount grid refresh.
            if (pos == mPos)
            {
                Result = true;
                return Result;
            }

            if (mBos == null || mBos.Count <= 0)
            {
                Result = false;
                return Result;
            }

            // During an update no row is selected and success stays false. The discount grid below
            // is still refreshed.
            if (!mDocumentController.IsInUpdate())
            {
                try
                {
                    // Pending edits are checked when they should be saved, and otherwise thrown
                    // away by resetting the item. This happens before mPos moves, so it affects
                    // the old row.
                    if (this.mChanged)
                    {
                        if (this.ShouldSave())
                        {
                            this.CheckValues();
                        }
                        else
                        {
                            GetSelected().ResetBo();
                            this.mChanged = false;
                        }
                    }

                    using (Guard t0 = new Guard(mDocumentController))
                    {
                        viewUpdate = t0;
                        // Positions past the end are clamped to the last item. Example: with 5
                        // items, a request for 9 selects row 4.
                        if (pos > mBos.Count - 1)
                        {
                            mPos = mBos.Count - 1;
                        }
                        else
                        {
                            mPos = pos;
                        }

                        mGrid.SelectRow(mPos);
                        if (this.ShouldSetBoInterface())
                        {
                            mDocumentController.SetBoInterface(GetSelected());
                        }

                        mDocumentController.UpdateActions();
                        success = true;
                    }
                }
                catch (InternalException)
                {
                    success = false;
                }
                catch (VException exc)
                {
                    this.GeneralExceptionHandler(exc);
                    success = false;
                }
            }

            // The discount grid is refilled for every request that gets past the two early
            // returns, whether or not the selection succeeded.
            FillDiscountGrid();
            Result = success;
            return Result;
        }

        public override void GridDetailInvoked(int col, int row, ref string value, [MarshalAs(UnmanagedType.U1)] bool mustShow)
        {
            object[] args = null;
            // The arguments are boxed in the order of DetailInvokeDelegate's parameters: value,
            // mustShow, row.
            args = new object[3];
            args[0] = value;
            args[1] = mustShow;
            args[2] = row;
            // BeginInvoke queues DoDetailInvoke on the frame's thread and returns at once, so the
            // selection form opens after this grid event has finished.
            mFrame.BeginInvoke(new DetailInvokeDelegate(this.DoDetailInvoke), args);
        }

        public override void GridAutoAddRow(int row)
        {
            // The grid's automatic new row gets a blank item appended to the item list.
            mBos.Add(new InvoiceAllocationOpenItem());
        }

        public virtual void AddRemainderOpenItem()
        {
            InvoiceAllocationOpenItem openItem;
            ConversionRate rate;
            VFixed balance;
            InvoiceAllocationOpenItem invoiceAllocationOpenItem;
            VCurrency currency;
            string oidPersonalAccount = null;
            invoiceAllocationOpenItem = null;
            ConversionRate remainderRate;
            VCurrency remainderCurrency = null;
            remainderRate = null;
            openItem = null;
            balance = null;
            rate = null;
            currency = null;
            VCurrency tmpBaseCurrency = null;
            // Save is enabled before any check, so it stays enabled even if the method returns
            // early below.
            EnableSave();
            oidPersonalAccount = null;
            invoiceAllocationOpenItem = null;
            remainderCurrency = new VCurrency();
            using (VFixed one = new VFixed(1))
            {
                remainderRate = new ConversionRate(one, true);
            }

            // If the allocation type is known, the first open item supplies the dates, and the
            // personal account comes from the selected row or the selected data. If the type is
            // unknown, a valid selection is required, and without one the method returns without
            // adding anything.
            if (!mDataSource.GetSelectedData().mTypeUnkown)
            {
                if (IsValid())
                {
                    oidPersonalAccount = GetSelected().GetOidPersonalAccount();
                }
                else
                {
                    oidPersonalAccount = mDataSource.GetSelectedData().mOidPersonalAccount;
                }

                invoiceAllocationOpenItem = mDataSource.GetSelectedData().mPROpenItems[0];
                remainderCurrency = new VCurrency(GetRemainderCurrency());
                remainderRate = GetRemainderRate();
            }
            else if (IsValid())
            {
                invoiceAllocationOpenItem = GetSelected();
                oidPersonalAccount = GetSelected().GetOidPersonalAccount();
                remainderCurrency = new VCurrency(GetRemainderCurrency());
                remainderRate = GetRemainderRate();
            }
            else
            {
                return;
            }

            // After Create, the position moves to the next-to-last item if that item is new,
            // otherwise to the last item. With a single item mPos is left as it is.
            base.Create();
            if (mBos.Count > 1)
            {
                if (mBos[mBos.Count - 2].IsNew())
                {
                    mPos = mBos.Count - 2;
                }
                else
                {
                    mPos = mBos.Count - 1;
                }
            }

            SetSelected(mPos);
            openItem = GetSelected();
            using (RemainderOpenItem remainderOpenItem = new RemainderOpenItem())
            {
                using (PersonalAccountEntryOpenItem personalAccountEntryOpenItem = new PersonalAccountEntryOpenItem(remainderOpenItem.GetPersonalAccountEntryOpenItem()))
                {
                    // An empty value date on the source item is replaced by its document date. The
                    // remainder's due date is then set to the same date.
                    if (invoiceAllocationOpenItem.GetValueDate().IsEmpty())
                    {
                        personalAccountEntryOpenItem.SetInvoiceValueDate(invoiceAllocationOpenItem.GetDocumentDate());
                    }
                    else
                    {
                        personalAccountEntryOpenItem.SetInvoiceValueDate(invoiceAllocationOpenItem.GetValueDate());
                    }

                    personalAccountEntryOpenItem.SetDueDate(personalAccountEntryOpenItem.GetInvoiceValueDate());
                    remainderOpenItem.SetPersonalAccountEntryOpenItem(personalAccountEntryOpenItem);
                    openItem.SetRemainderOpenItem(remainderOpenItem);
                    // An empty or null account id falls back to the personal account of the
                    // selected data.
                    if (string.IsNullOrEmpty(oidPersonalAccount))
                    {
                        openItem.SetOidPersonalAccount(mDataSource.GetSelectedData().mOidPersonalAccount);
                    }
                    else
                    {
                        openItem.SetOidPersonalAccount(oidPersonalAccount);
                    }

                    // The parent supplies the balance by reference. The using block disposes it
                    // when the block ends, so this method owns it.
                    mParent.GetBalance(ref balance);
                    using (balance)
                    {
                        openItem.SetBaseOriginalAmount(balance);
                        openItem.SetBaseOpenAmount(balance);
                        openItem.SetOpenItemType(OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING);
                        using (VFixed balanceCopy = new VFixed(balance))
                        {
                            // The balance sign and the account side choose the invoice type. A
                            // positive balance gives outgoing for a customer and incoming
                            // otherwise; zero or negative reverses that. The outgoing type set
                            // just above is always replaced by one of these branches.
                            if (balanceCopy > 0)
                            {
                                if (openItem.IsCustomer())
                                {
                                    openItem.SetOpenItemType(OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING);
                                }
                                else
                                {
                                    openItem.SetOpenItemType(OpenItemTypeEnum.INVOICE_TYPE_INVOICE_INCOMING);
                                }
                            }
                            else if (openItem.IsCustomer())
                            {
                                openItem.SetOpenItemType(OpenItemTypeEnum.INVOICE_TYPE_INVOICE_INCOMING);
                            }
                            else
                            {
                                openItem.SetOpenItemType(OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING);
                            }
                        }

                        using (VFixed one = new VFixed(1))
                        {
                            rate = new ConversionRate(one, true);
                        }

                        currency = new VCurrency(remainderCurrency);
                        tmpBaseCurrency = new VCurrency(mDataSource.GetSelectedData().mBaseCurrency);
                        // In the base currency the rate is forced to 1 non-inverse, so the foreign
                        // amount equals the balance. Any other currency uses the remainder rate.
                        if (currency.IsEqual(tmpBaseCurrency))
                        {
                            using (VFixed one = new VFixed(1))
                            {
                                rate.SetRate(one);
                            }

                            rate.SetIsInverseRate(false);
                        }
                        else
                        {
                            rate = remainderRate;
                        }

                        openItem.SetDocumentDate(invoiceAllocationOpenItem.GetDocumentDate());
                        openItem.SetTaxDate(invoiceAllocationOpenItem.GetTaxDate());
                        openItem.SetDueDate(invoiceAllocationOpenItem.GetDueDate());
                        openItem.SetOriginalCurrency(currency);
                        openItem.SetBaseCurrency(mDataSource.GetSelectedData().mBaseCurrency);
                        decimal foreignAmount;
                        using (VFixed currentRate = new VFixed(rate.GetRate()))
                        {
                            using (VFixed baseAmount = new VFixed(balance))
                            {
                                // The base balance is converted to the foreign amount. Example:
                                // balance 100 at rate 2 gives 200 for an inverse rate and 50
                                // otherwise. This is the reverse of the conversion in DataChanged.
                                if (rate.IsInverseRate())
                                {
                                    foreignAmount = (baseAmount * currentRate).ToDecimal();
                                }
                                else
                                {
                                    foreignAmount = (baseAmount / currentRate).ToDecimal();
                                }
                            }
                        }

                        // The foreign original and open amounts are the same figure, rounded by
                        // the remainder currency's RoundAmount.
                        using (VFixed foreignOriginalAmount = new VFixed(currency.RoundAmount(foreignAmount)))
                        {
                            openItem.SetForeignOriginalAmount(foreignOriginalAmount);
                        }

                        using (VFixed foreignOpenAmount = new VFixed(currency.RoundAmount(foreignAmount)))
                        {
                            openItem.SetForeignOpenAmount(foreignOpenAmount);
                        }

                        // The same rate object is stored as both the original rate and the
                        // conversion rate.
                        openItem.SetOriginalRate(rate);
                        openItem.SetConversionRate(rate);
                    }
                }
            }
        }

        public void AddRemainderOpenItemAction()
        {
            this.AddRemainderOpenItem();
            // After the remainder item is added, the controller switches to the remainder open
            // item state and the parent is flagged, as NextState does.
            mDocumentController.SetState(this.GetState(StateNavigation.REMAINDER_OPENITEM_STATE));
            mParent.mRemainderOpenItemDetailCalled = true;
        }

        public override InvoiceAllocationData GetSelectedData()
        {
            return mDataSource.GetSelectedData();
        }

        public void CopyDiscountPercent()
        {
            InvoiceAllocationOpenItem openItem;
            OpenItemTypeEnum openItemType;
            int row;
            openItem = null;
            // The percent to copy is read from the selected row's column 11 before the loop
            // changes any row.
            using (VFixed discountPercent = new VFixed(mGrid.GetCellValueAsFixed(11, mPos)))
            {
                for (row = 0; row < mBos.Count; row++)
                {
                    openItem = GetPos(row);
                    openItemType = openItem.GetOpenItemType();
                    // Only the invoice types listed here take the copied percent. Credit items and
                    // all other types are skipped.
                    switch (openItemType)
                    {
                        case OpenItemTypeEnum.INVOICE_TYPE_FOR_CLIENT_COMMISSION:
                        case OpenItemTypeEnum.INVOICE_TYPE_INVOICE_COMMISSION_VOUCHER:
                        case OpenItemTypeEnum.INVOICE_TYPE_FOR_CARRIER_COMMISSION:
                        case OpenItemTypeEnum.INVOICE_TYPE_INVOICE_COMMISSION_PURCHASE:
                        case OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING:
                        case OpenItemTypeEnum.INVOICE_TYPE_INVOICE_OUTGOING_DEDUCTIBLE_SALARY:
                        case OpenItemTypeEnum.INVOICE_TYPE_INVOICE_INCOMING:
                        case OpenItemTypeEnum.INVOICE_TYPE_TAX_ADVANCE:
                            using (VFixed currentPercent = new VFixed(mGrid.GetCellValueAsFixed(11, row)))
                            {
                                // A row receives the percent only when it shows no percent of its
                                // own and has a nonzero settlement, so existing discounts are not
                                // overwritten.
                                if (currentPercent == 0 && mGrid.GetCellValueAsFixed(10, row) != 0)
                                {
                                    openItem.SetPercentDiscountForDisplay(discountPercent, true);
                                    if (openItem.IsOk() && openItem.HasForeignDiscountAmount())
                                    {
                                        using (VFixed discountAmount = new VFixed(openItem.GetForeignDiscountAmount()))
                                        {
                                            using (VFixed openAmount = new VFixed(openItem.GetForeignOpenAmount()))
                                            {
                                                openItem.SetForeignSettlementAmount(openAmount - discountAmount, false);
                                            }
                                        }
                                    }

                                    // Only the amount cells of this row are redrawn. FillAmounts
                                    // takes an explicit row because mPos does not move in this
                                    // loop.
                                    FillAmounts(openItem, row);
                                }
                            }

                            break;
                    }
                }

                // The parent is notified once after the loop, even if no row changed.
                mParent.NotifyState(0);
            }
        }

        public FrameworkWrapper.VCurrency GetRemainderCurrency()
        {
            VCurrency remainderCurrency = new VCurrency();
            // With a known allocation type, the first open item supplies the currency when nothing
            // is selected or the selected row is new. With an unknown type and no usable
            // selection, an empty VCurrency is returned.
            if (!mDataSource.GetSelectedData().mTypeUnkown)
            {
                bool useFirstOpenItem = !IsValid() || GetSelected().IsNew();
                if (useFirstOpenItem)
                {
                    remainderCurrency = new VCurrency(mDataSource.GetSelectedData().mPROpenItems[0].GetOriginalCurrency());
                }
                else
                {
                    remainderCurrency = new VCurrency(GetSelected().GetOriginalCurrency());
                }
            }
            else if (IsValid() && !GetSelected().IsNew())
            {
                remainderCurrency = new VCurrency(GetSelected().GetOriginalCurrency());
            }

            return remainderCurrency;
        }

        public FrameworkWrapper.ConversionRate GetRemainderRate()
        {
            ConversionRate remainderRate = null;
            using (VFixed one = new VFixed(1))
            {
                remainderRate = new ConversionRate(one, true);
            }

            // The rate follows the same choice as GetRemainderCurrency. For a selected existing
            // row, the rate value is replaced by the number currently in the grid's rate column,
            // which the user may have typed.
            if (!mDataSource.GetSelectedData().mTypeUnkown)
            {
                bool useFirstOpenItem = !IsValid() || GetSelected().IsNew();
                if (useFirstOpenItem)
                {
                    remainderRate = mDataSource.GetSelectedData().mPROpenItems[0].GetConversionRate();
                }
                else
                {
                    remainderRate = GetSelected().GetConversionRate();
                    remainderRate.SetRate(mGrid.GetCellValueAsFixed(13, mPos));
                }
            }
            else if (IsValid() && !GetSelected().IsNew())
            {
                remainderRate = GetSelected().GetConversionRate();
                remainderRate.SetRate(mGrid.GetCellValueAsFixed(13, mPos));
            }

            // A zero rate, found either by IsZero or by comparing with 0, is replaced by the
            // default of 1 inverse. This keeps AddRemainderOpenItem from dividing by zero for a
            // non-inverse rate.
            bool useDefaultRate = remainderRate.GetRate().IsZero();
            if (!useDefaultRate)
            {
                using (VFixed zero = new VFixed(0))
                {
                    using (VFixed currentRate = new VFixed(remainderRate.GetRate()))
                    {
                        useDefaultRate = currentRate == zero;
                    }
                }
            }

            if (useDefaultRate)
            {
                using (VFixed one = new VFixed(1))
                {
                    remainderRate = new ConversionRate(one, true);
                }
            }

            return remainderRate;
        }

        public virtual void GetPersonalAccountAssociation(ref PersonalAccountAssociationShort association)
        {
            // This method and the two after it forward straight to the parent detail state.
            mParent.GetPersonalAccountAssociation(ref association);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool HasPersonalAccountAssociation()
        {
            return mParent.HasPersonalAccountAssociation();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetWithSubAccounts()
        {
            return mParent.GetWithSubAccounts();
        }

        public virtual void SetBalanceDiff(BaseWrapper.VFixed balanceDiff)
        {
            try
            {
                // The parent receives a copy, and the argument is disposed in finally. Callers
                // hand over ownership of the VFixed they pass.
                mParent.SetBalanceDiff(new VFixed(balanceDiff));
            }
            finally
            {
                if (balanceDiff != null)
                {
                    balanceDiff.Dispose();
                }
            }
        }

        public virtual void SetChangedBo(InvoiceAllocationOpenItem invoiceAllocationOpenItem)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBaseCurrencyEnalbled()
        {
            // Always returns true; the base currency is never reported as disabled here.
            return true;
        }

        public override void CheckAndSetState()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GridCanSortColumn(int col)
        {
            ForeignCurrencyOIListState theState = null;
            int newPos;
            bool Result;
            // During an update sorting is allowed at once, with no cleanup of the new row.
            if (mDocumentController.IsInUpdate())
            {
                Result = true;
                return Result;
            }

            theState = this;
            if (theState.mBos != null && theState.mBos.Count > 0)
            {
                newPos = theState.mBos.Count - 1;
                // The trailing new row is deleted before sorting so that it does not end up among
                // the real items. With two or fewer items and a trailing new row, sorting is
                // refused.
                if (theState.GetPos(newPos).IsNew())
                {
                    if (mBos.Count <= 2)
                    {
                        Result = false;
                        return Result;
                    }

                    int oldPos;
                    bool askDelete;
                    // The delete prompt is turned off and the changed flag saved, so removing the
                    // blank row neither asks the user nor marks the document as edited. Both are
                    // restored afterwards.
                    bool changed = theState.IsChanged();
                    askDelete = this.IsAskDelete();
                    theState.SetAskDelete(false);
                    // Delete acts on mPos, so mPos is pointed at the new row for the call and then
                    // set back.
                    if (theState.mPos != newPos)
                    {
                        oldPos = mPos;
                        theState.mPos = newPos;
                        ((VBaseListStateImpl)theState).Delete();
                        theState.mPos = oldPos;
                    }
                    else
                    {
                        ((VBaseListStateImpl)theState).Delete();
                    }

                    theState.SetAskDelete(askDelete);
                    ((VState)theState).SetChanged(changed);
                }
            }

            Result = true;
            return Result;
        }

        public override void GridSortingFinished(int col)
        {
            int i;
            InvoiceAllocationOpenItem openItem = null;
            if (!mDocumentController.IsInUpdate())
            {
                using (VFixed vSum = new VFixed(0))
                {
                    for (i = 0; i < mBos.Count; i++)
                    {
                        // Each item gets its position in the sorted view as its sort number. The
                        // cast to short wraps past 32767 rows.
                        mBos[mGrid.ViewToDataRowIndex(i)].SetSortNo((short)i);
                        if (!mDataSource.GetSelectedData().mTypeUnkown)
                        {
                            openItem = mBos[mGrid.ViewToDataRowIndex(i)];
                            // Column 29 shows a running sum of open amounts over the rows in the
                            // first open item's currency, in view order. Example: 100 then 50 show
                            // as 100 and 150. Rows in other currencies are blanked and do not add
                            // to the sum.
                            if (openItem.GetOriginalCurrencyCode() == mDataSource.GetSelectedData().mPROpenItems[0].GetOriginalCurrencyCode())
                            {
                                using (VFixed openAmount = new VFixed(openItem.GetForeignOpenAmount()))
                                {
                                    using (VFixed previousSum = new VFixed(vSum))
                                    {
                                        vSum.op_Assign(previousSum + openAmount);
                                        mGrid.SetCellValue(29, mGrid.ViewToDataRowIndex(i), vSum);
                                    }
                                }
                            }
                            else
                            {
                                mGrid.SetCellValue(29, mGrid.ViewToDataRowIndex(i), "");
                            }
                        }
                    }

                    // Create is called after the numbering, inside the vSum block.
                    this.Create();
                }
            }
        }

        public override void ClearBos()
        {
            Guard viewUpdate = null;
            bool enabled1;
            // The grid is disabled while the items are freed, and its earlier enabled state is
            // restored inside the Guard.
            enabled1 = mGrid.Enabled;
            mGrid.Enabled = false;
            NetHelpers.delVec<InvoiceAllocationOpenItem>(ref mBos);
            mBos = null;
            // mPos -1 marks that no row is selected now that the list is gone.
            mPos = -1;
            using (Guard t0 = new Guard(mDocumentController))
            {
                viewUpdate = t0;
                mGrid.Empty();
                mGrid.Enabled = enabled1;
            }
        }

        public void SaveSettings()
        {
            Setting b;
            System.Collections.Generic.List<Setting> sList = null;
            b = null;
            sList = new System.Collections.Generic.List<Setting>();
            b = new Setting();
            b.SetSection("Layout");
            b.SetIdent("Discounts");
            string tmpValue;
            // The visibility of the discount panel is saved as "T" or "F" under section Layout and
            // ident Discounts.
            if (mFrame.DiscountsVisibleVCheckBox.Checked)
            {
                tmpValue = "T";
            }
            else
            {
                tmpValue = "F";
            }

            using (VString tmpValue2 = new VString(tmpValue))
            {
                b.SetValue(tmpValue2.op_Implicit());
            }

            sList.Add(b);
            string tmpString;
            // The setting is stored per user id and under the key InvoiceAllocationForm. The list
            // is freed with delVec after saving.
            tmpString = Priravio.Instance().GetUserID().op_Implicit();
            Setting.Save(sList, tmpString, "InvoiceAllocationForm");
            NetHelpers.delVec<Setting>(ref sList);
        }

        public void RemoveNewRow()
        {
            int i;
            if (mBos != null && mBos.Count > 0)
            {
                i = mBos.Count - 1;
                // Only a trailing new item is removed, with the same prompt and changed-flag
                // handling as in GridCanSortColumn.
                if (GetPos(i).IsNew())
                {
                    int currentPos;
                    bool newState;
                    bool oldState = this.IsChanged();
                    newState = this.IsAskDelete();
                    this.SetAskDelete(false);
                    if (mPos != i)
                    {
                        currentPos = mPos;
                        mPos = i;
                        ((VBaseListStateImpl)this).Delete();
                        mPos = currentPos;
                    }
                    else
                    {
                        ((VBaseListStateImpl)this).Delete();
                    }

                    this.SetAskDelete(newState);
                    ((VState)this).SetChanged(oldState);
                }
            }
        }

        private TVSelectInvoiceAllocationOpenItemForm GetSelectInvoiceAllocationOpenItem()
        {
            // The selection form is created on first use and reused afterwards. ReleaseResources
            // disposes it.
            if (mSelectInvoiceAllocationOpenItem == null)
            {
                mSelectInvoiceAllocationOpenItem = new TVSelectInvoiceAllocationOpenItemForm(mDocumentController);
            }

            return mSelectInvoiceAllocationOpenItem;
        }

        private void FillAmounts(InvoiceAllocationOpenItem openItem, int row)
        {
            // FillAmounts redraws the amount, discount, residue, rate, adjustment and OK cells of
            // the given row by the same rules as FillData, without moving mPos.
            if (openItem.IsNew())
            {
                mGrid.SetCellValue(9, row, "");
                mGrid.SetCellValue(10, row, "");
            }
            else
            {
                mGrid.SetCellValue(9, row, openItem.GetForeignOpenAmount());
                if (openItem.HasRemainderOpenItem())
                {
                    mGrid.SetCellValue(10, row, "");
                }
                else
                {
                    mGrid.SetCellValue(10, row, openItem.GetForeignSettlementAmount());
                }
            }

            if (openItem.HasDiscountPercent())
            {
                mGrid.SetCellValue(11, row, openItem.GetPercentDiscountForDisplay().abs());
            }
            else
            {
                mGrid.SetCellValue(11, row, "");
            }

            if (openItem.HasForeignDiscountAmount())
            {
                mGrid.SetCellValue(12, row, openItem.GetForeignDiscountAmount());
            }
            else
            {
                mGrid.SetCellValue(12, row, "");
            }

            if (openItem.IsNew() || openItem.HasRemainderOpenItem())
            {
                mGrid.SetCellValue(14, row, "");
            }
            else
            {
                mGrid.SetCellValue(14, row, openItem.GetForeignResidue());
            }

            if (openItem.IsNew() || !openItem.HasConversionRate())
            {
                mGrid.SetCellValue(13, row, "");
            }
            else
            {
                mGrid.SetCellValue(13, row, openItem.GetConversionRate().GetRate());
            }

            mGrid.SetCellValue(COL_ADJUSTMENT, row, openItem.HasAdjustment());
            bool hasSettlement;
            using (VFixed zero = new VFixed(0))
            {
                // As in FillData, COL_OK is derived from the settlement cell just written, the
                // adjustment cell and the remainder flag.
                hasSettlement = mGrid.GetCellValueAsFixed(10, row) != zero || mGrid.GetCellValueAsBool(COL_ADJUSTMENT, row) || openItem.HasRemainderOpenItem();
            }

            mGrid.SetCellValue(COL_OK, row, hasSettlement);
        }

        private void DoDetailInvoke(string value, [MarshalAs(UnmanagedType.U1)] bool mustShow, int row)
        {
            // The selection runs only when the form can be obtained. On success the local value
            // takes the reference now in column 0 of the row; otherwise it becomes empty.
            if (GetSelectInvoiceAllocationOpenItem() != null && this.SelectOpenItem(value, mustShow, row))
            {
                value = mGrid.GetCellValueAsString(0, row);
            }
            else
            {
                value = "";
            }
        }
    }
}
