using System;
using System.Collections.Generic;
using BaseWrapper;
using Nomledger;
using NomledgerWrapper;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>
	/// The postings of the batch the batch list state (the data source) has selected: loaded again when
	/// another batch is selected; a new posting joins that batch while it is open.
	/// </summary>
	public class BaseTransactionListState<T, R, TCallback, F> : TransactionListStateBase<T, R, TCallback, F>
		where T : NominalLedgerTransaction where TCallback : VCallback
	{
		protected DataSource<Batch, R> mDataSource;
		private string mOidLoadedBatch;

		public BaseTransactionListState(F frame, VStateGrid grid, VDocumentController controller, DataSource<Batch, R> batchState)
			: base(frame, grid, controller)
		{
			mDataSource = batchState;
		}

		/// <summary>
		/// Loads the list again when the batch list has another batch selected than the one shown; with none
		/// selected there, the user's open batch is.
		/// </summary>
		public override void Initialize()
		{
			if (mDataSource != null && mDataSource.GetSelected() == null && mDataSource is NLBatchListState)
				((NLBatchListState)mDataSource).SelectOpenBatch();
			Batch batch = mDataSource == null ? null : mDataSource.GetSelected();
			string oidBatch = batch == null ? "" : batch.GetStoreOid();
			if (oidBatch != mOidLoadedBatch && mBos != null)
				ClearBos();
			mOidLoadedBatch = oidBatch;
			base.Initialize();
		}

		/// <summary>Loads the objects GetBos names (one given posting) when it names any, else the batch's postings.</summary>
		public override void Load()
		{
			List<T> bos = GetBos();
			if (bos == null || bos.Count == 0)
			{
				base.Load();
				return;
			}
			mBos = bos;
			mLoaded = true;
			mPos = 0;
			FillGrid();
			SelectGridRow();
		}

		/// <summary>Without a selected batch the list is empty.</summary>
		public override TCallback GetCallback()
		{
			return default(TCallback);
		}

		public override T CreateImpl()
		{
			T transaction = base.CreateImpl();
			Batch batch = mDataSource == null ? null : mDataSource.GetSelected();
			if (batch != null && batch.IsStored() && !batch.IsClosed && batch.GetOidCompany() == transaction.GetOidCompany())
				transaction.SetOidBatch(new ObjectID(batch.GetStoreOid()));
			return transaction;
		}

		/// <summary>The oid of the selected posting's batch (empty when none is selected).</summary>
		public virtual string GetOidOfBatchFromBooking()
		{
			return IsValid() ? (string)GetSelected().GetOidBatch() : "";
		}

		/// <summary>Selects the batch of the selected posting in the batch list state.</summary>
		public void InitializeBatchFromBooking()
		{
			NLBatchListState batchState = mDataSource as NLBatchListState;
			string oidBatch = GetOidOfBatchFromBooking();
			if (batchState != null && !string.IsNullOrEmpty(oidBatch))
			{
				batchState.SelectBatch(oidBatch);
				mOidLoadedBatch = oidBatch;
			}
		}
	}
}
