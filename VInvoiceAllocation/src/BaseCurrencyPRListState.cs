/*
 * Shows the payment/receipt open items of the selected invoice allocation in base currency, one
 * grid row per item. Rows come from the data source's selected allocation and are refreshed by
 * Initialize. FillData writes each item's fields into fixed numbered grid columns. Only the
 * adjustment checkbox in column 11 can be edited. Checking it stores the item as the allocation's
 * current open item and asks the parent detail state to make the adjustment, and unchecking it
 * clears the adjustment and notifies a balance change. The mViewDisabled flag and the parent's
 * history-state setting decide whether detail navigation and the address action are available.
 */
using System;
using System.Text;

using VarCom10;
using BaseWrapper;
using BasicCostingWrapper;
using PersonalAccWrapper;
using NomledgerWrapper;
using NomledgerStringLists;

namespace VInvoiceAllocation {
    /// <summary>
    /// A list state over InvoiceAllocationOpenItem rows with no extra per-list data; its VString
    /// change listener method does nothing.
    /// </summary>
    public class BaseCurrencyPRListState: VListState<InvoiceAllocationOpenItem, VarCom10.EmptyData>,
                                      DataChangedListenerInterface<VString> {

        /// <summary>
        /// The ID of this state, which is used from outside to identify this state.
        /// </summary>
        public static string STATE_ID = "BaseCurrencyPRListState";


        /// <summary>
        /// Header texts for grid columns 6 and 7: indexes 0 and 2 serve receipts, 1 and 3 serve
        /// payments, and TranslationStarted picks one pair.
        /// </summary>
        TTntStringList mTextList = new TTntStringList();

        TVBaseCurrencyPRListFrame mFrame;
        VDocumentController mController;

        /// <summary>
        /// The owning detail state; it supplies the personal account type labels, the history-state
        /// check, saving, address display and the adjustment step.
        /// </summary>
        InvoiceAllocationDetailState mParent;
        DataSource<InvoiceAllocation, InvoiceAllocationData> mDataSource;

        /// <summary>
        /// Names each transaction type other than buying and selling for the Type column.
        /// </summary>
        TransactionTypeStringList mTransactionTypeStringList;

        /// <summary>
        /// Index 0 is the invoice label and index 1 the credit note label; FillData picks one by
        /// the item's open item type.
        /// </summary>
        TTntStringList mInvoiceCreditNoteList = new TTntStringList();

        /// <summary>
        /// Index 0 is "Loss" and index 1 is "Gain"; FillData picks by the sign of the gain/loss
        /// amount.
        /// </summary>
        TTntStringList mGainLossList = new TTntStringList();

        // Whether the view is disabled
        bool mViewDisabled;

        /// <summary>
        /// Detaches the grid from this state first, then disposes the string lists and drops the
        /// row list.
        /// </summary>
        void ReleaseResources() {
            mGrid.SetState(null);
            if(mTransactionTypeStringList != null) {
                mTransactionTypeStringList.Dispose();
            }
            if(mInvoiceCreditNoteList is IDisposable) {
                mInvoiceCreditNoteList.Dispose();
            }
            if(mGainLossList is IDisposable) {
                mGainLossList.Dispose();
            }
            mBos = null;
        }
        /// <summary>The payment/receipt in base currency of the detail page (parent).</summary>
        public BaseCurrencyPRListState(TVBaseCurrencyPRListFrame frame, VDocumentController controller, DataSource<InvoiceAllocation, InvoiceAllocationData> dataSource, InvoiceAllocationDetailState parent)
            : base(frame.Grid, controller) {
            mFrame = frame;
            mController = controller;
            mDataSource = dataSource;
            mParent = parent;
            // The lists are filled in a fixed order because callers read them by position;
            // reordering these Add calls would swap labels on screen.
            mTransactionTypeStringList = new TransactionTypeStringList();
            mTextList.Add("Receipt");
            mTextList.Add("Payment");
            mTextList.Add("Receipt residue");
            mTextList.Add("Payment residue");
            mInvoiceCreditNoteList.Add("Invoice");
            mInvoiceCreditNoteList.Add("Credit note");
            mGainLossList.Add("Loss");
            mGainLossList.Add("Gain");
        }

        /// <summary>The payment/receipt of the allocation (none while its type is unknown).</summary>
        public override System.Collections.Generic.List<InvoiceAllocationOpenItem> GetBos() {
            // No rows when no allocation is selected or its type is still unknown; otherwise the
            // state works on the allocation's own list.
            InvoiceAllocationData data = mDataSource.GetSelectedData();
            return data == null || data.mTypeUnkown ? null : data.mPROpenItems;
        }

        public override TVTranslator GetTranslator() {
            TVTranslator result = mFrame.VTranslator1;
            return result;
        }
        /// <summary>
        /// Binds the frame and the grid to this state before loading, so the grid reads its cells
        /// and formats from here.
        /// </summary>
        public override void Initialize() {
            //Container the lowlevel grid and provides an interface to it
            mFrame.SetState(this);

            //The lowlevel grid itself. Change it if you change the type of the grid
            mGrid.SetState(this);


            // remember the current position so we can restore it
            int position = -2;
            if(mBos != null) {
                position = mPos;
            }

            Load();

            // only restore the position if we had one
            if(position != -2) {
                mPos = position;
                mGrid.SelectRow(mPos);
            }
            
            if(!IsValid()) {
                mPos = -1;
            }
            // if there are fewer rows than last time, make sure the position is not beyond the end
            if(mPos >= mBos.Count) {
                mPos = -1;
            }
            // Lets the controller recompute its actions after the selection may have moved.
            mController.UpdateActions();
        }

        // Fills the current row from the current business object.
        public override void FillData() {
            InvoiceAllocationOpenItem selected = null;

            mGrid.EditorMode = false;

            VFixed gainLossAmount = null;

            if(!IsValid()) {
                return;
            }
            // All cell writes happen inside a Guard on the document controller, and the using
            // block releases it even if a getter throws.
            using(VarCom10.Guard g = new VarCom10.Guard(mDocumentController)) {
                selected = GetSelected();

                // A dunning grade of zero leaves column 20 untouched.
                if(selected.GetDunningGrade() != 0) {
                    mGrid.SetCellValue(20, mPos, selected.GetDunningGrade());
                }

                mGrid.SetCellValue(19, mPos, selected.GetProcessId());	// (hidden) ProcessId


                mGrid.SetCellValue(0, mPos, selected.GetReferenceNumber());	// Invoice/Credit note No
                mGrid.SetCellValue(21, mPos, selected.GetSequenceNumber());   // Sequence Number - hidden
                mGrid.SetCellValue(22, mPos, selected.IsInCorpAcc());       // Ledger type
                mGrid.SetCellValue(1, mPos, selected.GetDocumentDate());	// Document Date
                mGrid.SetCellValue(2, mPos, selected.GetValueDate()); 	// value date
                mGrid.SetCellValue(23, mPos, selected.GetTransactionDate());	//(hidden) Transaction date
                mGrid.SetCellValue(24, mPos, selected.GetFinancialYearCode());    // (hidden) Financial Year/Accounting Period
                // Buying and selling items show Invoice or Credit note from their open item type,
                // and any other open item type leaves column 3 unwritten. All other transaction
                // types show the transaction type's own name.
                if(selected.GetTransactionType() == TransactionTypeEnum.BUYING
                   || selected.GetTransactionType() == TransactionTypeEnum.SELLING) {
                    if(selected.GetOpenItemType() == OpenItemTypeEnum.INVOICE) {
                        mGrid.SetCellValue(3, mPos, mInvoiceCreditNoteList.Strings[0]);
                    } else if(selected.GetOpenItemType() == OpenItemTypeEnum.CREDIT_NOTE) {
                        mGrid.SetCellValue(3, mPos, mInvoiceCreditNoteList.Strings[1]);
                    }
                } else {
                    mGrid.SetCellValue(3, mPos, mTransactionTypeStringList.GetString(selected.GetTransactionType()));
                } // Type
                mGrid.SetCellValue(4, mPos, selected.GetNote(), true);	// Note
                // Every row shows the same currency code, the base currency of the selected
                // allocation.
                mGrid.SetCellValue(5, mPos, mDataSource.GetSelectedData().mBaseCurrency.Code);
                mGrid.SetCellValue(6, mPos, selected.GetBaseOriginalAmount());	// Original Amount
                mGrid.SetCellValue(7, mPos, selected.GetBaseOpenAmount());	// Payment
                // The label follows the sign: 12.50 gives "Gain", and -3 or exactly 0 gives "Loss"
                // because only amounts above zero count. Column 9 keeps the signed amount, and
                // both columns are blanked when the item has no gain/loss.
                if(selected.HasGainLossAmount()) {
                    gainLossAmount = new VFixed(selected.GetGainLossAmount());
                    if(gainLossAmount > 0) {
                        mGrid.SetCellValue(8, mPos, mGainLossList.Strings[1]);
                    } else {
                        mGrid.SetCellValue(8, mPos, mGainLossList.Strings[0]);
                    }
                    mGrid.SetCellValue(9, mPos, selected.GetGainLossAmount());
                } else {
                    mGrid.SetCellValue(8, mPos, "");
                    mGrid.SetCellValue(9, mPos, "");
                }
                mGrid.SetCellValue(10, mPos, selected.GetBaseResidue());	// Residue
                mGrid.SetCellValue(11, mPos, selected.HasAdjustment());	// Adjustment done

                mGrid.SetCellValue(12, mPos, selected.IsOk());  // Ok

                // Customers get label 0 of the parent's personal account type list; every other
                // account gets label 1.
                if(selected.IsCustomer()) {
                    mGrid.SetCellValue(13, mPos, mParent.GetPersonalAccountTypeStringList().Strings[0]); // type
                } else {
                    mGrid.SetCellValue(13, mPos, mParent.GetPersonalAccountTypeStringList().Strings[1]); // type
                }
                mGrid.SetCellValue(14, mPos, selected.GetPersonalAccountCode());
                mGrid.SetCellValue(17, mPos, selected.GetPersonalAccountControlAccountCode());
                mGrid.SetCellValue(18, mPos, selected.GetPersonalAccountControlAccountShortName());
                mGrid.SetCellValue(15, mPos, selected.GetPersonalAccountShortAddress());
                mGrid.SetCellValue(16, mPos, selected.GetPersonalAccountName());   // Desc - hidden
            }
        }

        public override void RetrieveData() {
        }

        public override string GetId() {
			return STATE_ID;
        }

        // Updates the Controller Actions, primarily Detail/Show Address
        public override void UpdateActions() {
            // Detail needs an enabled view, a valid row and a parent that permits the history
            // state. Show Address also needs a postal address on the selected item.
            if(!mViewDisabled && IsValid() && mParent.IsStateEnabled(StateNavigation.HISTORY_STATE)) {
                // Detail
                mFrame.DetailAction.Enabled = true;
                // Show Address
                mFrame.ShowAddressAction.Enabled = GetSelected().HasPostalAddress();

            }
            else {
                mFrame.DetailAction.Enabled = false;
                mFrame.ShowAddressAction.Enabled = false;
            }
        }

        /// <summary>
        /// Passes the save request on to the parent so the detail page's save state follows changes
        /// made in this list.
        /// </summary>
        public override void EnableSave() {
            base.EnableSave();
            mParent.EnableSave();
        } // state was changed 

        //The grid functions
        public override void GridGetFormat(int column, int row, ref VFormatType Format, ref int  DecimalPlaces) {
            // Invalid rows, or a state with no selected allocation, stay formatted as plain
            // strings.
            Format = VFormatType.STRING;
            if(IsValid(row) && mDataSource.GetSelectedData() != null) {
                switch(column) {
                case 1: /*Document Date*/
                case 2: /*Value Date*/
                case 23:/*Transaction Date*/
                    Format = VFormatType.DATE; break;
                case 6: /*Original Amount*/
                case 7: /*Payment*/
                case 9: /*Gain/Loss*/
                case 10: /*Residue*/
                    Format = VFormatType.MONEY;
                    // The currency's DecimalPlaces is negated and then floored at zero. For
                    // example, -2 gives 2 places, while 2 gives -2 and is clamped to 0.
                    DecimalPlaces = -mDataSource.GetSelectedData().mBaseCurrency.DecimalPlaces;
                    if(DecimalPlaces<0) {
                        DecimalPlaces = 0;
                    }
                    break;
                case 11: /*Adjustment*/
                case 12: /*Ok*/
                case 22: /*Is in Corporate Accounts*/
                    Format = VFormatType.INTEGER; break;
                default: Format = VFormatType.STRING; break;
                }
            }
        }

        /// <summary>
        /// Column 11 is the only editable cell. An item that has an adjustment can always be
        /// unticked; one without an adjustment can be ticked only while its base residue is
        /// non-zero, so a residue of 0 makes the cell read-only.
        /// </summary>
        public override bool GridIsCellEditable(int column, int row) {
            bool result;
            InvoiceAllocationOpenItem item = null;
            if(!IsValid(row)) {
                result = false;
            } else if(mViewDisabled || !mGrid.Enabled) {
                result = false;
            } else if(mBos == null || (mBos.Count <= 0)) {
                result = false;
	        } else {
	           item = mBos[row];
               switch(column) {
				case 11: /*Adjustment*/
				   if(item.HasAdjustment()) {
				       result = true;
				   } else {
				       result = item.GetBaseResidue() != 0;
				   }
				   break;
				default:
				   result = false;
				   break;
				}
			}
			return result;
        }

        /// <summary>
        /// Dates and checkboxes are centred and amounts are right-aligned. Any other column,
        /// including gain/loss column 9, falls through to left alignment.
        /// </summary>
        public override System.Windows.Forms.DataGridViewContentAlignment GridGetAlignment(int column, int row) {
            System.Windows.Forms.DataGridViewContentAlignment align;
            switch(column) {
                case 1 /*Date*/:
                case 2 /*Value Date*/:
                case 23 /*Transaction Date*/:
				case 11:/*Adjustment*/
                case 12:/*Ok*/
                    align = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                    break;
                case 6: /*Original Amount*/
                case 7: /*Payment*/
                case 10: /*Residue*/
                    align = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    align = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    break;
            }
            return align;
        }

        public override void GridDataChanged(int column, int row) {
        }

        /// <summary>
        /// Always false for this list.
        /// </summary>
        public override bool ShouldSetBoInterface() {
            bool result = false;


            return result;
        }

        public virtual void DataChanged(VString data) {
        }

        /// <summary>
        /// A NEXT_STATE request opens the parent's history state for the selected open item. It
        /// stores that item first, and does nothing when the view is disabled, the history state is
        /// not enabled or the list is empty. Every other id goes to the base navigation.
        /// </summary>
        public override void NextState(int stateId) {
            if(stateId == StateNavigation.NEXT_STATE) {
                if(!mViewDisabled && mParent.IsStateEnabled(StateNavigation.HISTORY_STATE)) {
                    if(mBos != null && mBos.Count > 0) {
                        // Remember the current account
                        mDataSource.GetSelectedData().mCurrentOpenItem = GetSelected();
                        mParent.NextState(StateNavigation.HISTORY_STATE);
                    }
                }
            } else {
                base.NextState(stateId);
            }
        }
        /// <summary>
        /// Does nothing when the selected item has no postal address.
        /// </summary>
        public void ShowAddress() {
        	if (GetSelected().HasPostalAddress()){
        		mParent.ShowAddress(GetSelected().GetPostalAddress());
        	}
        }
		
        /// <summary>
        /// Returns at once while the controller reports an update in progress, so cell writes made
        /// during an update do not run this handler.
        /// </summary>
        public void DoCheckBox(int aCol, int aRow, bool state) {
            if(mController.IsInUpdate()) {
                return;
            }
			// Grid cell indexes are converted to data indexes before GetPos and the column switch
			// use them.
			int row = mFrame.Grid.CellToDataRowIndex(aRow);
			int col = mFrame.Grid.CellToDataColumnIndex(aCol);
            switch(col) {
            case 11:
                // Unticking clears the adjustment at once and tells the parent the balance
                // changed. Ticking only records the item as current, and the adjustment itself
                // runs at the end of this case.
                if(!state) {
                    GetPos(row).ClearAdjustment();
                    mParent.NotifyState(StateChangeIds.BALANCE_CHANGED);
                } else {
                    mDataSource.GetSelectedData().mCurrentOpenItem = GetPos(row);
                }
                this.mChanged = true;
                // GetSelected reads mPos, so mPos serves as the loop cursor while residue,
                // adjustment and Ok are rewritten for every row. The saved selection is then
                // restored.
                int position = mPos;
                using(VarCom10.Guard g = new VarCom10.Guard(mController)) {
                    for(mPos = 0; mPos < mBos.Count; mPos++) {
                        mGrid.SetCellValue(10, mPos, GetSelected().GetBaseResidue());	// Residue
                        mGrid.SetCellValue(11, mPos, GetSelected().HasAdjustment());	// Adjustment done
                        mGrid.SetCellValue(12, mPos, GetSelected().IsOk());  // Ok
                    }
                    mPos = position;
                }
                // Marks the page for saving before the actions are recomputed.
                EnableSave();
                mController.UpdateActions();
                // For a tick, the allocation's rate is made unchangeable before the parent
                // performs the adjustment on the stored current open item.
                if(state) {
                    mDataSource.GetSelectedData().mRateChangeable = false;
                    mParent.DoCurrentAdjustment();
                }
                break;
            default: break;
            } // switch
        }


        /// <summary>
        /// Both notifications rewrite the same four columns (residue, Ok, adjustment, gain/loss
        /// amount), but only for the selected row.
        /// </summary>
        public override void NotifyState(int id) {
            switch(id) {
            case StateChangeIds.BALANCE_CHANGED:
                using(VarCom10.Guard g = new VarCom10.Guard(mDocumentController)) {
                    mGrid.SetCellValue(10, mPos, GetSelected().GetBaseResidue());
                    mGrid.SetCellValue(12, mPos, GetSelected().IsOk());
                    mGrid.SetCellValue(11, mPos, GetSelected().HasAdjustment());
                    mGrid.SetCellValue(9, mPos, GetSelected().GetGainLossAmount());
                }
                break;
            case StateChangeIds.AC_GAINLOSS_CHANGED:
                using(VarCom10.Guard g = new VarCom10.Guard(mDocumentController)) {
                    mGrid.SetCellValue(10, mPos, GetSelected().GetBaseResidue());
                    mGrid.SetCellValue(12, mPos, GetSelected().IsOk());
                    mGrid.SetCellValue(11, mPos, GetSelected().HasAdjustment());
                    mGrid.SetCellValue(9, mPos, GetSelected().GetGainLossAmount());
                }
                break;
            default:
                break;
            }
        }

        /// <summary>
        /// Resets to no list and no row, then empties the grid inside a Guard.
        /// </summary>
        public override void ClearBos() {
            mBos = null;
            mPos = -1;
            using(VarCom10.Guard handler = new VarCom10.Guard(mDocumentController)) {
                mGrid.Empty();
            }
        }
        public override bool IsCompanySelectable() {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Only sets the flag read by UpdateActions, GridIsCellEditable and NextState.
        /// </summary>
        public override void DisableView() {
            mViewDisabled = true;
        }
        /// <summary>
        /// Clears the flag whatever the argument is.
        /// </summary>
        public override void EnableView(bool b) {
            mViewDisabled = false;
        }

        public override void CheckAndSetState() {
        }

        /// <summary>
        /// Down payment request allocations use the payment header pair (indexes 1 and 3); all
        /// others use the receipt pair (indexes 0 and 2).
        /// </summary>
        public override void TranslationStarted() {
            if(mParent.GetDownPaymentRequestAllocationForm()) {
                mFrame.Grid_column_6.HeaderText = mTextList.Strings[1];
                mFrame.Grid_column_7.HeaderText = mTextList.Strings[3];
            }
            else {
                mFrame.Grid_column_6.HeaderText = mTextList.Strings[0];
                mFrame.Grid_column_7.HeaderText = mTextList.Strings[2];
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing) {
	        if(disposing) {
	           // The finally block makes base.Dispose(true) run even if releasing this state's
	           // resources throws.
	           try {
	               ReleaseResources();
	           } finally {
	               base.Dispose(true);
	           }
	        } else {
	           base.Dispose(false);
	        }
	    }
	} // Class BaseCurrencyPRListState
} // Namespace VInvoiceAllocation
