/*
 * Shows in a grid the foreign-currency payment or receipt open items of the invoice allocation
 * selected in the data source. Only the note and the adjustment checkbox can be changed.
 * Initialize loads the list from GetBos, and FillData writes one row, the one at mPos. NotifyState
 * and DoCheckBox rewrite the residue, OK and adjustment cells after the allocation changes. Edits
 * are passed to the parent detail state through SetPrivateChanged, EnableSave and
 * DoCurrentAdjustment, and the parent decides through IsStateEnabled whether the history view can
 * be opened. Grid writes run inside a Guard on the document controller, and the edit handlers
 * return at once while the controller reports IsInUpdate.
 */
using System;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using VarCom10;
using NomledgerStringLists;

namespace VInvoiceAllocation
{
	public class ForeignCurrencyPRListState : VListState<InvoiceAllocationOpenItem, EmptyData>, DataChangedListenerInterface<VString>
	{
		/// <summary>
		/// Holds four column captions. TranslationStarted reads indices 0 and 2 or 1 and 3 for
		/// columns 6 and 7, so the order of the Add calls matters.
		/// </summary>
		private TTntStringList mTextList;
		private TVForeignCurrencyPRListFrame mFrame;
		private InvoiceAllocationDetailState mParent;
		private DataSource<InvoiceAllocation, InvoiceAllocationData> mDataSource;
		private TransactionTypeStringList mTransactionTypeStringList = null;
		/// <summary>
		/// Index 0 is shown for debit items and index 1 for credit items whose transaction type is
		/// one of the two CM types.
		/// </summary>
		private TTntStringList mInvoiceCreditNoteList = null;
		/// <summary>
		/// Set by DisableView and cleared by EnableView. While it is true, no cell is editable,
		/// both actions are disabled and NEXT_STATE is ignored.
		/// </summary>
		private bool mViewDisabled;
		
		public static string STATE_ID = "ForeignCurrencyPRListState";

        #region Dispose
        /// <summary>
        /// The base Dispose is called in the finally block, so it still runs if ReleaseResources
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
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
		
		/// <summary>
		/// Detaches the grid from this state before the string lists are disposed, then drops the
		/// list reference.
		/// </summary>
		private void  ReleaseResources()
		{
			this.mGrid.SetState(null);
            IDisposable tmp_at = this.mTransactionTypeStringList;
            if ((tmp_at != null))
            {
                tmp_at.Dispose();
            }
            IDisposable tmp_l = this.mInvoiceCreditNoteList;
            if ((tmp_l != null))
            {
                tmp_l.Dispose();
            }
            this.mBos = null;
		}
		#endregion
		
		/// <summary>The payment/receipt in original currency of the detail page (parent).</summary>
		public ForeignCurrencyPRListState(TVForeignCurrencyPRListFrame frame, VDocumentController controller, DataSource<InvoiceAllocation, InvoiceAllocationData> dataSource, InvoiceAllocationDetailState parent)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mDataSource = dataSource;
			mParent = parent;
			mTransactionTypeStringList = new TransactionTypeStringList();
			mTextList = new TTntStringList();
			mTextList.Add("Receipt");
			mTextList.Add("Payment");
			mTextList.Add("Receipt residue");
			mTextList.Add("Payment residue");
			mInvoiceCreditNoteList = new TTntStringList();
			mInvoiceCreditNoteList.Add("Invoice");
			mInvoiceCreditNoteList.Add("Credit note");
		}

		/// <summary>The payment/receipt of the allocation (none while its type is unknown).</summary>
		public override System.Collections.Generic.List<InvoiceAllocationOpenItem> GetBos()
		{
			// With no selected allocation, or while its type is unknown, this returns null, so the
			// grid has no rows.
			InvoiceAllocationData data = mDataSource.GetSelectedData();
			return data == null || data.mTypeUnkown ? null : data.mPROpenItems;
		}

		public override TVTranslator GetTranslator()
		{
			return this.mFrame.VTranslator1;
		}
		
		public override void  Initialize()
		{
			this.mFrame.SetState(this);
			this.mGrid.SetState(this);
			// -2 marks that no list was loaded before. It is kept apart from -1, which means no
			// selection. For example, if row 3 was selected, row 3 is selected again after Load;
			// if the reloaded list has only 2 rows, the check below resets mPos to -1.
			int oldPos = - 2;
			if ((this.mBos != null))
			{
				oldPos = this.mPos;
			}
			this.Load();
			if ((oldPos != - 2))
			{
				this.mPos = oldPos;
				this.mGrid.SelectRow(this.mPos);
			}
			if (!this.IsValid())
			{
				this.mPos = -1;
			}
			if ((this.mPos >= this.mBos.Count))
			{
				this.mPos = -1;
			}
			// Refreshes the action states with the position just chosen.
			this.mDocumentController.UpdateActions();
		}
		
		/// <summary>
		/// Writes only the row at mPos. The column numbers match the formats chosen in
		/// GridGetFormat.
		/// </summary>
		public override void  FillData()
		{
			InvoiceAllocationOpenItem tmp_a = null;
			this.mGrid.EditorMode = false;
			if (!this.IsValid())
			{
				return ;
			}
			using(Guard tmp_am = new Guard(this.mDocumentController))
			{
				tmp_a = this.GetSelected();
				
				this.mGrid.SetCellValue(18, this.mPos, tmp_a.GetProcessId().op_Implicit());
				// A dunning grade of 0 leaves cell 19 as it was.
				if ((tmp_a.GetDunningGrade() != 0))
				{
					this.mGrid.SetCellValue(19, this.mPos, tmp_a.GetDunningGrade());
				}
				this.mGrid.SetCellValue(0, this.mPos, tmp_a.GetReferenceNumber().op_Implicit());
				this.mGrid.SetCellValue(20, this.mPos, tmp_a.GetSequenceNumber().op_Implicit());
				this.mGrid.SetCellValue(21, this.mPos, tmp_a.IsInCorpAcc());
				this.mGrid.SetCellValue(1, this.mPos, tmp_a.GetDocumentDate());
				this.mGrid.SetCellValue(2, this.mPos, tmp_a.GetValueDate());
				this.mGrid.SetCellValue(22, this.mPos, tmp_a.GetTransactionDate());
				this.mGrid.SetCellValue(23, this.mPos, tmp_a.GetFinancialYearCode().op_Implicit());

                // For the two CM transaction types, the type column shows invoice or credit note
                // by the open item's debit or credit type. If the open item type is neither, cell
                // 3 is not written. Every other transaction type takes its text from
                // TransactionTypeStringList.
                if (tmp_a.GetTransactionType() == TransactionTypeEnum.TTE_CM_ACCOUNTABLE || tmp_a.GetTransactionType() == TransactionTypeEnum.TTE_CM_NON_ACCOUNTABLE)
                {
                    if (tmp_a.GetOpenItemType() == OpenItemTypeEnum.OIT_DEBIT)
                    {
                        this.mGrid.SetCellValue(3, this.mPos, this.mInvoiceCreditNoteList.Strings[0]);
                    }
                    else if (tmp_a.GetOpenItemType() == OpenItemTypeEnum.OIT_CREDIT)
                    {
                        this.mGrid.SetCellValue(3, this.mPos, this.mInvoiceCreditNoteList.Strings[1]);
                    }
                }
                else
                {
                    this.mGrid.SetCellValue(3, this.mPos, this.mTransactionTypeStringList.GetString((tmp_a.GetTransactionType())));
                }
				this.mGrid.SetCellValue(4, this.mPos, tmp_a.GetNote().op_Implicit(), true);
				this.mGrid.SetCellValue(5, this.mPos, tmp_a.GetOriginalCurrencyCode().op_Implicit());
				this.mGrid.SetCellValue(6, this.mPos, tmp_a.GetForeignOriginalAmount());
				this.mGrid.SetCellValue(7, this.mPos, tmp_a.GetForeignOpenAmount());
				// Without a conversion rate, the rate cell is set to an empty string.
				if (tmp_a.HasConversionRate())
				{
					this.mGrid.SetCellValue(8, this.mPos, tmp_a.GetConversionRate().GetRate());
				}
				else
				{
					this.mGrid.SetCellValue(8, this.mPos, "");
				}
				this.mGrid.SetCellValue(9, this.mPos, tmp_a.GetForeignResidue());
				this.mGrid.SetCellValue(10, this.mPos, tmp_a.HasAdjustment());
				this.mGrid.SetCellValue(11, this.mPos, tmp_a.IsOk());
				// Uses the parent's account type list: index 0 for customers, index 1 otherwise.
				if (tmp_a.IsCustomer())
				{
					this.mGrid.SetCellValue(12, this.mPos, this.mParent.GetPersonalAccountTypeStringList().Strings[0]);
				}
				else
				{
					this.mGrid.SetCellValue(12, this.mPos, this.mParent.GetPersonalAccountTypeStringList().Strings[1]);
				}
				this.mGrid.SetCellValue(13, this.mPos, tmp_a.GetPersonalAccountCode().op_Implicit());
				this.mGrid.SetCellValue(16, this.mPos, tmp_a.GetPersonalAccountControlAccountCode().op_Implicit());
				this.mGrid.SetCellValue(17, this.mPos, tmp_a.GetPersonalAccountControlAccountShortName().op_Implicit());
				this.mGrid.SetCellValue(14, this.mPos, tmp_a.GetPersonalAccountShortAddress().op_Implicit());
				this.mGrid.SetCellValue(15, this.mPos, tmp_a.GetPersonalAccountName().op_Implicit());
			}
		}
		
		/// <summary>
		/// Left empty because edits are written to the open item directly in GridEditorExit and
		/// DoCheckBox.
		/// </summary>
		public override void  RetrieveData()
		{
		}
		
		public override System.String GetId()
		{
			return STATE_ID;
		}
		
		public override void  UpdateActions()
		{
			// The actions are enabled only when the view is enabled, the selection is valid and
			// the parent allows the history state. Show address also needs a postal address on the
			// selected item.
			if (!this.mViewDisabled && this.IsValid() && this.mParent.IsStateEnabled(StateNavigation.HISTORY_STATE))
			{
				this.mFrame.ShowAddressAction.Enabled = this.GetSelected().HasPostalAddress();
				this.mFrame.DetailAction.Enabled = true;
			}
			else
			{
				this.mFrame.ShowAddressAction.Enabled = false;
				this.mFrame.DetailAction.Enabled = false;
			}
		}
		
		/// <summary>
		/// Passes the save flag on to the parent so the whole allocation can be saved.
		/// </summary>
		public override void  EnableSave()
		{
			base.EnableSave();
			this.mParent.EnableSave();
		}
		
		/// <summary>
		/// Dates go in columns 1, 2 and 22, amounts with 2 decimals in 6, 7 and 9, the rate with 9
		/// decimals in 8, and booleans in 10, 11 and 21. For an invalid row, or when the parent has
		/// no selection, Format stays NONE and DecimalPlaces is not touched.
		/// </summary>
		public override void  GridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			Format = VFormatType.NONE;
			if (this.IsValid(row) && this.mParent.GetSelected() != null)
			{
				switch (column)
				{
					
					case 1: 
					case 2: 
					case 22: 
						Format = VFormatType.DATE;
						break;
					
					case 4: 
						Format = VFormatType.NONE;
						break;
					
					case 6: 
					case 7: 
					case 9: 
						Format = VFormatType.NUMBER;
						DecimalPlaces = 2;
						break;
					
					case 8: 
						Format = VFormatType.NUMBER;
						DecimalPlaces = 9;
						break;
					
					case 10: 
					case 11: 
					case 21: 
						Format = VFormatType.BOOLEAN;
						break;
					
					case 14: 
					case 15: 
					case 16: 
					case 17: 
					case 18: 
					case 19: 
						Format = VFormatType.NONE;
						break;
					
					default: 
						Format = VFormatType.NONE;
						break;
					
				}
			}
		}
		
		/// <summary>
		/// The note column is editable on any valid row. The adjustment column is editable when an
		/// adjustment exists or the foreign residue is not zero. For example, a residue of 0 with
		/// no adjustment gives false. All other columns are read-only.
		/// </summary>
		public override bool GridIsCellEditable(int column, int row)
		{
			InvoiceAllocationOpenItem tmp_a = null;
			bool tmp_s = false;
			if (!this.IsValid(row))
			{
				tmp_s = false;
				return tmp_s;
			}
			if (this.mViewDisabled || !this.mGrid.Enabled)
			{
				tmp_s = false;
				return tmp_s;
			}
			if (this.mBos == null || this.mBos.Count <= 0)
			{
				tmp_s = false;
				return tmp_s;
			}
			if (column == 4)
			{
				tmp_s = true;
				return tmp_s;
			}
			tmp_a = this.mBos[row];
			if (column == 10)
			{
				if (tmp_a.HasAdjustment())
				{
					tmp_s = true;
					return tmp_s;
				}
				tmp_s = this.GetPos(row).GetForeignResidue() != 0;
				return tmp_s;
			}
			tmp_s = false;
			return tmp_s;
		}
		
		public override void  GridDataChanged(int column, int row)
		{
		}
		
		public override bool ShouldSetBoInterface()
		{
			return false;
		}
		
		public virtual void  DataChanged(VString data)
		{
		}
		
		/// <summary>
		/// Moves mPos to the edited row so that FillData redraws that row. Only the note column
		/// changes data, and the value is always accepted.
		/// </summary>
		public override void  GridEditorExit(int col, int row, ref System.String value, ref bool valid)
		{
			InvoiceAllocationOpenItem openItem = null;
			if (this.mDocumentController.IsInUpdate())
			{
				return ;
			}
			if (this.mPos != row)
			{
				this.mPos = row;
			}
			valid = true;
			openItem = this.GetPos(row);
			if (col == 4)
			{
				// SetNote gets a temporary VString, which is disposed when the using block ends.
				using (VString note = new VString(value))
				{
					openItem.SetNote(note);
				}
				
				this.mParent.SetPrivateChanged();
				this.EnableSave();
				this.FillData();
			}
		}
		
		/// <summary>
		/// NEXT_STATE stores the selected open item as the current one, then switches the parent to
		/// the history view. Other ids go to the base class.
		/// </summary>
		public override void  NextState(int stateId)
		{
			if (stateId == StateNavigation.NEXT_STATE)
			{
				if (!this.mViewDisabled && this.mParent.IsStateEnabled(StateNavigation.HISTORY_STATE) && this.mBos != null && this.mBos.Count > 0)
				{
					this.mDataSource.GetSelectedData().mCurrentOpenItem = this.GetSelected();
					this.mParent.NextState(StateNavigation.HISTORY_STATE);
				}
			}
			else
			{
				base.NextState(stateId);
			}
		}
		
		/// <summary>
		/// Does nothing when the selected item has no postal address.
		/// </summary>
		public void  ShowAddress()
		{
			if (this.GetSelected().HasPostalAddress())
			{
				this.mParent.ShowAddress(this.GetSelected().GetPostalAddress());
			}
		}
		
		/// <summary>
		/// Ids 0 and 1 both rewrite the residue, OK and adjustment cells of the selected row only.
		/// Other ids are ignored.
		/// </summary>
		public override void  NotifyState(int id)
		{
			if (id == 0)
			{
				using (Guard tmp_a = new Guard(this.mDocumentController))
				{
					
					this.mGrid.SetCellValue(9, this.mPos, this.GetSelected().GetForeignResidue());
					this.mGrid.SetCellValue(11, this.mPos, this.GetSelected().IsOk());
					this.mGrid.SetCellValue(10, this.mPos, this.GetSelected().HasAdjustment());
				}
			}
			else if (id == 1)
			{
				using (Guard tmp_s = new Guard(this.mDocumentController))
				{
					
					this.mGrid.SetCellValue(9, this.mPos, this.GetSelected().GetForeignResidue());
					this.mGrid.SetCellValue(11, this.mPos, this.GetSelected().IsOk());
					this.mGrid.SetCellValue(10, this.mPos, this.GetSelected().HasAdjustment());
				}
			}
		}
		
		/// <summary>
		/// Selects the row at pos and returns true (at once when it is already the selection); false
		/// only for an empty list.
		/// </summary>
		public override bool SetSelected(int pos)
		{
			bool tmp_a = false;
			if (pos == this.mPos)
			{
				tmp_a = true;
				return tmp_a;
			}
			if (this.mBos == null || this.mBos.Count <= 0)
			{
				return tmp_a;
			}
			// The Guard is held while the row is selected in the grid.
			using (Guard tmp_aj = new Guard(this.mDocumentController))
			{
				this.mPos = pos;
				this.mGrid.SelectRow(this.mPos);
				tmp_a = true;
				return tmp_a;
			}
		}
		
		/// <summary>
		/// Converts the grid cell coordinates to data indices first. Column 11 is matched but not
		/// acted on, so only column 10 changes data. Unchecking clears the adjustment and notifies
		/// the parent with 0. Checking records the row as the current open item.
		/// </summary>
		public void  DoCheckBox(int aCol, int aRow, bool state)
		{
			if (this.mDocumentController.IsInUpdate())
			{
				return ;
			}
			int row = this.mFrame.Grid.CellToDataRowIndex(aRow);
			int col = this.mFrame.Grid.CellToDataColumnIndex(aCol);
			if (col == 10 || col == 11)
			{
				if (col != 11)
				{
					if (!state)
					{
						this.GetPos(row).ClearAdjustment();
						this.mParent.NotifyState(0);
					}
					else
					{
						this.mDataSource.GetSelectedData().mCurrentOpenItem = this.GetPos(row);
					}
					this.EnableSave();
					using (Guard tmp_s = new Guard(this.mDocumentController))
					{
						int oldPos = this.mPos;
						// mPos serves as the loop cursor because GetSelected reads it. It is
						// restored afterwards, so the selection is unchanged once every row has
						// been rewritten.
						for (this.mPos = 0; this.mPos < this.mBos.Count; this.mPos = this.mPos + 1)
						{
							this.mGrid.SetCellValue(9, this.mPos, this.GetSelected().GetForeignResidue());
							this.mGrid.SetCellValue(10, this.mPos, this.GetSelected().HasAdjustment());
							this.mGrid.SetCellValue(11, this.mPos, this.GetSelected().IsOk());
						}
                        this.mPos = oldPos;
					}
					this.mParent.SetPrivateChanged();
					this.EnableSave();
					this.mDocumentController.UpdateActions();
					// After a check, the rate is locked and the parent performs the adjustment for
					// the current open item recorded above.
					if (state)
					{
						this.mDataSource.GetSelectedData().mRateChangeable = false;
						this.mParent.DoCurrentAdjustment();
					}
				}
			}
		}
		
		public override bool IsCompanySelectable()
		{
			return false;
		}
		
		/// <summary>
		/// Resets the list and position and empties the grid inside a Guard.
		/// </summary>
		public override void  ClearBos()
		{
			this.mBos = null;
			this.mPos = - 1;
			using (Guard tmp_a = new Guard(this.mDocumentController))
			{
				this.mGrid.Empty();
			}
		}
		
		public override void  DisableView()
		{
			this.mViewDisabled = true;
		}
		
		/// <summary>
		/// The argument is not used; the view is always enabled again.
		/// </summary>
		public override void  EnableView(bool b)
		{
			this.mViewDisabled = false;
		}
		
		public override void  CheckAndSetState()
		{
		}
		
		/// <summary>
		/// In the down payment request form, columns 6 and 7 get the payment captions (indices 1
		/// and 3); otherwise they get the receipt captions (0 and 2).
		/// </summary>
		public override void  TranslationStarted()
		{
			if (this.mParent.GetDownPaymentRequestAllocationForm())
			{
				this.mFrame.Grid_column_6.HeaderText = this.mTextList.Strings[1];
				this.mFrame.Grid_column_7.HeaderText = this.mTextList.Strings[3];
			}
			else
			{
				this.mFrame.Grid_column_6.HeaderText = this.mTextList.Strings[0];
				this.mFrame.Grid_column_7.HeaderText = this.mTextList.Strings[2];
			}
		}
	}
}
