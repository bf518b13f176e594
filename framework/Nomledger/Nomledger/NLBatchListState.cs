using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;
using VNLAccountOpenItem;

namespace Nomledger
{
	/// <summary>
	/// The posting batches of the current user in the current company (all, or only the open ones); the
	/// selected batch's postings are the next page. Leaving the view closes the user's open batches unless
	/// SetCloseWithoutCloseBatch was set. Prints the batch journal or the posting documents of the batch.
	/// </summary>
	public class NLBatchListState : VListState<Batch, TransactionWithBatchTotals>
	{
		private readonly TVBatchListPanel mFrame;
		private bool mOnlyOpenBatches;
		private bool mCloseWithoutCloseBatch;
		private PrintDocumentTypeEnum mPrintType = PrintDocumentTypeEnum.PLT_Batch;
		private CompanyShort mCompany;

		public NLBatchListState(TVBatchListPanel frame, VDocumentController controller) : base(frame.Grid, controller)
		{
			mFrame = frame;
			SetPrintHelper(new VPrintHelper(this, controller));
		}

		public void SetOnlyOpenBatches(bool onlyOpen)
		{
			if (mOnlyOpenBatches != onlyOpen)
				ClearBos();
			mOnlyOpenBatches = onlyOpen;
		}

		public void SetCloseWithoutCloseBatch(bool closeWithoutCloseBatch)
		{
			mCloseWithoutCloseBatch = closeWithoutCloseBatch;
		}

		/// <summary>What Print prints: the batch journal (PLT_Batch) or the posting documents of the batch.</summary>
		public void SetPrintType(PrintDocumentTypeEnum printType)
		{
			mPrintType = printType;
		}

		/// <summary>The batches are loaded again when the view's company changed.</summary>
		public override bool CheckCompany()
		{
			CompanyShort company = mDocumentController.GetCurrentCompany();
			if (company == null || (mCompany != null && mCompany.ObjectID == company.ObjectID))
				return false;
			mCompany = new CompanyShort(company);
			ClearBos();
			return true;
		}

		public override void NotifyState(int stateEvent)
		{
			if (stateEvent == StateEvents.CHECKCOMPANY_EVENT)
				CheckCompany();
			else
				base.NotifyState(stateEvent);
		}

		public override void Initialize()
		{
			CheckCompany();
			base.Initialize();
		}

		public override List<Batch> GetBos()
		{
			if (mCompany == null)
				return new List<Batch>();
			return Batch.GetBatches(new ObjectID(mCompany.ObjectID), TransactionTypeEnum.TT_GL, Priravio.Instance().GetUser().ObjectID, mOnlyOpenBatches);
		}

		public override void FillData()
		{
			if (!IsValid())
				return;
			Batch batch = GetSelected();
			TransactionWithBatchTotals totals = new TransactionWithBatchTotals(batch);
			mGrid.SetCellValue(TVBatchListPanel.COL_NUMBER, mPos, batch.GetNumber());
			mGrid.SetCellValue(TVBatchListPanel.COL_DATE, mPos, batch.GetCreationDate());
			mGrid.SetCellValue(TVBatchListPanel.COL_USER, mPos, batch.GetUserId());
			mGrid.SetCellValue(TVBatchListPanel.COL_CLOSED, mPos, batch.IsClosed);
			mGrid.SetCellValue(TVBatchListPanel.COL_COUNT, mPos, totals.GetCount());
			mGrid.SetCellValue(TVBatchListPanel.COL_DEBIT, mPos, totals.GetDebitTotal());
			mGrid.SetCellValue(TVBatchListPanel.COL_CREDIT, mPos, totals.GetCreditTotal());
		}

		/// <summary>The totals of the selected batch.</summary>
		public override TransactionWithBatchTotals GetSelectedData()
		{
			return IsValid() ? new TransactionWithBatchTotals(GetSelected()) : null;
		}

		/// <summary>
		/// Selects the batch of that oid (loading the list when needed); the open-only filter is lifted when it
		/// hides the batch, and another user's batch joins the list.
		/// </summary>
		public void SelectBatch(string oidBatch)
		{
			CheckCompany();
			if (mBos == null || !mLoaded)
				Load();
			int pos = mBos.FindIndex(b => b.GetStoreOid() == oidBatch);
			if (pos < 0 && mOnlyOpenBatches)
			{
				SetOnlyOpenBatches(false);
				Load();
				pos = mBos.FindIndex(b => b.GetStoreOid() == oidBatch);
			}
			Batch other = pos < 0 ? ObjectStore.Get<Batch>(oidBatch) : null;
			if (other != null)
			{
				mBos.Add(other);
				FillGrid();
				pos = mBos.Count - 1;
			}
			mPos = pos;
			SelectGridRow();
		}

		/// <summary>Selects the user's open batch of the current company (none when there is none).</summary>
		public void SelectOpenBatch()
		{
			CheckCompany();
			if (mBos == null || !mLoaded)
				Load();
			mPos = mBos.FindIndex(b => !b.IsClosed);
			SelectGridRow();
		}

		/// <summary>Batches are created by the postings, not by the user.</summary>
		public override bool IsCreateable()
		{
			return false;
		}

		public override bool IsDeleteable()
		{
			return false;
		}

		public override bool IsPrintable()
		{
			return IsValid();
		}

		/// <summary>The batch journal, or the posting documents of the batch's postings one after the other.</summary>
		public override VPrintCallback GetPrintCallback()
		{
			if (!IsValid())
				return null;
			if (mPrintType != PrintDocumentTypeEnum.PLT_PostingDocument)
				return GetSelected().Print(mPrintHelper.GetReportExportFormat());
			VPrintCallback callback = new VPrintCallback("NLPostingDocuments", mPrintHelper.GetReportExportFormat());
			foreach (NominalLedgerTransaction transaction in ObjectStore.GetAll<NominalLedgerTransaction>(t => t.GetOidBatch() == GetSelected().GetStoreOid()))
			{
				foreach (string[] row in transaction.GetNominalTransactionBase().Print(PrintDocumentTypeEnum.COMPLETETRANSACTION, mPrintHelper.GetReportExportFormat()).GetRows())
					callback.AddRow(row);
			}
			return callback;
		}

		/// <summary>
		/// Leaving the view: the user's open batches of the company are closed (unless the view is closed
		/// without closing the batch).
		/// </summary>
		public override bool OnClose()
		{
			if (!base.OnClose())
				return false;
			if (!mCloseWithoutCloseBatch && mCompany != null)
			{
				foreach (Batch batch in Batch.GetBatches(new ObjectID(mCompany.ObjectID), TransactionTypeEnum.TT_GL, Priravio.Instance().GetUser().ObjectID, true))
					batch.Close();
			}
			return true;
		}

		/// <summary>Opens the chart of accounts of the company.</summary>
		public void ShowChartOfAccountsObjectDetails()
		{
			TransactionStateHelper.ShowChartOfAccounts(mDocumentController);
		}
	}
}
