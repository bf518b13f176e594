using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using Nomledger;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// The detail of a posting: saves it finished or unfinished (SetUnfinished before Save), drops its edits
	/// (Cancel), after a save offers the allocation of its lines on open-item accounts (OpenNLAllocation).
	/// </summary>
	public class BaseTransactionDetailState<T, D, R> : VDetailState<T, D>, TransactionInterface, NLAllocationSource where T : NominalLedgerTransaction
	{
		/// <summary>Whether a new posting follows the one just saved (not after a failed save).</summary>
		protected bool mAutoCreate = true;
		/// <summary>The lines of the saved posting on open-item accounts, which the NL allocation takes.</summary>
		protected List<NominalLedgerEntry> mNLAllocations = new List<NominalLedgerEntry>();
		private NLAllocationFormHelper mNLAllocationFormHelper;

		public BaseTransactionDetailState(VDocumentController controller, DataSource<T, D> dataSource) : base(controller, dataSource)
		{
		}

		/// <summary>Saves the posting; a failure is shown and leaves mAutoCreate off, so no new posting follows it.</summary>
		public override void Save()
		{
			mAutoCreate = true;
			try
			{
				DoSave();
			}
			catch (InternalException)
			{
				mAutoCreate = false;
			}
			catch (VException e)
			{
				mAutoCreate = false;
				mDocumentController.ShowException(e);
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>Leaving the page drops a new posting the user hasn't touched (it leaves the list).</summary>
		public override void Exit()
		{
			VState list = GetListState();
			if (mBo != null && IsNew() && !mChanged && list != null)
			{
				list.NotSaved();
				mBo = default(T);
			}
			base.Exit();
		}

		/// <summary>Marks the shown posting to be saved unfinished (parked) or finished (posted).</summary>
		public virtual void SetUnfinished(bool unfinished)
		{
			if (mBo != null)
				mBo.SetIsUnfinished(unfinished);
		}

		/// <summary>Whether there are edits to drop.</summary>
		public virtual bool IsCancellable()
		{
			return mBo != null && ShouldSave();
		}

		/// <summary>Drops the edits: a new posting leaves the list, a stored one is shown as stored.</summary>
		public virtual void Cancel()
		{
			if (!IsCancellable())
				return;
			NotSaved();
			Initialize();
		}

		public NominalLedgerTransaction GetAllocationTransaction()
		{
			return mBo;
		}

		public void SetNLAllocationFormHelper(NLAllocationFormHelper helper)
		{
			mNLAllocationFormHelper = helper;
		}

		/// <summary>True when the stored, finished posting has lines on open-item accounts to allocate.</summary>
		public virtual bool IsOpenNLAllocationEnabled()
		{
			return mNLAllocationFormHelper != null && NLAllocationFormHelper.HasOpenItemLines(mBo);
		}

		/// <summary>Opens the NL allocation for the posting's lines on open-item accounts.</summary>
		public virtual void OpenNLAllocation()
		{
			if (!IsOpenNLAllocationEnabled())
				return;
			mNLAllocations = mBo.GetEntries().Where(e => NLAccountOpenItem.IsOpenItemAccount(e.GetOidAccount())).Select(e => new NominalLedgerEntry(e)).ToList();
			mNLAllocationFormHelper.OpenNLAllocation(mBo, mNLAllocations);
		}

		/// <summary>Opens the chart of accounts of the company.</summary>
		public void ShowChartOfAccountsObjectDetails()
		{
			TransactionStateHelper.ShowChartOfAccounts(mDocumentController);
		}
	}
}
