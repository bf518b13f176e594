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
	/// (Cancel), opens the chart of accounts.
	/// </summary>
	public class BaseTransactionDetailState<T, D, R> : VDetailState<T, D>, TransactionInterface where T : NominalLedgerTransaction
	{
		protected bool mAutoCreate = true;

		public BaseTransactionDetailState(VDocumentController controller, DataSource<T, D> dataSource) : base(controller, dataSource)
		{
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

		/// <summary>Opens the chart of accounts of the company.</summary>
		public void ShowChartOfAccountsObjectDetails()
		{
			TransactionStateHelper.ShowChartOfAccounts(mDocumentController);
		}
	}
}
