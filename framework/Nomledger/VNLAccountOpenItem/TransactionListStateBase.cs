using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using Nomledger;
using NomledgerComponents;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// A list of postings on a frame: new postings are created for the current company; Cancel reverses the
	/// selected posting (_Cancel); the selected posting's line sums are the data its detail state reads.
	/// </summary>
	public class TransactionListStateBase<T, R, TCallback, F> : CallbackListStateBase<T, TCallback, SumTotals>, TransactionInterface, NLAllocationSource
		where T : NominalLedgerTransaction where TCallback : VCallback
	{
		protected F mFrame;
		private NLAllocationFormHelper mNLAllocationFormHelper;

		public TransactionListStateBase(F frame, VStateGrid grid, VDocumentController controller) : base(grid, controller)
		{
			mFrame = frame;
		}

		/// <summary>Takes the view's company (CheckCompany) before loading.</summary>
		public override void Initialize()
		{
			CheckCompany();
			base.Initialize();
		}

		/// <summary>A new posting of the current company.</summary>
		public override T CreateImpl()
		{
			T transaction = base.CreateImpl();
			transaction.SetOidCompany(new ObjectID(mAccountingStateHelper.GetCompanyShort().ObjectID));
			return transaction;
		}

		/// <summary>A new posting's row is written when it is saved (it has no date and year before).</summary>
		public override bool FillAfterCreate()
		{
			return false;
		}

		/// <summary>The debit, credit and out-of-balance sums of the selected posting's lines.</summary>
		public override SumTotals GetSelectedData()
		{
			if (!IsValid())
				return null;
			SumTotals totals = new SumTotals();
			List<NominalLedgerEntry> entries = GetSelected().GetEntries().Concat(GetSelected().GetTaxEntries()).ToList();
			totals.mDebitSum = new VFixed(entries.Sum(e => (decimal)e.GetDebit()));
			totals.mCreditSum = new VFixed(entries.Sum(e => (decimal)e.GetCredit()));
			totals.mOutOfBalanceSum = totals.mDebitSum - totals.mCreditSum;
			return totals;
		}

		/// <summary>Commits the selected posting, then what the list keeps of its own (_SaveImpl).</summary>
		public override void SaveImpl()
		{
			base.SaveImpl();
			_SaveImpl();
		}

		/// <summary>After the posting is stored: the totals follow it.</summary>
		public virtual void _SaveImpl()
		{
			if (IsValid())
				UpdateTotals(GetSelected());
		}

		public virtual void UpdateTotals(R totals)
		{
		}

		public virtual void UpdateTotals(T transaction)
		{
		}

		/// <summary>The list saves finished postings (the flag is the detail state's business).</summary>
		public virtual void SetUnfinished(bool unfinished)
		{
		}

		/// <summary>Whether the selected posting can be reversed.</summary>
		public virtual bool IsCancellable()
		{
			return IsValid() && GetSelected().IsCancellable();
		}

		/// <summary>Reverses the selected posting after asking; the list then shows both postings.</summary>
		public virtual void Cancel()
		{
			if (!IsCancellable())
				return;
			if (TVMessageDialog.MessageDlg("Reverse the selected posting?", MessageBoxIcon.Question, MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;
			try
			{
				using (new VWaitCursor())
				{
					_Cancel();
				}
				ReloadImpl();
			}
			catch (VException e)
			{
				mDocumentController.ShowException(e);
			}
			mDocumentController.UpdateActions();
		}

		/// <summary>The reversal itself: the mirror posting is stored and the selected one marked cancelled.</summary>
		public virtual void _Cancel()
		{
			GetSelected().Cancel();
			UpdateTotals(GetSelected());
		}

		public NominalLedgerTransaction GetAllocationTransaction()
		{
			return IsValid() ? GetSelected() : null;
		}

		public void SetNLAllocationFormHelper(NLAllocationFormHelper helper)
		{
			mNLAllocationFormHelper = helper;
		}

		/// <summary>True when the selected posting's open items can be allocated.</summary>
		public bool IsOpenNLAllocationEnabled()
		{
			return mNLAllocationFormHelper != null && mNLAllocationFormHelper.IsOpenNLAllocationEnabled(mDocumentController);
		}

		/// <summary>Opens the NL allocation for the selected posting.</summary>
		public void OpenNLAllocation()
		{
			if (IsOpenNLAllocationEnabled())
				mNLAllocationFormHelper.OpenNLAllocation();
		}

		/// <summary>Deletes only what the posting allows (unfinished postings that are no reversal).</summary>
		public override bool IsDeleteable()
		{
			return IsValid() && (GetSelected().IsNew() || GetSelected().IsDeleteable());
		}
	}
}
