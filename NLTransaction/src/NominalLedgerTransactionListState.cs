/*
 * Presents nominal ledger transactions as rows of a list grid and keeps the frame's actions,
 * printing and archiving in step with the selected row. FillData copies one transaction into the
 * grid row at mPos, and GridGetFormat tells the grid how to format each of those columns. Calling
 * SetOidTransaction before Initialize pins the list to that single transaction, which GetBos then
 * loads. Otherwise the base class loads the list. Dispose detaches the frame and disposes the
 * stored object ID.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using NomledgerHelpers;
using NomledgerWrapper;
using VarCom10;
using VInvoiceOrCreditNoteTransaction;
using VNLAccountOpenItem;
namespace NLTransaction
{
	public partial class NominalLedgerTransactionListState : BaseTransactionListState<NominalLedgerTransaction, TransactionWithBatchTotals, TransactionWithBatchTotalsCallback, TVNominalLedgerTransactionListFrame>
	{
		/// <summary>
		/// Assigned once in the static constructor and returned by GetId.
		/// </summary>
		public static readonly string STATE_ID;
		static NominalLedgerTransactionListState()
		{
			STATE_ID = "NominalLedgerTransactionListState";
		}
		private void ReleaseResources()
		{
			// Unlinks the frame from this state before the stored object ID is disposed.
			mFrame.SetState(null);
			mOidTransaction?.Dispose();
		}
		public override string GetId()
		{
			return STATE_ID;
		}
		public override TransactionWithBatchTotalsCallback GetCallback()
		{
			// Without a stored batch (none selected, or a new one) there are no batch transactions, so no callback is returned.
			return (mDataSource.GetSelected() != null && !mDataSource.GetSelected().IsNew() ? NominalLedgerTransaction.GetBatchTransactions(mDataSource.GetSelected()) : null);
		}
		public override void FillData()
		{
			NominalLedgerTransaction nominalLedgerTransaction = null;
			NominalTransactionBase nominalTransactionBase = null;
			VString contraCode = null;
			FinancialYear financialYear = null;
			// With no valid selection the grid row is left untouched.
			if (!IsValid())
			{
				return;
			}
			// Held for the whole fill and disposed last in the finally block, after the copied
			// business objects.
			Guard at = new Guard(mDocumentController);
			try
			{
				nominalLedgerTransaction = new NominalLedgerTransaction(GetSelected());
				nominalTransactionBase = new NominalTransactionBase(nominalLedgerTransaction.GetNominalTransactionBase());
				mGrid.SetCellValue(0, mPos, nominalLedgerTransaction.GetFirstAccountCode());
				contraCode = new VString(nominalLedgerTransaction.GetContraAccountCode());
				// A contra code equal to "DIVERSE" is shown in column 15 as the first entry of
				// mStringList. Any other code is shown as it stands.
				VString diverseCode = new VString("DIVERSE");
				bool isDiverse;
				try
				{
					isDiverse = contraCode.IsEqual(diverseCode);
				}
				finally
				{
					diverseCode?.Dispose();
				}
				if (isDiverse)
				{
					mGrid.SetCellValue(15, mPos, mStringList.Strings[0]);
				}
				else
				{
					mGrid.SetCellValue(15, mPos, contraCode);
				}
				mGrid.SetCellValue(1, mPos, nominalTransactionBase.GetReferenceNumber());
				mGrid.SetCellValue(2, mPos, nominalTransactionBase.GetSequenceNumber());
				mGrid.SetCellValue(3, mPos, new VDate(nominalTransactionBase.GetDocumentDate()));
				mGrid.SetCellValue(4, mPos, new VDate(nominalTransactionBase.GetTransactionDate()));
				string oidFinancialYear = nominalLedgerTransaction.GetOidFinancialYear();
				// The year's code goes to column 5. The year and the transaction date are also
				// handed to the helper before the amount columns ask it for the base currency.
				financialYear = new FinancialYear(GetFinancialYearByOid(ref oidFinancialYear));
				mGrid.SetCellValue(5, mPos, financialYear.GetCode());
				mAccountingStateHelper.SetDate(nominalTransactionBase.GetTransactionDate());
				mAccountingStateHelper.SetFinancialYear(financialYear);
				try
				{
					// Foreign branch: column 6 holds the total formatted by the foreign currency,
					// column 7 its code, column 8 the base total. If only the base total fails,
					// columns 6 and 7 are kept. A VException elsewhere in this block skips the
					// remaining amount columns, but the status columns below are still filled.
					if (nominalTransactionBase.HasForeignCurrencyRate())
					{
						decimal value = nominalTransactionBase.GetTotal().ToDecimal();
						decimal num = nominalTransactionBase.GetForeignCurrencyRate().GetCurrency().Format(value);
						mGrid.SetCellValue(6, mPos, new VFixed(num));
						mGrid.SetCellValue(7, mPos, nominalTransactionBase.GetForeignCurrencyRate().GetCurrency().Code);
						try
						{
							mGrid.SetCellValue(8, mPos, new VFixed(nominalTransactionBase.GetForeignCurrencyRate().GetBaseTotal()));
						}
						catch (VException)
						{
						}
					}
					else
					{
						decimal num2 = nominalTransactionBase.GetTotal().ToDecimal();
						decimal value2 = mAccountingStateHelper.GetBaseCurrency().Format(num2);
						mGrid.SetCellValue(6, mPos, new VFixed(value2));
						mGrid.SetCellValue(7, mPos, mAccountingStateHelper.GetBaseCurrency().Code);
						mGrid.SetCellValue(8, mPos, new VFixed(nominalTransactionBase.GetTotal()));
					}
				}
				catch (VException)
				{
				}
				// Column 10 shows the opposite of IsUnfinished, so it is true for a finished
				// transaction.
				mGrid.SetCellValue(10, mPos, !nominalTransactionBase.IsUnfinished());
				mGrid.SetCellValue(11, mPos, nominalTransactionBase.IsJournalized());
				mGrid.SetCellValue(12, mPos, nominalTransactionBase.IsCancelled());
				mGrid.SetCellValue(13, mPos, nominalTransactionBase.GetJournalNumber());
				mGrid.SetCellValue(14, mPos, nominalLedgerTransaction.GetCreatorId());
				mGrid.SetCellValue(9, mPos, nominalTransactionBase.GetNote());
			}
			finally
			{
				financialYear?.Dispose();
				contraCode?.Dispose();
				nominalTransactionBase?.Dispose();
				nominalLedgerTransaction?.Dispose();
				at?.Dispose();
			}
		}
		public override void UpdateActions()
		{
			base.mFrame.NewAction.Enabled = IsCreateable();
			base.mFrame.DeleteAction.Enabled = IsDeleteable();
			base.mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);
			base.mFrame.CancelAction.Enabled = IsCancellable();
		}
		public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			Format = VFormatType.NONE;
			// Offset by 3, so case 0 is column 3 and case 9 is column 12. Columns outside 3 to 12,
			// and cases without an assignment, keep NONE.
			switch (col - 3)
			{
			case 0:
			case 1:
				Format = VFormatType.STRING;
				break;
			case 2:
				break;
			case 3:
				Format = VFormatType.MONEY;
				// Negates the currency's value and clamps it at zero. For example, -2 gives 2
				// places, while 2 gives -2 and is then set to 0.
				DecimalPlaces = -mAccountingStateHelper.GetBaseCurrency().DecimalPlaces;
				if (DecimalPlaces < 0)
				{
					DecimalPlaces = 0;
				}
				break;
			case 4:
				break;
			case 5:
				Format = VFormatType.MONEY;
				// Rows that fail IsValid get zero decimal places.
				if (IsValid(row))
				{
					DecimalPlaces = -mAccountingStateHelper.GetBaseCurrency().DecimalPlaces;
					if (DecimalPlaces < 0)
					{
						DecimalPlaces = 0;
					}
				}
				else
				{
					DecimalPlaces = 0;
				}
				break;
			case 7:
			case 8:
			case 9:
				Format = VFormatType.NUMBER;
				break;
			case 6:
				break;
			}
		}
		public override VPrintCallback GetPrintCallback()
		{
			// Prints the selected transaction's base document with no document type, using the
			// print helper's export format.
			return GetSelected().GetNominalTransactionBase().Print(PrintDocumentTypeEnum.NONE, mPrintHelper.GetReportExportFormat());
		}
		public override bool IsPrintable()
		{
			return IsValid() && !GetSelected().IsNew();
		}
		public void SetOidTransaction(ObjectID oidTransaction)
		{
			mOidTransaction.op_Assign(oidTransaction);
		}
		public override void Initialize()
		{
			// With a pinned ID, the company is checked and data is loaded only if nothing has been
			// loaded yet. A repeated call does nothing.
			if (!mOidTransaction.IsEmpty())
			{
				if (mBos == null || mBos.Count == 0)
				{
					CheckCompany();
					base.Load();
				}
			}
			else
			{
				base.Initialize();
			}
		}
		public override List<NominalLedgerTransaction> GetBos()
		{
			NominalLedgerTransaction nominalLedgerTransaction = null;
			List<NominalLedgerTransaction> result = null;
			if (mOidTransaction != null && !mOidTransaction.IsEmpty())
			{
				// Returns a one-element list holding a copy of the loaded transaction, and the
				// temporary is disposed. With no pinned ID the result is null.
				nominalLedgerTransaction = new NominalLedgerTransaction(NominalLedgerTransaction.GetTransaction(mOidTransaction.ToString()));
				try
				{
					result = new List<NominalLedgerTransaction>
					{
						new NominalLedgerTransaction(nominalLedgerTransaction)
					};
					return result;
				}
				finally
				{
					nominalLedgerTransaction?.Dispose();
				}
			}
			return result;
		}
		/// <summary>
		/// Both overloads ignore totals, so no totals are shown by this state.
		/// </summary>
		public override void UpdateTotals(TransactionWithBatchTotals totals)
		{
		}
		public override void UpdateTotals(NominalLedgerTransaction transaction)
		{
		}
		public override string GetOidOfBatchFromBooking()
		{
			return GetSelected().GetOidBatch();
		}
		public bool IsArchiveEnabled()
		{
			// Needs the "ARFA02" licence together with a valid, already stored selection.
			if (LicenseAndISWInfo.GetLicenseAndISWInfo().IsLicensed("ARFA02") && IsValid() && !((NominalLedgerTransaction)GetSelected()).IsNew())
			{
				return true;
			}
			return false;
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// When disposing, the base dispose runs even if ReleaseResources throws. The finalizer
			// path skips ReleaseResources.
			if (disposing)
			{
				try
				{
					ReleaseResources();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
