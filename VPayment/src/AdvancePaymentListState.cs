/*
 * Lists the advance payments of one session in a grid, one row per payment, and leaves storing to
 * the session detail state that owns it. The parent hands over a session through
 * SetAdvancePaymentSession, which loads the payments, fills each row, clamps the selection and
 * refreshes the payment page. FillData, RetrieveData, SaveImpl and Save are passed on to the
 * parent. Pending edits are pulled in from the payment page by RetrieveDataCalledByParent before
 * the payment list is handed out. The New, Delete and Detail actions are switched from the
 * parent's session status and the size of the list.
 */
using System;
using System.Runtime.InteropServices;
using VarCom10;
using FrameworkWrapper;
using System.Collections.Generic;
using CashbookWrapper;
namespace VPayment
{
	public class AdvancePaymentListState: VarCom10.VListState<CashbookWrapper.AdvancePayment,VarCom10.EmptyData>
	{
		/// <summary>
		/// Declared with new, so it hides the base class's STATE_ID. GetId returns this value.
		/// </summary>
		public new static  string STATE_ID = "AdvancePaymentListState";
		internal AdvancePaymentController mController;
		internal AdvancePaymentSessionDetailState mParent;
		private TVAdvancePaymentListFrame mFrame;
		private CashbookWrapper.AdvancePaymentSession mAdvancePaymentSession;
		private TTntStringList mLedgerTypeStrings;
		private CashbookWrapper.AdvancePaymentCallback mCallback;
		private VarCom10.DataSource<CashbookWrapper.AdvancePaymentSession, VarCom10.EmptyData> mDataSource;
		/// <summary>
		/// Written only in NotSaved, where it keeps the row that was selected when saving failed.
		/// </summary>
		private int mPosTemp;

		/// <summary>The payments of the session the parent shows, in the grid of its frame.</summary>
		public AdvancePaymentListState(TVAdvancePaymentListFrame frame, AdvancePaymentController controller, AdvancePaymentSessionDetailState parent)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			mParent = parent;
			// The order is used by FillDataCalledByParent: index 0 is customer, 1 is supplier and
			// 2 is nominal account.
			mLedgerTypeStrings = new TTntStringList(new[] { "Customer", "Supplier", "Nominal account" });
			mFrame.Translator.Register(mLedgerTypeStrings, "LedgerTypeStrings");
		}

		/// <summary>
		/// Shows the payments of the session (its own list), each row through FillDataCalledByParent, selects the
		/// row at pos and refills the payment page when it is the current one.
		/// </summary>
		public void SetAdvancePaymentSession(CashbookWrapper.AdvancePaymentSession session, int pos)
		{
			mAdvancePaymentSession = session;
			// A null session gives an empty list, so the grid gets no rows and the selection
			// becomes -1.
			mBos = session == null ? new List<CashbookWrapper.AdvancePayment>() : session.GetAdvancePayments();
			mLoaded = true;
			using (new VarCom10.Guard(mDocumentController))
			{
				mGrid.Empty();
				mGrid.RowsCount = mBos.Count;
				// mPos doubles as the loop counter because FillDataCalledByParent writes into row
				// mPos. When the loop ends it equals Count, so it is set again below.
				for (mPos = 0; mPos < mBos.Count; mPos++)
					FillDataCalledByParent();
			}
			// The requested row is clamped into range. With 3 payments, pos 7 gives 2 and pos -1
			// gives 0. An empty list gives -1.
			mPos = mBos.Count == 0 ? -1 : Math.Max(0, Math.Min(pos, mBos.Count - 1));
			SelectGridRow();
			AdvancePaymentDetailState detail = mController.GetAdvancePaymentDetailState();
			// The payment page is refilled only when it is the current state and the selection is
			// valid.
			if (detail != null && detail.IsCurrentState() && IsValid())
				detail.FillDataCalledByParent();
		}

		/// <summary>A payment is stored with its session: the session page saves.</summary>
		public override void SaveImpl()
		{
			mParent.DoSave();
		}

		/// <summary>A payment is not stored on its own: it leaves the session, which then has a change to save.</summary>
		public override void DeleteImpl()
		{
			mParent.EnableSave();
		}

		/// <summary>A new payment's row is filled by the session's refill (this state's FillData refills the whole session).</summary>
		public override bool FillAfterCreate()
		{
			return false;
		}
		private void FreeVarComStringLists()
		{
			// Disposed only when the list type implements IDisposable.
			if(mLedgerTypeStrings is System.IDisposable )
				((System.IDisposable)this.mLedgerTypeStrings).Dispose();
		}
		///<summary>
		///Returns the specific translator for this State
		///</summary>
		public override TVTranslator GetTranslator()
		{
			var translator = mFrame.Translator;
			return translator;
		}
		public override void Initialize()
		{
		}
		public override void FillData()
		{
			mParent.FillData();
		}
		public void FillDataCalledByParent()
		{
			CashbookWrapper.AdvancePayment lAdvancePayment = null;
			VarCom10.Guard lStDataFilling = null;
			lAdvancePayment = null;
			// Without a valid selection, no cell is written.
			if (!this.IsValid())
			{
				return;
			}
			var lStGuardDataFilling = new VarCom10.Guard(this.mDocumentController);
			try
			{
				lStDataFilling = lStGuardDataFilling;
				lAdvancePayment = this.GetSelected();
				// A personal account is checked first, so it decides the ledger label even if a
				// nominal account is also set. When neither is set, the first three cells are
				// cleared.
				if (lAdvancePayment.HasPersonalAccount())
				{
					mGrid.SetCellValue(1, this.mPos, (string)lAdvancePayment.GetPersonalAccountCode());
					mGrid.SetCellValue(2, this.mPos, (string)lAdvancePayment.GetPersonalAccountShortAddress());
					if (lAdvancePayment.GetIsCustomer())
					{
						mGrid.SetCellValue(0, this.mPos, mLedgerTypeStrings.Strings[0]);
					}
					else
					{
						mGrid.SetCellValue(0, this.mPos, mLedgerTypeStrings.Strings[1]);
					}
				}
				else if (lAdvancePayment.HasNominalAccount())
				{
					mGrid.SetCellValue(1, this.mPos, (string)lAdvancePayment.GetNominalAccountCode());
					mGrid.SetCellValue(2, this.mPos, (string)lAdvancePayment.GetNominalAccountShortname());
					mGrid.SetCellValue(0, this.mPos, mLedgerTypeStrings.Strings[2]);
				}
				else
				{
					mGrid.SetCellValue(1, this.mPos, "");
					mGrid.SetCellValue(2, this.mPos, "");
					mGrid.SetCellValue(0, this.mPos, "");
				}
				// Column 4 shows the amount formatted with the decimal places of its currency.
				mGrid.SetCellValue(4, this.mPos, VarCom10.FixedHelper.GetViewFixed(FixedHelper.Format(lAdvancePayment.GetAmount(), lAdvancePayment.GetCurrencyDecimalPlaces())));
				mGrid.SetCellValue(3, this.mPos, lAdvancePayment.GetCurrencyCode());
				// The advice type is shown by looking up its index in the controller's string
				// list.
				mGrid.SetCellValue(6, this.mPos, this.mController.GetTypeOfAdviceStringList().Strings[this.mController.GetTypeOfAdviceStringList().GetIndex(lAdvancePayment.GetTypeOfAdvice())]);
				mGrid.SetCellValue(7, this.mPos, (string)lAdvancePayment.GetBankName());
				mGrid.SetCellValue(8, this.mPos, (string)lAdvancePayment.GetBankAccountNumber());
				mGrid.SetCellValue(9, this.mPos, (string)lAdvancePayment.GetSwift());
				mGrid.SetCellValue(10, this.mPos, (string)lAdvancePayment.GetIban());
				mGrid.SetCellValue(5, this.mPos, (string)lAdvancePayment.GetNote(), true);
			}
			finally
			{
				((System.IDisposable)lStDataFilling).Dispose();
			}
		}
		public override void RetrieveData()
		{
			mParent.RetrieveData();
		}
		public void RetrieveDataCalledByParent()
		{
			if (!this.IsValid())
			{
				return;
			}
			// The edits of the payment page are written into the selected payment.
			this.mController.GetAdvancePaymentDetailState().RetrieveData();
		}
		///<summary>
		///On each state the state id must be returned.
		///
		///this id can be used to identify the states like:
		///if state.GetId().equals(FileManager.ID_CLOSE_ACC_FILE_LIST_STATE)
		///</summary>
		public override string GetId()
		{
			string result = STATE_ID;
			return result;
		}
		public override void UpdateActions()
		{
			byte lEnable;
			// New needs the parent's session not to be free for payment and needs IsCreateable.
			// Delete and Detail also need at least one payment.
			if (!this.mParent.SessionIsFreeForPayment() && this.IsCreateable())
			{
				lEnable = 1;
			}
			else
			{
				lEnable = 0;
			}
			mFrame.NewAction.Enabled = lEnable != 0;
			if (!this.mParent.SessionIsFreeForPayment() && this.mController.IsDeleteable() && this.mBos != null && this.mBos.Count > 0)
			{
				lEnable = 1;
			}
			else
			{
				lEnable = 0;
			}
			mFrame.DeleteAction.Enabled = lEnable != 0;
			if (!this.mParent.SessionIsFreeForPayment() && this.mController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE) && this.mBos != null && this.mBos.Count > 0)
			{
				lEnable = 1;
			}
			else
			{
				lEnable = 0;
			}
			mFrame.DetailAction.Enabled = lEnable != 0;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsCompanySelectable()
		{
			bool result = false;
			return result;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool GridIsCellEditable(int col, int row)
		{
			bool result = false;
			return result;
		}
		public override void StartLocaleUpdate()
		{
		}
		public override void EndLocaleUpdate()
		{
		}
		public List<CashbookWrapper.AdvancePayment> GetAdvancePayments()
		{
			// Edits still open on the payment page are written into the selected payment first.
			// The list returned is mBos itself.
			this.RetrieveDataCalledByParent();
			var result = mBos;
			return result;
		}
		public override void EnableSave()
		{
			VarCom10.VState lCurrentState = null;
			lCurrentState = this.mController.GetCurrentState();
			// The current state is told first. This state marks itself changed only outside a
			// document update.
			lCurrentState.EnableSave();
			if (!this.mDocumentController.IsInUpdate() && !this.mChanged)
			{
				this.mChanged = true;
			}
		}
		public override void Save()
		{
			this.mParent.Save();
			// After the parent saves, this state's changed flag follows the parent's.
			this.SetChanged(this.mParent.IsChanged());
		}
		public override void NotSaved()
		{
			base.NotSaved();
			// The row is kept before the parent is asked to update this list's position.
			this.mPosTemp = mPos;
			(this.mParent).UpdateAdvancePaymentListStatePos();
		}
		public int getMPos()
		{
			int result = mPos;
			return result;
		}
		public override void GridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			// Every column is text except column 4, the amount, which is a number.
			Format = VFormatType.STRING;
			if (column == 4)
			{
				Format = VFormatType.NUMBER;
				DecimalPlaces = 0;
				if (this.IsValid())
				{
					if (this.GetSelected().GetCurrencyDecimalPlaces() > 0)
					{
						DecimalPlaces = 0;
					}
					else
					{
						DecimalPlaces = -this.GetSelected().GetCurrencyDecimalPlaces();
					}
				}
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool IsCreateable()
		{
			bool result;
			// A payment can be created only once the parent has a bank account selected and its
			// name field is not empty.
			if (this.mParent.mFrame.VBankAccountBalancePanel.GetBankAccount() != null && !String.IsNullOrEmpty(mParent.mFrame.NameEdit.Text))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool A_0)
		{
			// A managed dispose frees the string list first. The finally block makes sure
			// base.Dispose runs even if that throws.
			if (A_0)
			{
				try
				{
					this.FreeVarComStringLists();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}//end of class AdvancePaymentListState
}//end of namespace VPayment
