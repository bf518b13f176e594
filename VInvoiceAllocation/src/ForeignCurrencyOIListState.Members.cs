using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerStringLists;
using PersonalAccWrapper;
using VarCom10;
using VPersonalAccountDialogs;
using VPersonalAccStringLists;

namespace VInvoiceAllocation
{
	/// <summary>
	/// The open-item list in original currency: its construction, its rows (the allocation's items), the
	/// "Adj." and "Ok" check boxes, the discount grid of the selected item, adding an item by reference and
	/// removing a remainder row.
	/// </summary>
	public partial class ForeignCurrencyOIListState
	{
		/// <summary>The data columns of the check boxes: write-off and settled in full.</summary>
		private const int COL_ADJUSTMENT = 15;
		private const int COL_OK = 16;

		public ForeignCurrencyOIListState(TVForeignCurrencyOIListFrame frame, VDocumentController controller, DataSource<InvoiceAllocation, InvoiceAllocationData> dataSource, InvoiceAllocationDetailState parent, bool enableDialogs)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mFrame.SetState(this);
			mGrid.SetState(this);
			mDataSource = dataSource;
			mParent = parent;
			mTransactionTypeStringList = new TransactionTypeStringList();
			mOpenItemTypeStringList = new OpenItemTypeStringList();
			mDiscountGridStrings = new TTntStringList();
			mDiscountGridStrings.Add("Discount");
			mRemainderRate = new VFixed();
			LoadSettings();
		}

		/// <summary>Shows the discount grid as the user left it (SaveSettings keeps it under Layout/Discounts).</summary>
		private void LoadSettings()
		{
			Setting discounts = Setting.GetSettings(Priravio.Instance().GetUserID().op_Implicit(), "InvoiceAllocationForm")
				.Find(s => s.GetSection() == "Layout" && s.GetIdent() == "Discounts");
			if (discounts == null)
				return;
			mFrame.DiscountsVisibleVCheckBox.Checked = discounts.GetValue() == "T";
			mFrame.VPanelDiscountsGrid.Visible = mFrame.DiscountsVisibleVCheckBox.Checked;
		}

		/// <summary>The allocation's items (the data's own list, so what the grid edits is what is reckoned).</summary>
		public override List<InvoiceAllocationOpenItem> GetBos()
		{
			InvoiceAllocationData data = mDataSource.GetSelectedData();
			return data == null ? null : data.mAllocatedOpenItems;
		}

		/// <summary>"Ok" settles the item in full less the discount its term grants (unticked: nothing);
		/// "Adj." makes the item the one to write off and opens its write-off page (unticked: its write-off is dropped).</summary>
		public void DoCheckBox(int aCol, int aRow, bool state, bool notifyParent)
		{
			if (mDocumentController.IsInUpdate() || mBos == null || aRow < 0 || aRow >= mBos.Count)
				return;
			InvoiceAllocationOpenItem openItem = GetPos(aRow);
			if (aCol == COL_OK)
			{
				if (state)
				{
					VFixed full = openItem.IsAllocatedPayment() ? openItem.GetReturnPaymentAmount() : openItem.GetForeignOpenAmount();
					VFixed discount = openItem.GetDiscountForAmount(full);
					openItem.ClearAdjustment();
					openItem.SetForeignDiscountAmount(discount, true);
					openItem.SetForeignSettlementAmount(full - discount, false);
				}
				else
				{
					openItem.SetForeignDiscountAmount(new VFixed(0m), true);
					openItem.SetForeignSettlementAmount(new VFixed(0m), false);
				}
			}
			else if (aCol == COL_ADJUSTMENT)
			{
				if (state)
					mDataSource.GetSelectedData().mCurrentOpenItem = openItem;
				else
					openItem.ClearAdjustment();
			}
			else
			{
				return;
			}
			if (notifyParent)
				mParent.NotifyState(0);
			int keep = mPos;
			mPos = aRow;
			FillData();
			mPos = keep;
			FillDiscountGrid();
			mParent.SetPrivateChanged();
			EnableSave();
			if (aCol == COL_ADJUSTMENT && state)
			{
				// The rate-changeable flag must be set before the parent starts the adjustment.
				mDataSource.GetSelectedData().mRateChangeable = IsRateChangeAble(aRow);
				mParent.DoCurrentAdjustment();
			}
		}

		/// <summary>Shows the discount the selected item's term grants: what settles it in full, the percent
		/// and the discount (empty without a discount).</summary>
		public void FillDiscountGrid()
		{
			VGrid grid = mFrame.DiscountVGrid;
			using (new Guard(mDocumentController))
			{
				grid.Empty();
				if (!IsValid() || GetSelected().IsNew() || GetSelected().GetTermDiscountPercent() == 0)
					return;
				InvoiceAllocationOpenItem openItem = GetSelected();
				VFixed open = openItem.GetForeignOpenAmount();
				VFixed discount = openItem.GetDiscountForAmount(open);
				grid.RowsCount = 1;
				grid.SetCellValue(0, 0, mDiscountGridStrings.Strings[0]);
				grid.SetCellValue(1, 0, openItem.GetDueDate());
				grid.SetCellValue(3, 0, open - discount);
				grid.SetCellValue(4, 0, openItem.GetTermDiscountPercent());
				grid.SetCellValue(5, 0, discount);
			}
		}

		public void DiscountGridGetFormat(int col, int row, ref VFormatType format, ref int decimalPlaces)
		{
			format = VFormatType.STRING;
			if (col == 1)
				format = VFormatType.DATE;
			else if (col == 3 || col == 5)
			{
				format = VFormatType.MONEY;
				decimalPlaces = IsValid() ? Math.Max(0, -GetSelected().GetOriginalCurrencyDecimalPlaces()) : 2;
			}
			else if (col == 4)
			{
				format = VFormatType.NUMBER;
				decimalPlaces = 2;
			}
		}

		/// <summary>Settled items show in green, written-off ones in blue, remainder rows in maroon.</summary>
		public void GetCellColor(ref Pen pen, int col, int row)
		{
			if (mBos == null || row < 0 || row >= mBos.Count)
				return;
			InvoiceAllocationOpenItem openItem = mBos[row];
			if (openItem.HasRemainderOpenItem())
				pen = Pens.Maroon;
			else if (openItem.HasAdjustment())
				pen = Pens.Blue;
			else if (openItem.IsOk())
				pen = Pens.Green;
		}

		/// <summary>Puts the open item of that reference (picked in the dialog when not unique or mustShow)
		/// into the row; false when none was chosen.</summary>
		public bool SelectOpenItem(string reference, bool mustShow, int row)
		{
			InvoiceAllocationData data = mDataSource.GetSelectedData();
			if (data == null || mBos == null || row < 0 || row >= mBos.Count)
				return false;
			List<InvoiceAllocationOpenItem> candidates = data.mInvoiceAllocation.GetOpenItemsToAllocate()
				.FindAll(c => !mBos.Exists(b => !b.IsNew() && b.GetObjectID().ToString() == c.GetObjectID().ToString()));
			if (GetSelectInvoiceAllocationOpenItem().ShowOpenItems(candidates, reference, mustShow) != DialogResult.OK)
				return false;
			InvoiceAllocationOpenItem chosen = GetSelectInvoiceAllocationOpenItem().GetSelectedOpenItem();
			if (!data.mTypeUnkown && chosen.GetOriginalCurrencyCode() == data.mPROpenItems[0].GetOriginalCurrencyCode())
				chosen.SetConversionRate(data.mPROpenItems[0].GetConversionRate());
			chosen.SetSortNo((short)row);
			mBos[row] = chosen;
			int keep = mPos;
			mPos = row;
			FillData();
			mPos = keep;
			mParent.SetPrivateChanged();
			EnableSave();
			return true;
		}

		/// <summary>Takes the selected remainder row out of the allocation (unfinished again while it doesn't balance).</summary>
		public void RemoveRemainderOpenItem()
		{
			if (mViewDisabled || !IsValid() || !GetSelected().HasRemainderOpenItem())
				return;
			mBos.RemoveAt(mPos);
			mPos = Math.Min(mPos, mBos.Count - 1);
			Load();
			mParent.NotifyState(0);
			if (!mParent.IsOk())
				mParent.SetUnfinished();
			mParent.SetPrivateChanged();
			EnableSave();
		}
	}
}
