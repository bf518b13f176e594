using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// Joins the NL allocation to a transaction view: its list page (the open items of the open-item
	/// accounts of the selected posting, allocated against each other on Save) is the state the view's states
	/// open with OpenNLAllocation; Back returns to the state it was opened from.
	/// </summary>
	public class NLAllocationFormHelper : IDisposable
	{
		private VDocumentController mController;
		private NLAllocationListState mAllocationListState;
		private readonly List<VState> mStates = new List<VState>();

		/// <summary>True for a stored, finished posting with lines on open-item accounts (what the allocation takes).</summary>
		public static bool HasOpenItemLines(NominalLedgerTransaction transaction)
		{
			return transaction != null && !transaction.IsNew() && !transaction.GetIsUnfinished()
				&& transaction.GetEntries().Any(e => NLAccountOpenItem.IsOpenItemAccount(e.GetOidAccount()));
		}

		/// <summary>
		/// Creates the allocation list state on the list panel (shown on the page of that index) and registers it
		/// with the controller; the detail, open-item and adjustment panels are the pages after it.
		/// </summary>
		public void Initialize(VDocumentController controller, TVNLAccountOpenItemAllocationListPanel listPanel, TVNLAccountOpenItemAllocationDetailPanel detailPanel,
			TVNLAccountOpenItemDetailPanel creditPanel, TVNLAccountOpenItemDetailPanel debitPanel, TVNLAccountAllocationAdjustmentDetailPanel adjustmentPanel, int pageIndex)
		{
			mController = controller;
			mAllocationListState = new NLAllocationListState(listPanel, controller);
			mAllocationListState.SetPageIndex(pageIndex);
			controller.AddState(mAllocationListState);
		}

		/// <summary>A state the allocation can be opened from (and goes back to).</summary>
		public void AddAllocationListStateTo(VState state)
		{
			mStates.Add(state);
			if (state is NLAllocationSource)
				((NLAllocationSource)state).SetNLAllocationFormHelper(this);
		}

		public NLAllocationListState GetAllocationListState()
		{
			return mAllocationListState;
		}

		private NominalLedgerTransaction GetTransaction(VDocumentController controller)
		{
			VState state = controller == null ? null : controller.GetCurrentState();
			NLAllocationSource source = mStates.Contains(state) ? state as NLAllocationSource : null;
			return source == null ? null : source.GetAllocationTransaction();
		}

		/// <summary>True when the current state shows a stored, finished posting with lines on open-item accounts.</summary>
		public bool IsOpenNLAllocationEnabled(VDocumentController controller)
		{
			return HasOpenItemLines(GetTransaction(controller));
		}

		/// <summary>Opens the allocation for the posting of the current state.</summary>
		public void OpenNLAllocation()
		{
			if (!IsOpenNLAllocationEnabled(mController))
				return;
			OpenNLAllocation(GetTransaction(mController), null);
		}

		/// <summary>Opens the allocation of the open items of the posting's open-item accounts.</summary>
		public void OpenNLAllocation(NominalLedgerTransaction transaction, List<NominalLedgerEntry> entries)
		{
			VState from = mController.GetCurrentState();
			mAllocationListState.RemoveState(StateNavigation.PREVIOUS_STATE);
			if (from != null && from != mAllocationListState)
				mAllocationListState.AddState(StateNavigation.PREVIOUS_STATE, from);
			mAllocationListState.SetTransaction(transaction);
			mController.SetState(mAllocationListState);
		}

		/// <summary>True while the allocation is shown (its open items can be read again).</summary>
		public bool IsLoadOpenItemsEnabled()
		{
			return mAllocationListState != null && mAllocationListState.IsCurrentState();
		}

		public void Dispose()
		{
			if (mAllocationListState != null)
				mAllocationListState.Dispose();
			mAllocationListState = null;
		}

		/// <summary>Reads the open items again (dropping the ticks).</summary>
		public void LoadOpenItems()
		{
			if (IsLoadOpenItemsEnabled())
				mAllocationListState.ReloadImpl();
		}
	}
}
