/*
 * Drives the grid of an invoice allocation's open items, with amounts in base currency, as a child
 * list of InvoiceAllocationDetailState. The rows are the selected allocation data's
 * mAllocatedOpenItems. FillData writes the row at mPos into grid cells. GridEditorExit and
 * GridCheckBoxClick write edited amounts back into the item, refill the row, then ask the parent
 * to resync and mark the document changed. Loops that touch several rows move mPos and restore it
 * afterward, because GetSelected reads mPos. The edit, click and sort handlers return early while
 * the document controller reports an update.
 */
using System;
using System.Windows.Forms;

using BaseWrapper;
using BasicCostingWrapper;
using Nomledger;
using NomledgerWrapper;
using PersonalAccWrapper;

using BaseWrapper;
using VarCom10;

namespace VInvoiceAllocation
{
    /// <summary>
    /// Also registered to hear currency-code changes through DataChanged, which updates conversion
    /// rates on matching rows.
    /// </summary>
    public class BaseCurrencyOIListState : VListState <PersonalAccWrapper.InvoiceAllocationOpenItem, EmptyData>, DataChangedListenerInterface <VString> {public BaseCurrencyOIListState()
    : base () {
    }

    /// <summary>The open-item list in base currency of the detail page (parent).</summary>
    public BaseCurrencyOIListState(TVBaseCurrencyOIListFrame frame, VDocumentController controller, DataSource<PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData> dataSource, InvoiceAllocationDetailState parent)
    : base (frame.Grid, controller) {
        mFrame = frame;
        mDataSource = dataSource;
        mParent = parent;
        mTransactionTypeStringList = new NomledgerStringLists.TransactionTypeStringList();
        mOpenItemTypeStringList = new VPersonalAccStringLists.OpenItemTypeStringList();
        // The order of the two entries matters: LOSS_POS 0 and GAIN_POS 1 index this list in
        // FillData.
        mGainLossList = new TTntStringList();
        mGainLossList.Add("Loss");
        mGainLossList.Add("Gain");
    }

    /// <summary>The allocation's items (the data's own list).</summary>
    public override System.Collections.Generic.List<PersonalAccWrapper.InvoiceAllocationOpenItem> GetBos() {
        // With no selected allocation this returns null rather than an empty list, so mBos can be
        // null and the other members check for that.
        InvoiceAllocationData data = mDataSource.GetSelectedData();
        return data == null ? null : data.mAllocatedOpenItems;
    }

    /// <summary>Settled items show in green, written-off ones in blue.</summary>
    public void GetCellColor(ref System.Drawing.Pen pen, int col, int row) {
        if (mBos == null || row < 0 || row >= mBos.Count)
            return;
        // Adjustment is tested first, so an item that has an adjustment and is also ok shows blue.
        // Any other row keeps the pen passed in.
        if (mBos[row].HasAdjustment())
            pen = System.Drawing.Pens.Blue;
        else if (mBos[row].IsOk())
            pen = System.Drawing.Pens.Green;
    }public override void Initialize() {
    mFrame.SetState(this);
    mGrid.SetState(this);

    
    // -2 is a sentinel distinct from -1, which this class uses for no selection.
    int oldPos = -2;

    
    if (mBos != null && mPos >= 0)
    {
        oldPos = mPos;
    }


    // read data

    Load(); // this loading may set mPos to -1


    // restore state (if OI have not been deleted)

    if (oldPos != -2) 
    {
        mPos = oldPos;
        // Load may have removed rows. A saved position past the end falls back to the first row;
        // for example, old position 5 with 3 rows selects row 0.
        if (mPos >= mBos.Count) {
            mPos = 0;
        }

        mGrid.SelectRow(mPos);
    }


    // fill gui

    if (!IsValid())
    {
        // A row that IsValid rejects, or one past the end, leaves nothing selected, so FillData
        // and UpdateActions take their no-selection path.
        mPos = -1;
    }
    if (mPos >= mBos.Count)
    {
        mPos = -1;
    }

    mDocumentController.UpdateActions();
}
public override void FillData() {
    mGrid.EditorMode = false;

    if (IsValid())
    {
        PersonalAccWrapper.InvoiceAllocationOpenItem lBo = GetSelected();

        // Only the row at mPos is written. Callers that need another row move mPos first and
        // restore it, as GridCheckBoxClick does.
        using (VarCom10.Guard guard = new Guard(mDocumentController))
        {
			mGrid.SetCellValue(GR_PROCESS_ID_COL, mPos, lBo.GetProcessId());
            mGrid.SetCellValue(GR_REF_COL, mPos, lBo.GetReferenceNumber());
            mGrid.SetCellValue(GR_SEQ_COL, mPos, lBo.GetSequenceNumber());
            mGrid.SetCellValue(GR_IS_BOOKED_COL, mPos, lBo.IsInCorpAcc());
            
			// A NONE grade writes nothing, so the cell keeps whatever it held before.
			if (lBo.GetDunningGrade() != DunningGrade.NONE)
			    mGrid.SetCellValue(GR_DUNNING_COL, mPos, lBo.GetDunningGrade());	

            mGrid.SetCellValue(GR_DATE_COL, mPos, lBo.GetDocumentDate());
            mGrid.SetCellValue(GR_DUE_DATE_COL, mPos, lBo.GetDueDate());
            mGrid.SetCellValue(GR_TRANS_DATE, mPos, lBo.GetTransactionDate());
            mGrid.SetCellValue(GR_FY_COL, mPos, lBo.GetFinancialYearCode());

            // New items show blanks for type, overdue days, currency and the original, open and
            // settlement amounts.
            if (lBo.IsNew())
            {
                mGrid.SetCellValue(GR_TYPE_COL, mPos, "");
                mGrid.SetCellValue(GR_OVERDUE_COL, mPos, "");
                mGrid.SetCellValue(GR_CURRENCY_COL, mPos, "");
                mGrid.SetCellValue(GR_ORIGINAL_COL, mPos, "");
                mGrid.SetCellValue(GR_OPEN_COL, mPos, "");
                mGrid.SetCellValue(GR_BASE_COL, mPos, "");
            }
            else
            {
                mGrid.SetCellValue(GR_OVERDUE_COL, mPos, lBo.GetDaysOverdue());
                // Cash and positive bank-transfer rows show the open-item type label. A lookup
                // that throws InternalException leaves the cell unchanged.
                if (lBo.GetTransactionType() == TransactionTypeEnum.CASH ||
                    lBo.GetTransactionType() == TransactionTypeEnum.BANK_TRANSFER_POS)
                {
	                try
	                {
                    mGrid.SetCellValue(GR_TYPE_COL, mPos, mOpenItemTypeStringList.GetString(lBo.GetOpenItemType()));
	                }
					catch(InternalException)
					{
						// ignore
					}
				}
                else
                {
                	// Other transactions show the transaction type label, except for the advance
                	// receipt kinds and the two advance payment kinds listed here, which show
                	// their open-item type.
                	if (
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_INVOICE ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_INVOICE_EU_VAT ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_CREDIT_NOTE ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_DIRECT_DEBIT ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_PAY_BY_CARD ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_STANDING_ORDER ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_PAYPAL ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_BY_SECURED_INV ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_RECEIPT_BY_UNSECURED_INV ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_PAYMENT_PAY_BY_CARD ||
                		lBo.GetOpenItemType() == OpenItemTypeEnum.ADVANCE_PAYMENT_DIRECT_DEBIT
                	)
                	mGrid.SetCellValue(GR_TYPE_COL, mPos, mOpenItemTypeStringList.GetString(lBo.GetOpenItemType()));
                	else
                    mGrid.SetCellValue(GR_TYPE_COL, mPos, mTransactionTypeStringList.GetString(lBo.GetTransactionType()));
                }

                mGrid.SetCellValue(GR_ORIGINAL_COL, mPos, lBo.GetBaseOriginalAmount());
                mGrid.SetCellValue(GR_OPEN_COL, mPos, lBo.GetBaseOpenAmount());

                // Remainder items leave column 10 blank. That is also the cell GridEditorExit
                // treats as the payment amount, since GR_PAYMENTAMOUNT_COL shares the index.
                if (lBo.HasRemainderOpenItem())
                {
                    mGrid.SetCellValue(GR_BASE_COL, mPos, "");
                }
                else
                {
                    mGrid.SetCellValue(GR_BASE_COL, mPos, lBo.GetBaseSettlementAmount());
                }
                // The currency shown is the allocation's base currency, not the item's own
                // currency.
                mGrid.SetCellValue(GR_CURRENCY_COL, mPos, mDataSource.GetSelectedData().mBaseCurrency.Code);
            }

            

            mGrid.SetCellValue(GR_NOTE_COL, mPos, lBo.GetNote(), true);
            // The percent is shown as an absolute value, so a negative percent still displays as
            // positive.
            if (lBo.HasDiscountPercent())
                mGrid.SetCellValue(GR_DISCOUNT_COL, mPos, lBo.GetPercentDiscountForDisplay().abs());
            else
                mGrid.SetCellValue(GR_DISCOUNT_COL, mPos, "");

            if (lBo.HasBaseDiscountAmount())
            {
                mGrid.SetCellValue(GR_DISCOUNTAMOUNT_COL, mPos, lBo.GetBaseDiscountAmount());
            }
            else
            {
                mGrid.SetCellValue(GR_DISCOUNTAMOUNT_COL, mPos, "");

            }

            // gain or loss

            if (lBo.IsNew() || lBo.HasRemainderOpenItem())
            {
                mGrid.SetCellValue(GR_GAINLOSS_COL, mPos, "");
                mGrid.SetCellValue(GR_GAINLOSS_AMOUNT_COL, mPos, "");

				mGrid.SetCellValue(GR_BASERESIDUE_COL, mPos, "");

				mGrid.SetCellValue (GR_FOREIGNPOSTED_COL, mPos, "");
            }
            else
            {

                if (lBo.HasGainLossAmount())
                {
                    using (VFixed aFixed = new VFixed (lBo.GetGainLossAmount()))
                    {
						// A negative amount shows the Loss label, and zero or positive shows Gain;
						// for example, -12.50 shows Loss and 0 shows Gain.
						if (aFixed < 0)
	                    	mGrid.SetCellValue(GR_GAINLOSS_COL, mPos, mGainLossList.Strings[LOSS_POS]);
	                	else 
	                    	mGrid.SetCellValue(GR_GAINLOSS_COL, mPos, mGainLossList.Strings[GAIN_POS]);
	                }

                    mGrid.SetCellValue(GR_GAINLOSS_AMOUNT_COL, mPos, lBo.GetGainLossAmount());
                }
                else
                {
                    mGrid.SetCellValue(GR_GAINLOSS_COL, mPos, "");
                    mGrid.SetCellValue(GR_GAINLOSS_AMOUNT_COL, mPos, "");
                }

				mGrid.SetCellValue(GR_BASERESIDUE_COL, mPos, lBo.GetBaseResidue());

				mGrid.SetCellValue (GR_FOREIGNPOSTED_COL, mPos, lBo.HasAdjustment());
            }

			// This must come after the payment and write-off cells are written, since it reads
			// them back. The row is checked when the payment is nonzero, the write-off box is set,
			// or the item is a remainder.
			mGrid.SetCellValue(GR_SELECTED_COL, mPos, mGrid.GetCellValueAsFixed(GR_PAYMENTAMOUNT_COL,mPos) != new VFixed(0) ||
														mGrid.GetCellValueAsBool (GR_FOREIGNPOSTED_COL,mPos) ||
														lBo.HasRemainderOpenItem());

            // personal account

            if (lBo.IsNew())
        	{
        		mGrid.SetCellValue(GR_PALIST_COL, mPos, "");
        	}
        	else
        	{
	            if (lBo.IsCustomer())
	            {
	                // The label comes from the parent's account-type list by its fixed positions, 0
	                // for customers and 1 for suppliers.
	                mGrid.SetCellValue(GR_PALIST_COL, mPos, mParent.GetPersonalAccountTypeStringList().Strings[CUSTOMERS_POS]);
	            }
	            else
	            {
	                mGrid.SetCellValue(GR_PALIST_COL, mPos, mParent.GetPersonalAccountTypeStringList().Strings[SUPPLIERS_POS]);
	            }
			}

            mGrid.SetCellValue(GR_PACODE_COL,       mPos, lBo.GetPersonalAccountCode());
            mGrid.SetCellValue(GR_PACONTROLCODE_COL,    mPos, lBo.GetPersonalAccountControlAccountCode());
            mGrid.SetCellValue(GR_PACONTROLSHORTNAME_COL, mPos, lBo.GetPersonalAccountControlAccountShortName());

            mGrid.SetCellValue(GR_PASHORTNAME_COL,  mPos, lBo.GetPersonalAccountShortAddress());
            mGrid.SetCellValue(GR_PANAME_COL,       mPos, lBo.GetPersonalAccountName());

            mGrid.SetCellValue(GR_SORTNO_COL,       mPos, lBo.GetSortNo());
		}
    }
}
/// <summary>
/// Nothing is copied back here, because edits reach the items directly in GridEditorExit and
/// GridCheckBoxClick. SetSelected's save path therefore only checks and saves.
/// </summary>
public override void RetrieveData() {}
public override string GetId () {
    string str;
    str = STATE_ID;
    return str;
}
public override void UpdateActions() {
    if (!mViewDisabled &&
        IsValid() &&
        mParent.IsStateEnabled(StateNavigation.HISTORY_STATE))
    {
        // Detail opens only for non-new, non-remainder rows, the same conditions NextState checks
        // before moving to the history state.
        mFrame.DetailAction.Enabled = (!GetSelected().IsNew() && !GetSelected().HasRemainderOpenItem());
        mFrame.ShowAddressAction.Enabled = (GetSelected().HasPostalAddress());
    }
    else
    {
        mFrame.DetailAction.Enabled = false;
        mFrame.ShowAddressAction.Enabled = false;
    }
}
public override void EnableSave() {
    // The parent's save state follows this list's.
    base.EnableSave();
    mParent.EnableSave();
}
public override void GridGetFormat(Int32 column, Int32 row, ref VFormatType Format, ref Int32 DecimalPlaces) {
    InvoiceAllocationData lInvoiceAllocationData = null;
    lInvoiceAllocationData = mDataSource.GetSelectedData();


    // Rows that fail IsValid, or a missing selected data, leave Format and DecimalPlaces as the
    // caller passed them. Columns not listed below get NONE with DecimalPlaces unchanged.
    if (IsValid(row) && lInvoiceAllocationData != null)
    {
        Format = VFormatType.NONE;
        switch (column)
        {
            case GR_ORIGINAL_COL:
            case GR_OPEN_COL:
            case GR_BASE_COL:
        	case GR_RUNNING_SUM:
            case GR_DISCOUNTAMOUNT_COL:
            case GR_GAINLOSS_AMOUNT_COL:
            case GR_BASERESIDUE_COL:
            {
                Int32 lDecimal = lInvoiceAllocationData.mBaseCurrency.DecimalPlaces;
                Format = VFormatType.MONEY;
                // A non-positive DecimalPlaces is negated into the places shown, and any positive
                // value shows none: -2 gives 2 places, 0 gives 0, and 1 gives 0.
                if (lDecimal > 0)
                    DecimalPlaces = 0;
                else
                    DecimalPlaces = -lDecimal;
                break;
            }
            case GR_DISCOUNT_COL:
            {
                Format = VFormatType.MONEY;
                DecimalPlaces = 3;
                break;
            }
            // Overdue days and sort numbers use the money format with no decimals, so they show as
            // whole numbers.
            case GR_OVERDUE_COL:
	        case GR_SORTNO_COL:
            {
                Format = VFormatType.MONEY;
                DecimalPlaces = 0;
                break;
            }
            case GR_DATE_COL:
            case GR_DUE_DATE_COL:
            case GR_TRANS_DATE:
            {
                Format = VFormatType.DATE;
                break;
            }
            case GR_FOREIGNPOSTED_COL:
            case GR_SELECTED_COL:
            case GR_IS_BOOKED_COL:
            {
                Format = VFormatType.CHECKBOX;
                break;
            }
        }

    }
}
/// <summary>
/// The checks run in order: valid row, view and grid enabled, nonempty list, not a remainder, not
/// new. Only after all of them does the column decide.
/// </summary>
public override bool GridIsCellEditable(Int32 column, Int32 row) {
    if (!IsValid(row))
    {
        return false;
    }

    if (mViewDisabled || !mGrid.Enabled)
    {
        return false;
    }

    if (mBos == null || 
        mBos.Count <= 0)
    {
        return false;
    }

    if (mBos[row].HasRemainderOpenItem())
    {
        return false;
    }

    if (mBos[row].IsNew())
        return false;

    // GR_PAYMENTAMOUNT_COL is index 10, the same as GR_BASE_COL, so the settlement amount FillData
    // writes is the value the user edits here.
    if (column == GR_PAYMENTAMOUNT_COL)  // can't pay advance with advance
    {
    	return !mBos[row].IsAllocatedPayment();
    }
    else
    if (column == GR_FOREIGNPOSTED_COL)
    {
		InvoiceAllocationOpenItem lInvoiceAllocationOpenItem = mBos[row];

		// The write-off box can be changed when an adjustment exists, so it can be cleared, or
		// when there is a nonzero base residue.
		if (lInvoiceAllocationOpenItem.HasAdjustment())
			return true;
		else
			return lInvoiceAllocationOpenItem.GetBaseResidue() != 0;
	}
	else if (column == GR_DISCOUNT_COL)
	{
		return false;
	}
	else if (column == GR_DISCOUNTAMOUNT_COL)
	{
	    // changes per eCom exercise: users needs to be able to fill in discounts
	    // that have been taken no matter when
	    
		// disable discount amount entry on retentions withheld
	    switch (mBos[row].GetOpenItemType()) 
	    {
	        // Only ordinary and EU VAT invoices and credit notes, receivable or payable, accept a
	        // discount amount.
	        case OpenItemTypeEnum.RECEIVABLE_INVOICE	:
	        case OpenItemTypeEnum.PAYABLE_INVOICE		:
	        case OpenItemTypeEnum.RECEIVABLE_CREDIT_NOTE	:
	        case OpenItemTypeEnum.PAYABLE_CREDIT_NOTE	:
	        case OpenItemTypeEnum.RECEIVABLE_INVOICE_EU_VAT	:
	        case OpenItemTypeEnum.PAYABLE_INVOICE_EU_VAT	:
	        case OpenItemTypeEnum.RECEIVABLE_CREDIT_NOTE_EU_VAT	:
	        case OpenItemTypeEnum.PAYABLE_CREDIT_NOTE_EU_VAT	:
            	return true;
            default:
            	return false;
        }
    }
    else if (column == GR_SELECTED_COL)
    {
        return true;
    }
    else // currency
    {
        return false;
    }
}
/// <summary>
/// Returning false keeps SetSelected from passing the selected item to the document controller.
/// </summary>
public override bool ShouldSetBoInterface () {
	return false;
}
public override void GridEditorExit(Int32 col, Int32 row, ref String value, ref bool valid) {
	if (mDocumentController.IsInUpdate())
		return;
		
	// FillData at the end writes the row at mPos, so mPos is moved to the edited row first and
	// left there.
	if (mPos != row) 
		mPos = row;
		
	valid = true;

	PersonalAccWrapper.InvoiceAllocationOpenItem opi = GetPos(row);
	
		if (col == GR_PAYMENTAMOUNT_COL) // payment amount
		{
			using (VFixed payAmount = new VFixed(FixedHelper.GetDbFixed(value)))
			using (VFixed prevPaymentAmount = new VFixed(opi.GetBaseSettlementAmount()))
			using (VFixed opiOpenAmount = new VFixed(opi.GetBaseOpenAmount()))
			{
				// normalize to negative if OI is credit.
				if (opiOpenAmount < 0)
				{
					// For a credit item (negative open amount), a positive entry is negated and
					// the text gets a leading minus. For example, open -100 with entry 40 stores
					// -40 and shows -40. A negative entry is kept as typed.
					using (VFixed temp = new VFixed (payAmount))
					{
					if (temp > 0)
					{
						using (VFixed payAmountTemp = new VFixed(payAmount))
							payAmount.op_Assign(-payAmountTemp);

						value = "-" + value;
					}
				  }
				}

				// The amount is stored even when unchanged. Only an actual change clears any
				// adjustment and asks the parent to resync.
				opi.SetBaseSettlementAmount(payAmount);
				if (payAmount != prevPaymentAmount)
				{
					opi.ClearAdjustment();
					mParent.NotifyState(RESYNC_STATE);
				}

				// The discount cells are refreshed from the item after the new settlement is
				// stored.
				if (opi.HasBaseDiscountAmount())
				{
				    mGrid.SetCellValue(GR_DISCOUNTAMOUNT_COL, mPos, opi.GetBaseDiscountAmount());
				    mGrid.SetCellValue(GR_DISCOUNT_COL, mPos, opi.GetPercentDiscountForDisplay());
				}
				else
				{
				    mGrid.SetCellValue(GR_DISCOUNTAMOUNT_COL, mPos, "");
				    mGrid.SetCellValue(GR_DISCOUNT_COL, mPos, "");
				}
            }
		}
		else if (col == GR_DISCOUNT_COL)
		{
			// do nothing
		}
		else if (col == GR_DISCOUNTAMOUNT_COL) // discount
		{
			using (VFixed discountAmount = new VFixed(FixedHelper.GetDbFixed(value)))
			using (VFixed prevDiscountAmount = new VFixed(opi.GetBaseDiscountAmount()))
			using (VFixed settlementAmount = new VFixed(opi.GetBaseSettlementAmount()))
			using (VFixed opiOpenAmount = new VFixed(opi.GetBaseOpenAmount()))
			{
				// normalize to negative if OI is credit.
				if (opiOpenAmount < 0)
				{
					using (VFixed temp = new VFixed (discountAmount))
					{
					if (temp > 0)
					{
						using (VFixed discountAmountTemp = new VFixed(discountAmount))
							discountAmount.op_Assign(-discountAmountTemp);
	
							value = "-" + value;
						}
					}
				}

				// The discount is capped at the settlement by magnitude and then takes the
				// settlement's value. For example, with settlement -30 on a credit item, an entry
				// of 50 becomes -50 and then -30.
				using (VFixed absA = settlementAmount.abs())
				using (VFixed absB = discountAmount.abs())
				{
				    if (absB > absA)
				    {
				    	discountAmount.op_Assign(settlementAmount);
			        }
		        }

				opi.SetBaseDiscountAmount(discountAmount);				
				Int32 dec = 0;
				VFormatType Format = default(VFormatType);
				// The cell text is rebuilt from the stored discount using the decimal count
				// GridGetFormat gives for this column.
				GridGetFormat(col,row, ref Format, ref dec);				
				value = FixedHelper.GetViewFixed(discountAmount.op_Subscript(dec)).ToString();
				if (discountAmount != prevDiscountAmount)
				{
					opi.ClearAdjustment();
					mParent.NotifyState(RESYNC_STATE);
				}
			}
		}

		// This refills the whole row, so every cell shows the item's current values whichever
		// column was edited.
		FillData();
		mParent.SetPrivateChanged();
}
public virtual void DataChanged(BaseWrapper.VString currencyCode) {
	int tmp = mPos;
	
	if (mBos != null)
	{
		// mPos serves as the loop variable because GetSelected reads it. The saved value is put
		// back after the loop.
		for (mPos = 0; mPos < mBos.Count; mPos ++)
		{
			PersonalAccWrapper.InvoiceAllocationOpenItem lOpi = GetSelected();
			if (currencyCode == lOpi.GetOriginalCurrencyCode())
			{
				// Each matching row gets a fresh rate seeded with 1, which the parent's currency
				// maintainer fills in. If that fails, the loop stops: rows already done keep their
				// new rate and later rows are left unchanged.
				FrameworkWrapper.ConversionRate crate;
				using (VFixed aFixed = new VFixed(1))
					crate = new FrameworkWrapper.ConversionRate(aFixed, false);

				if (!mParent.mCurrencyMaintainer.GetRate(currencyCode, crate))
					break;
				lOpi.SetConversionRate(crate);
			}
		}
		mPos = tmp;
 	}
}
public override void NextState(Int32 stateId) {
	// NEXT_STATE moves to the history state only for an enabled view with a nonempty list, and
	// only when the selected row is neither a remainder nor new. Other ids go to the base class.
	if (stateId == StateNavigation.NEXT_STATE) {
		if (!mViewDisabled &&
			mParent.IsStateEnabled(StateNavigation.HISTORY_STATE) &&
			mBos != null &&
			mBos.Count > 0)
		{
			if (!GetSelected().HasRemainderOpenItem())
			{
				if (!GetSelected().IsNew())
				{
					// The selected item is recorded on the data before the switch, so the history
					// state works on this row.
					mDataSource.GetSelectedData().mCurrentOpenItem = GetSelected();
					mParent.NextState (StateNavigation.HISTORY_STATE);
				}
			}
		}
	} 
	else 
	{
		base.NextState (stateId);
	}
}
public void ShowAddress() {
    
    	if (GetSelected().HasPostalAddress ())
    	{
			mParent.ShowAddress (GetSelected().GetPostalAddress());
    	}
}
public override void GridCheckBoxClick(Int32 aCol, Int32 aRow, bool state) {
	if (mBos == null)
		return;

	if (mDocumentController.IsInUpdate())
		return;
		
	switch (aCol)
	{
		case GR_FOREIGNPOSTED_COL :
		case GR_SELECTED_COL :
			
			if (aCol == GR_SELECTED_COL)
			{
				PersonalAccWrapper.InvoiceAllocationOpenItem opi = GetPos(aRow);
				
				using (VFixed prevAmount = new VFixed(opi.GetForeignSettlementAmount()))
				using (VFixed temp = new VFixed(0))
				{
					if (state)
					{
						Boolean discAmountSameAsSettAmount = false;
	
						// Checking settles the whole amount in the item's original currency. The
						// amount is the return payment for an allocated payment, otherwise the
						// open amount, less the discount for that amount rounded in that currency.
						// For example, open 100 with a discount of 2 settles 98 and records a
						// discount of 2.
						if (opi.IsAllocatedPayment())
							temp.op_Assign(opi.GetReturnPaymentAmount());
						else
							temp.op_Assign(opi.GetForeignOpenAmount ()); // complete settlement in inv open currency		
	
						Decimal discount = opi.GetDiscountForAmount(temp).ToDecimal();
						using (VFixed roundedDiscount = new VFixed (opi.GetOriginalCurrency().RoundAmount(discount)))
						{
							// Any adjustment is cleared before the new discount and settlement are
							// set.
							opi.ClearAdjustment();
							opi.SetForeignDiscountAmount(roundedDiscount, discAmountSameAsSettAmount);

							using( VFixed tmp1 = new VFixed(temp))
							using( VFixed tmp2 = new VFixed(roundedDiscount))
								temp.op_Assign(tmp1 - tmp2);
						}
						
						opi.SetForeignSettlementAmount(temp, discAmountSameAsSettAmount);
					}
					else
					{
						// Unchecking sets the foreign settlement to zero, passing true for the
						// flag instead of false.
						Boolean discAmountSameAsSettAmount = true;
						
						opi.SetForeignSettlementAmount(temp, discAmountSameAsSettAmount);
					}
	
					// The comparison is in foreign currency, against the settlement the item had
					// before the click.
					if (temp != prevAmount)
					{
						mParent.NotifyState(RESYNC_STATE);
					}
					
					Int32 lPos;
					// FillData writes only the row at mPos, so mPos points at the clicked row for
					// the refill and is restored afterward.
					lPos = mPos;
					mPos = aRow;
					FillData();
					mParent.SetPrivateChanged();
					EnableSave();
					mPos = lPos;
				}
		}
		else
		{
			// clear adjustment on writeoff and currency change
			if (state == false)
			{
				// Unchecking the write-off box clears that row's adjustment, resyncs and marks the
				// change. Checking it instead records the row as the data's current open item
				// before the adjustment below starts.
				InvoiceAllocationOpenItem opi;
				opi = GetPos(aRow);
				opi.ClearAdjustment();
			
				mParent.NotifyState(RESYNC_STATE);
				mParent.SetPrivateChanged();
			}
			else
			{
				// set rate changeable				
				mDataSource.GetSelectedData().mCurrentOpenItem = GetPos(aRow);
			}
		
			EnableSave();
			using (VarCom10.Guard guard = new Guard(mDocumentController))
			{
				Int32 lOldPos;
				Boolean HasFC;
				lOldPos = mPos;
				// This refreshes the write-off, residue and checked cells on every row. Unlike
				// FillData, the checked state here ignores whether the item is a remainder.
				for (mPos = 0; mPos < mBos.Count; mPos ++)
				{
					mGrid.SetCellValue(GR_FOREIGNPOSTED_COL, mPos, GetSelected().HasAdjustment());
					mGrid.SetCellValue(GR_BASERESIDUE_COL, mPos, GetSelected().GetBaseResidue());	
							
					HasFC = (mGrid.GetCellValueAsFixed(GR_PAYMENTAMOUNT_COL, mPos) != new VFixed(0) ||
																mGrid.GetCellValueAsBool (GR_FOREIGNPOSTED_COL,mPos));
					mGrid.SetCellValue(GR_SELECTED_COL, mPos, HasFC);
				}
				
				mPos = lOldPos;
			}

			mParent.SetPrivateChanged();
			EnableSave();
		
			mDocumentController.UpdateActions();

			// Only checking starts an adjustment, with rate changes allowed as IsRateChangeAble
			// decides for the clicked row.
			if (state)
			{
				mDataSource.GetSelectedData().mRateChangeable = IsRateChangeAble(aRow);				
				mParent.DoCurrentAdjustment();				 				
			}		
			
		}
		break;
	}
}
/// <summary>
/// When the type is known, a row in the same currency as the first entry of mPROpenItems cannot
/// change rate. Neither can a base-currency row, nor any row when the exchange rate is negotiated.
/// </summary>
public bool IsRateChangeAble (Int32 pos) {
	if (mBos == null)
		return false;
	
	if (!mDataSource.GetSelectedData().mTypeUnkown)
    	if (mBos[pos].GetOriginalCurrencyCode() == mDataSource.GetSelectedData().mPROpenItems[0].GetOriginalCurrencyCode())
    		return false;
	
	using (VString baseCurrencyCode = new VString(mParent.GetBaseCurrency().Code))
	{
	 	if (mBos[pos].GetOriginalCurrencyCode() == baseCurrencyCode)
	 		return false;
	}
	
	if (mDataSource.GetSelectedData().mIsNegotiatedExchangeRate)
		return false;

	return true;
}
public override bool IsCompanySelectable() {
	return false;
}
public override void DisableView() {
    mViewDisabled = true;
}
public override void EnableView (bool b) {
    mViewDisabled = false;
}
public override bool SetSelected(Int32 pos) {
	bool _ret = false;

	// Reselecting the current row returns true without saving or refreshing.
	if (pos == mPos)
		return true;

	if (mBos == null || mBos.Count <= 0)
		return _ret;

	// While the controller is in update, nothing moves and false is returned.
	if (!mDocumentController.IsInUpdate())
	{
		try
		{
	    	// Pending changes on the old row are saved if ShouldSave agrees; otherwise the item is
	    	// reset and the flag cleared. Either way the old row is refilled before the selection
	    	// moves.
	    	if (this.mChanged) 
	    	{
	    		if (ShouldSave())
	    		{
	    			CheckValues();
	    			RetrieveData();
	    			Save();
	    		}
	    		else
	    		{
					GetSelected().ResetBo();
	    			mChanged = false;
	    		}
	    		
	    		FillData();
	    	}
	
	        
	        using (VarCom10.Guard guard = new Guard (mDocumentController))
	        {
	            // Positions past the end clamp to the last row; for example, 9 with 5 rows selects
	            // 4. Negative positions are not clamped here.
	            if (pos > (mBos.Count - 1))
					mPos = mBos.Count - 1;
		        else
					mPos = pos;
	
	            mGrid.SelectRow(mPos);
	
	            if (ShouldSetBoInterface())
	            {
	            	mDocumentController.SetBoInterface(GetSelected());
	            }
	                        
	            mDocumentController.UpdateActions();
	            
	     		_ret = true;
	        }
		}
	    catch (InternalException)
	    {
	    	_ret = false;
	    }
	    catch (VException e)
	    {
	    	GeneralExceptionHandler(e);
	    	_ret = false;
	    }
	}

	return _ret;
}
public override void CheckAndSetState() {
}
public override void GridSortingFinished(Int32 col) {
	if (mBos == null)
		return;

	if (mDocumentController.IsInUpdate())
		return;
		
	using (BaseWrapper.VFixed runningWorth = new BaseWrapper.VFixed(0))
	{
		// oh, I have to do a bit of sorting here
		for (Int32 i = 0; i < mBos.Count; ++i)
		{
	    	
	    	// Rows are walked in view order and mapped to their data index, so sort numbers follow
	    	// the new display order; for example, the third shown row gets 2. New items get no
	    	// number.
	    	if (!mBos[mGrid.ViewToDataRowIndex(i)].IsNew())    	
	    	{
	    		mBos[mGrid.ViewToDataRowIndex(i)].SetSortNo((Int16)i);
    		
    			// When the type is known, base open amounts are summed in view order and each row
    			// shows the total so far, with new items adding nothing. For example, amounts 100
    			// then -30 show 100 and 70.
    			if (!mDataSource.GetSelectedData().mTypeUnkown)
    			{
        			PersonalAccWrapper.InvoiceAllocationOpenItem opi = mBos[mGrid.ViewToDataRowIndex(i)];
        			
        			using (BaseWrapper.VFixed aFixed = new VFixed (opi.GetBaseOpenAmount()))
                	using (BaseWrapper.VFixed runningWorthUntil = new VFixed(runningWorth))
        				runningWorth.op_Assign(runningWorthUntil + aFixed);
        				
    	    		mGrid.SetCellValue(GR_RUNNING_SUM, mGrid.ViewToDataRowIndex(i), runningWorth);
    	    	}	
			
			}
		}
		
	}
}
public override void ClearBos() {
		// The grid is disabled while the list is deleted and the grid emptied, then returned to
		// its prior enabled state.
		bool enabled = mGrid.Enabled;
		mGrid.Enabled = false;

		// clear vector then empty bo list
		VarCom10.NetHelpers.delVec<PersonalAccWrapper.InvoiceAllocationOpenItem>(ref mBos);
		mBos = null;
		mPos = - 1;

		using (VarCom10.Guard aGuard = new Guard(mDocumentController))
		{
			mGrid.Empty();
			mGrid.Enabled = enabled;
		}
}

    	
    	/// <summary>
    	/// Detaches this state from the grid before disposing the three string lists and dropping
    	/// the row list.
    	/// </summary>
    	private void DisposeResources() {
    	mGrid.SetState(null);
    	mTransactionTypeStringList?.Dispose();
    	mOpenItemTypeStringList?.Dispose();
    	mGainLossList?.Dispose();
    		
    	mBos = null;
    }

    	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing) {
			// base.Dispose(true) runs in finally, so base cleanup still happens if
			// DisposeResources throws.
			if(disposing) {
	try {
		DisposeResources();
	} finally {
	  base.Dispose(true);
	}
			} else base.Dispose(false);
		}



		public override TVTranslator GetTranslator() {
			TVTranslator result = mFrame.VTranslator1;
			return result;
		}

		// grid columns

		private const Int32 GR_REF_COL = 0;
		private const Int32 GR_SORTNO_COL = 1;
		private const Int32 GR_DATE_COL = 2;
		private const Int32 GR_DUE_DATE_COL = 3;
		private const Int32 GR_OVERDUE_COL = 4;
		private const Int32 GR_TYPE_COL = 5;
		private const Int32 GR_NOTE_COL = 6;
		private const Int32 GR_CURRENCY_COL = 7;
		private const Int32 GR_ORIGINAL_COL = 8;
		private const Int32 GR_OPEN_COL = 9;
		private const Int32 GR_BASE_COL = 10;
		/// <summary>
		/// Shares index 10 with GR_BASE_COL: one grid column shows the base settlement and also
		/// takes the payment entry.
		/// </summary>
		private const Int32 GR_PAYMENTAMOUNT_COL = 10;
		private const Int32 GR_DISCOUNT_COL = 11;
		private const Int32 GR_DISCOUNTAMOUNT_COL = 12;
		private const Int32 GR_GAINLOSS_COL = 13;
		private const Int32 GR_GAINLOSS_AMOUNT_COL = 14;
		private const Int32 GR_BASERESIDUE_COL = 15;
		private const Int32 GR_FOREIGNPOSTED_COL = 16;
		private const Int32 GR_SELECTED_COL = 17;
		private const Int32 GR_PALIST_COL = 18;
		private const Int32 GR_PACODE_COL = 19;
		private const Int32 GR_PASHORTNAME_COL = 20;
		private const Int32 GR_PANAME_COL = 21;
		private const Int32 GR_PACONTROLCODE_COL = 22;
		private const Int32 GR_PACONTROLSHORTNAME_COL = 23;
		private const Int32 GR_PROCESS_ID_COL = 24;
		private const Int32 GR_DUNNING_COL = 25;
		private const Int32 GR_SEQ_COL = 26;
		private const Int32 GR_IS_BOOKED_COL = 27;
		private const Int32 GR_TRANS_DATE = 28;
		private const Int32 GR_FY_COL = 29;
		private const Int32 GR_RUNNING_SUM = 30;

		// string list positions

		private const Int32 CUSTOMERS_POS = 0;
		private const Int32 SUPPLIERS_POS = 1;
		/// <summary>
		/// These are positions in mGainLossList as filled by the constructor.
		/// </summary>
		private const Int32 LOSS_POS = 0;
		private const Int32 GAIN_POS = 1;

		/// <summary>
		/// Passed to the parent's NotifyState after an amount or adjustment changes.
		/// </summary>
		private const Int32 RESYNC_STATE = 0;

		private TVBaseCurrencyOIListFrame mFrame;
        /// <summary>
        /// GetId returns this value as the state's id.
        /// </summary>
        public static String STATE_ID = "BaseCurrencyOIListState";
		private InvoiceAllocationDetailState mParent;

		// data

        private DataSource <PersonalAccWrapper.InvoiceAllocation, InvoiceAllocationData> mDataSource;

        // string lists

        private NomledgerStringLists.TransactionTypeStringList  mTransactionTypeStringList;
        private VPersonalAccStringLists.OpenItemTypeStringList  mOpenItemTypeStringList;
        private TTntStringList  mGainLossList;

		/// <summary>
		/// Set by DisableView and cleared by EnableView. While it is set, UpdateActions disables
		/// both actions, no cell is editable and NEXT_STATE does nothing.
		/// </summary>
		Boolean mViewDisabled;

	}
}
