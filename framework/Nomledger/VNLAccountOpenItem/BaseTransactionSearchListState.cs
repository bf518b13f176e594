using System;
using System.Collections.Generic;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// The postings found by a search: the list stays empty until the search is started (Reload), then holds
	/// what the filter of the frame finds.
	/// </summary>
	public class BaseTransactionSearchListState<T, R, TCallback, F> : TransactionListStateBase<T, R, TCallback, F>
		where T : NominalLedgerTransaction where TCallback : VCallback
	{
		public BaseTransactionSearchListState(F frame, VStateGrid grid, VDocumentController controller) : base(frame, grid, controller)
		{
		}

		public override void Initialize()
		{
			CheckCompany();
			if (mBos == null)
			{
				mBos = new List<T>();
				mLoaded = true;
			}
			base.Initialize();
		}
	}
}
