using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonalAccWrapper;
using VarCom10;

namespace VInvoiceAllocation
{
	/// <summary>
	/// The write-offs of the allocation: those of its payment/receipt and items (mOpenItems holds the item
	/// each one belongs to) and the allocation's own one (no item).
	/// </summary>
	public partial class AdjustmentsListState
	{
		public AdjustmentsListState(TVAdjustmentsListFrame frame, VDocumentController controller, DataSource<InvoiceAllocation, InvoiceAllocationData> dataSource, InvoiceAllocationDetailState parent)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			mDataSource = dataSource;
			mParent = parent;
			mTranslatableStrings = new TTntStringList();
			mTranslatableStrings.Add("Several");
		}

		public override List<PersonalAccountAdjustmentTransaction> GetBos()
		{
			mOpenItems.Clear();
			InvoiceAllocationData data = mDataSource.GetSelectedData();
			List<PersonalAccountAdjustmentTransaction> adjustments = new List<PersonalAccountAdjustmentTransaction>();
			if (data == null)
				return adjustments;
			mBo = data.mInvoiceAllocation;
			List<InvoiceAllocationOpenItem> items = new List<InvoiceAllocationOpenItem>();
			if (!data.mTypeUnkown && data.mPROpenItems != null)
				items.AddRange(data.mPROpenItems);
			if (data.mAllocatedOpenItems != null)
				items.AddRange(data.mAllocatedOpenItems);
			foreach (InvoiceAllocationOpenItem item in items)
			{
				if (!item.HasAdjustment())
					continue;
				mOpenItems.Add(item);
				adjustments.Add(item.GetAdjustment());
			}
			if (data.mInvoiceAllocation.HasAdjustment())
			{
				mOpenItems.Add(null);
				adjustments.Add(data.mInvoiceAllocation.GetAdjustment());
			}
			return adjustments;
		}

		/// <summary>Makes the selected write-off the one the adjustment page edits: its item becomes the
		/// current item, or the allocation's own write-off is chosen. False when none is selected.</summary>
		public bool SetCurrentAdjustment()
		{
			if (!IsValid() || mPos >= mOpenItems.Count)
				return false;
			InvoiceAllocationOpenItem owner = mOpenItems[mPos];
			if (owner != null)
				mDataSource.GetSelectedData().mCurrentOpenItem = owner;
			mParent.SetInvoiceAllocationAdjustment(owner == null);
			return true;
		}
	}
}
