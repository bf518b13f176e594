/*
 * Lists the payment-generation sessions of the controller's payment base in a read-only grid, and
 * drives creating, duplicating, saving and navigating them. GetCallback builds a query from the
 * frame's filter fields and fetches the sessions. FillData writes one row per selected session and
 * derives its status text from the session's done, posted, printed and free-for-payment flags. The
 * Is...ActionEnabled predicates gate the frame's actions on the same flags. SaveImpl may ask up to
 * three yes/no questions before it commits, and it can retry the commit once without bank files
 * after a specific payment error.
 */
using NomledgerHelpers;
using VarCom10;

namespace VPayment
{
	/// <summary>
	/// The base class is closed over the session wrapper, its callback type and EmptyData, so
	/// GetSelected, CreateImpl and DuplicateImpl all deal in GeneratePaymentSession.
	/// </summary>
	public class GeneratePaymentSessionListState :
		VAccountingCallbackListState<
			CashbookWrapper.GeneratePaymentSession,
			CashbookWrapper.GeneratePaymentSessionCallback,
			EmptyData
		>
	{
		/// <summary>
		/// GetId returns this value, so other code can find this state by it; it is a static field
		/// that is not readonly.
		/// </summary>
		public static string STATE_ID = "GeneratePaymentSessionListState";

		TVGeneratePaymentSessionListFrame	mFrame;
		GeneratePaymentController			mController;

		private VarCom10.TTntStringList			mStrings;
		private VarCom10.TTntStringList			mCollectionStrings;
		VarCom10.TTntStringList					mPKLabelStringList;
		/// <summary>
		/// Holds four variants of the keep-payments question; SaveImpl lets the controller's
		/// payment base pick the variant, so the order of the entries matters.
		/// </summary>
		VarCom10.TTntStringList					mRemovePaymentsMessage;
		VarCom10.TTntStringList					mRemoveBlockedPaymentsMessage;
		VarCom10.TTntStringList					mMaxTotalExceededStringList;
		VarCom10.TTntStringList					mReassignBankAccountsMessage;

		/// <summary>
		/// Set after the first Initialize call, so later calls do not add the printing menu and
		/// reports a second time.
		/// </summary>
		private bool	mReportMenuReady	= false;

		/// <summary>
		/// The session list of the view's run kind. Its accounting helper (kept on the view's company) is the
		/// one the controller hands to the other states.
		/// </summary>
		public GeneratePaymentSessionListState(TVGeneratePaymentSessionListFrame frame, GeneratePaymentController controller)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			// mAccountingStateHelper is created by the base constructor, so this call must come
			// after base(...) has run.
			mController.SetStateHelper(mAccountingStateHelper);
			mStrings = new VarCom10.TTntStringList(new[] { "Open", "Done" });
			// FillData reads this list through StatusFreeForPaymentStringIndex.indexOpen and
			// indexDone, so the order "Open", "Done" has to agree with that enum; registering it
			// lets the translator replace the texts under the given key.
			mFrame.Translator.Register(mStrings, "SessionStatusStrings");
			mRemovePaymentsMessage = new VarCom10.TTntStringList(new[] {
				"Keep the payments of the proposal? (No: the proposal is generated again.)",
				"Keep the collections of the proposal? (No: the proposal is generated again.)",
				"Keep the bills receivable of the proposal? (No: the proposal is generated again.)",
				"Keep the bills payable of the proposal? (No: the proposal is generated again.)" });
			mFrame.Translator.Register(mRemovePaymentsMessage, "RemovePaymentsMessage");
			mRemoveBlockedPaymentsMessage = new VarCom10.TTntStringList(new[] {
				"Release the blocked payments?", "Release the blocked collections?",
				"Release the blocked bills receivable?", "Release the blocked bills payable?" });
			mFrame.Translator.Register(mRemoveBlockedPaymentsMessage, "RemoveBlockedPaymentsMessage");
			mMaxTotalExceededStringList = new VarCom10.TTntStringList(new[] {
				"The payments pass the maximum total of a bank account. Save without the payments past it?" });
			mFrame.Translator.Register(mMaxTotalExceededStringList, "MaxTotalExceededStrings");
			mReassignBankAccountsMessage = new VarCom10.TTntStringList(new[] { "Give the payments to the bank accounts again?" });
			mFrame.Translator.Register(mReassignBankAccountsMessage, "ReassignBankAccountsMessage");
			// The frame keeps a back-reference to this state until ReleaseResources sets it to
			// null.
			mFrame.SetState(this);
		}

		/// <summary>True when a stored session is selected.</summary>
		private bool IsStoredSessionSelected()
		{
			// A session counts as stored only when a valid selection exists and it is not new,
			// that is, not saved yet.
			return IsValid() && !GetSelected().IsNew();
		}

		/// <summary>True when the selected session is stored and released for payment.</summary>
		private bool IsFreeSessionSelected()
		{
			// Each flag is used only if the session has it and its value is OK; an absent flag
			// counts as false.
			return IsStoredSessionSelected() && GetSelected().HasFreeForPayment() && GetSelected().GetFreeForPayment().GetOK();
		}

		private bool IsDoneSessionSelected()
		{
			// Unlike the other predicates, this one does not need a stored session, only a valid
			// selection with the done flag set.
			return IsValid() && GetSelected().HasIsDone() && GetSelected().GetIsDone().GetOK();
		}

		/// <summary>Cheques (and bills) print for a stored session that is free for payment and not closed.</summary>
		public bool IsChequeActionEnabled()
		{
			return IsFreeSessionSelected() && !IsDoneSessionSelected();
		}

		/// <summary>
		/// Uses the same rule as IsChequeActionEnabled: a stored, free-for-payment session that is
		/// not done.
		/// </summary>
		public bool IsBillReverseActionEnabled()
		{
			return IsFreeSessionSelected() && !IsDoneSessionSelected();
		}

		/// <summary>Posting needs a stored session free for payment whose payments are not posted yet.</summary>
		public bool IsPostPaymentActionEnabled()
		{
			return IsFreeSessionSelected() && !IsDoneSessionSelected() && !(GetSelected().HasPaymentsPosted() && GetSelected().GetPaymentsPosted().GetOK());
		}

		public bool IsCloseActionEnabled()
		{
			// Closing needs only a stored session that is not done; it does not have to be free
			// for payment.
			return IsStoredSessionSelected() && !IsDoneSessionSelected();
		}

		/// <summary>The bank file is written for a session free for payment (a closed one asks first).</summary>
		public bool IsBacsActionEnabled()
		{
			return IsFreeSessionSelected();
		}

		public bool IsBACSPrintActionEnabled()
		{
			return IsFreeSessionSelected();
		}

		public bool IsProposalListPrintActionEnabled()
		{
			return IsStoredSessionSelected();
		}

		public bool IsBACSAdvicePrintActionEnabled()
		{
			return IsFreeSessionSelected();
		}
		/// <summary>
		/// Disposes each translatable list that is not null, then detaches this state from the
		/// frame.
		/// </summary>
		private void ReleaseResources()
		{
			if (null != mStrings)
			{
				mStrings.Dispose();
				
			}

			if (null != mMaxTotalExceededStringList)
			{
				mMaxTotalExceededStringList.Dispose();
				
			}

			if (null != mRemovePaymentsMessage)
			{
				mRemovePaymentsMessage.Dispose();
				
			}

			if (null != mRemoveBlockedPaymentsMessage)
			{
				mRemoveBlockedPaymentsMessage.Dispose();
				
			}

			if (null != mReassignBankAccountsMessage)
			{
				mReassignBankAccountsMessage.Dispose();
				
			}

			if (null != mPKLabelStringList)
			{
				mPKLabelStringList.Dispose();
				
			}

			mFrame.SetState(null);
		}

		/// <summary>
		/// The finally block makes the base class dispose even when ReleaseResources throws; the
		/// finalizer path skips the managed lists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseResources();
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
		
		public override TVTranslator GetTranslator()
		{
			return mFrame.Translator;
		}

		public override CashbookWrapper.GeneratePaymentSessionCallback GetCallback()
		{
			// The query is disposed when the using block ends, which is after the sessions have
			// been fetched in every branch.
			using (CashbookWrapper.PaymentSessionQuery query = new CashbookWrapper.PaymentSessionQuery())
			{
				// Sessions are limited to the company held by the accounting helper that the
				// constructor passed to the controller.
				query.SetOIDCompany(mAccountingStateHelper.GetCompanyShort().ObjectID);
				query.SetFromDate(mFrame.FromDateEdit.GetVDate());
				query.SetToDate(mFrame.ToDateEdit.GetVDate());

				// Each VString wrapper lives only for the setter call that receives it.
				using (BaseWrapper.VString nameString = new BaseWrapper.VString(mFrame.NameEdit.Text.ToString()))
				{
					query.SetName(nameString);
				}

				query.SetShowAllSessions(mFrame.ShowAllSessionsCheckBox.Checked);

				using (BaseWrapper.VString personalAccountCodeString = new BaseWrapper.VString(mFrame.PersonalAccountCodeVEdit.Text.ToString()))
				{
					query.SetPersonalAccountCode(personalAccountCodeString);
				}

				using (BaseWrapper.VString billNumberFromString = new BaseWrapper.VString(mFrame.BillNumberFromVEdit.Text.ToString()))
				{
					query.SetBillNumberFrom(billNumberFromString);
				}

				using (BaseWrapper.VString billNumberToString = new BaseWrapper.VString(mFrame.BillNumberToVEdit.Text.ToString()))
				{
					query.SetBillNumberTo(billNumberToString);
				}

				query.SetDueDateFrom(mFrame.DueDateFieldFrom.GetVDate());
				query.SetDueDateTo(mFrame.DueDateFieldTo.GetVDate());

				// A carnet base sets the country to Sweden here; because no branch below tests for
				// carnet, it then reaches the final else.
				if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet)
				{
					query.SetPaymentCountry(FrameworkWrapper.PaymentCountryEnum.paymentcountrysweden);
				}

				// The form type follows the controller's payment base; the last one, cheque
				// (reverse factoring), is queried as cheque.
				if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban)
				{
					return (CashbookWrapper.GeneratePaymentSession.GetGeneratePaymentSessions(FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban, query));
				}
				else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro)
				{
					return (CashbookWrapper.GeneratePaymentSession.GetGeneratePaymentSessions(FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro, query));
				}
				else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport)
				{
					return (CashbookWrapper.GeneratePaymentSession.GetGeneratePaymentSessions(FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport, query));
				}
				else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro)
				{
					return (CashbookWrapper.GeneratePaymentSession.GetGeneratePaymentSessions(FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro, query));
				}
				else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro)
				{
					return (CashbookWrapper.GeneratePaymentSession.GetGeneratePaymentSessions(FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro, query));
				}
				else
				{
					return (CashbookWrapper.GeneratePaymentSession.GetGeneratePaymentSessions(FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecheque, query));
				}
			}
		}

		/// <summary>
		/// Fills row mPos from a copy of the selected session while the Guard holds the document
		/// controller.
		/// </summary>
		public override void FillData()
		{
			using(Guard ocs_guard = new Guard(mDocumentController))
			using (CashbookWrapper.GeneratePaymentSession gives = new CashbookWrapper.GeneratePaymentSession(GetSelected()))
			{
				mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_NAME, this.mPos, (string)gives.GetName());
				mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_NOTE, this.mPos, (string)gives.GetNote(), true );
				mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_CREATOR, this.mPos, (string)gives.GetCreator());
				// The creation date is wrapped as a VDate, and GridGetFormat gives this column the
				// DATE format.
				mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_CREATION_DATE, this.mPos, new BaseWrapper.VDate(gives.GetCreationDate()));

				// Status precedence is done, then posted, then printed (only if the payment base
				// displays it), then free for payment, then open. For example, a session that is
				// both posted and free shows the posted text.
				int stringListIdx = (int)TVGeneratePaymentSessionListFrame.StatusFreeForPaymentStringIndex.indexOpen;
				if (gives.HasIsDone() && gives.GetIsDone().GetOK())
				{
					stringListIdx = (int)TVGeneratePaymentSessionListFrame.StatusFreeForPaymentStringIndex.indexDone;
					mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_STATUS, this.mPos, mStrings.Strings[stringListIdx]);
				}
				else if (gives.HasPaymentsPosted() && gives.GetPaymentsPosted().GetOK())
				{
					// The posted, printed and free-for-payment texts come from the controller's
					// lists, with the entry chosen by the payment base.
					mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_STATUS, this.mPos, mController.GetPaymentBaseFromType().GetWorkflowPosted(mController.GetWorkflowPostedStringList()));
				}
				else if (mController.GetPaymentBaseFromType().DisplayStatusPrinted() && gives.HasCheques() && gives.GetCheques().GetOK())
				{
					mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_STATUS, this.mPos, mController.GetPaymentBaseFromType().GetWorkflowPrinted(mController.GetWorkflowPrintedStringList()));
				}
				else if (gives.HasFreeForPayment() && gives.GetFreeForPayment().GetOK())
				{
					mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_STATUS, this.mPos, mController.GetPaymentBaseFromType().GetWorkflowFreeFor(mController.GetWorkflowFreeForStringList()));
				}
				else
				{
					mGrid.SetCellValue((int)TVGeneratePaymentSessionListFrame.Columns.COL_STATUS, this.mPos, mStrings.Strings[stringListIdx]);
				}
			}
		}
		
		/// <summary>
		/// Nothing is read back because GridIsCellEditable rejects every cell.
		/// </summary>
		public override void RetrieveData()
		{
		}
		
		public override string GetId()
		{
			return STATE_ID;
		}

		public override void UpdateActions()
		{
			mFrame.NewAction.Enabled = mController.IsCreateable();
			mFrame.DeleteAction.Enabled = mController.IsDeleteable();
			// Opening the detail view depends on whether the controller allows the next state.
			mFrame.DetailAction.Enabled = mController.IsStateEnabled(StateNavigation.NEXT_STATE);
		}

		public override void Initialize()
		{
			base.Initialize();

			if (!mReportMenuReady)
			{
				// Added only once per state instance; see mReportMenuReady.
				mDocumentController.AddPrintingMenue("ACRD01");
				mDocumentController.AddReports("Advice");

				mReportMenuReady = true;
			}
		}

		public override void DoCreate()
		{
			// Clearing the duplicate flag tells the controller this is a fresh session, unlike the
			// copy DuplicateImpl makes.
			mController.SetIsDuplicate(false);
			base.DoCreate();
			// The view moves to the next state only if this state is still the current one after
			// base.DoCreate.
			if(IsCurrentState())
				mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
		}

		public override CashbookWrapper.GeneratePaymentSession DuplicateImpl()
		{
			CashbookWrapper.GeneratePaymentSession res;
			// With no valid selection there is nothing to copy, so duplicating falls back to a new
			// session as CreateImpl builds it.
			if (!IsValid())
			{
				mController.SetIsDuplicate(false);
				res = CreateImpl();
			}
			else
			{
				mController.SetIsDuplicate(true);
				// Copies the selected session with true as the second argument and marks the
				// controller as duplicating.
				res = new CashbookWrapper.GeneratePaymentSession(this.GetSelected(), true);
			}
			return res;
		}

		public override void DoDuplicate()
		{
			base.DoDuplicate();
			if(IsCurrentState())
				mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
		}

		/// <summary>
		/// Collects three flags from dialogs and then commits the session. removePayments is set to
		/// true only when the user answers No to the keep-payments question. withBlocked is set
		/// when blocked payments are released. reasignBankAccounts is set when the user agrees to
		/// reassign the bank accounts.
		/// </summary>
		public override void SaveImpl()
		{
			bool removePayments = false;
			// Asked only for a stored session that has no free-for-payment flag; an answer other
			// than Yes or No leaves the payments kept.
			if (!GetSelected().IsNew() && !GetSelected().HasFreeForPayment() )
			{
				System.Windows.Forms.DialogResult answer =
                    TVMessageDialog.MessageDlg(mController.GetPaymentBaseFromType().GetRemovePaymentsMessage(mRemovePaymentsMessage),
					System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo, 0);

				if (answer == System.Windows.Forms.DialogResult.Yes)
				{
					removePayments = false;
				}
				else if (answer == System.Windows.Forms.DialogResult.No)
				{
					removePayments= true;
				}
			}

			bool withBlocked = false;
			bool reasignBankAccounts = false;
			// This branch requires the free-for-payment flag, so it can never run in the same save
			// as the keep-payments question.
			if (GetSelected().HasFreeForPayment() && GetSelected().GetBlockedPaymentsExist())
			{
				System.Windows.Forms.DialogResult answer =
                    TVMessageDialog.MessageDlg(mController.GetPaymentBaseFromType().GetRemoveBlockedPaymentsMessage(mRemoveBlockedPaymentsMessage),
					System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo, 0);

				if (answer == System.Windows.Forms.DialogResult.Yes)
				{
					withBlocked = true;

					bool anyBankAccountHasMaxAmount = false;

					System.Collections.Generic.List<CashbookWrapper.PaymentSessionBankAccount> psbas = GetSelected().GetPaymentSessionBankAccounts();
					if (psbas != null)
					{
						// The loop only sets a flag: one bank account with a maximum total is
						// enough to offer reassignment.
						for (int i = 0; i < psbas.Count; ++i)
						{
							if (psbas[i].HasMaxTotalOfPayments())
							{
								anyBankAccountHasMaxAmount = true;
							}
						}
					}

					if (anyBankAccountHasMaxAmount)
					{
						// removePayments is still false at this point because the keep-payments
						// question did not run, so in effect only IsNew is tested.
						if (!removePayments && !GetSelected().IsNew())
						{
							System.Windows.Forms.DialogResult answerBankAccounts =
							TVMessageDialog.MessageDlg(mReassignBankAccountsMessage.Strings[0],
							System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo, 0);

							if (answerBankAccounts == System.Windows.Forms.DialogResult.Yes)
							{
								reasignBankAccounts = true;
							}
						}
					}
				}
			}

			// For a stored session without the free-for-payment flag whose payments are kept, the
			// reassignment question is asked only when the controller requests it.
			if (!removePayments && !GetSelected().IsNew() && !GetSelected().HasFreeForPayment() && mController.GetAskForReassignBankAccounts())
			{
				System.Windows.Forms.DialogResult answerBankAccounts =
                    TVMessageDialog.MessageDlg(mReassignBankAccountsMessage.Strings[0],
					System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo, 0);

				if (answerBankAccounts == System.Windows.Forms.DialogResult.Yes)
				{
					reasignBankAccounts = true;
				}
			}

			try
			{
				bool writeBankFiles = true;
				// The first commit writes the bank files.
				GetSelected().Commit(mController.GetCurrentCompany(), removePayments, withBlocked, writeBankFiles, reasignBankAccounts);
			}
			catch (BaseWrapper.VException e)
			{
				// Only the Payment error 514 leads to the follow-up question; every other
				// VException is rethrown unchanged.
				if (e.Domain() == "Payment" && e.ErrorNumber() == 514)
				{
					System.Windows.Forms.DialogResult answerMaxTotalExceeded =
					TVMessageDialog.MessageDlg(mMaxTotalExceededStringList.Strings[0],
					System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxButtons.YesNo, 0);

					// If the answer is No, the method returns and no commit is made.
					if (answerMaxTotalExceeded == System.Windows.Forms.DialogResult.Yes)
					{
						// Before the second commit, the next state is asked to read its data back.
						// The retry does not write bank files, and any exception it raises
						// propagates.
						this.GetState(StateNavigation.NEXT_STATE).RetrieveData();
						bool writeBankFiles = false;
						GetSelected().Commit(mController.GetCurrentCompany(), removePayments, withBlocked, writeBankFiles, reasignBankAccounts);
					}
				}
				else
				{
					throw;
				}
			}

		}

		/// <summary>
		/// The history state is entered under a wait cursor, and its VException is passed to
		/// GeneralExceptionHandler instead of propagating; every other target goes to the base
		/// class.
		/// </summary>
		public override void NextState(int stateId)
		{
			if (stateId == StateNavigation.HISTORY_STATE)
			{
				using (VWaitCursor wait = new VWaitCursor())
				{
					try
					{
						mDocumentController.SetState(GetState(stateId));
					}
					catch (BaseWrapper.VException e)
					{
						GeneralExceptionHandler(e);
					}
				}
			}
			else
			{
				base.NextState(stateId);
			}
		}

		public override bool GridIsCellEditable(int col, int row)
		{
			return false;
		}

		/// <summary>
		/// Only the creation-date column gets a format (DATE); DecimalPlaces is never changed.
		/// </summary>
		public override void GridGetFormat(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			Format = VFormatType.NONE;
			if (column == (int)TVGeneratePaymentSessionListFrame.Columns.COL_CREATION_DATE)
			{
				Format = VFormatType.DATE;
			}
		}

		public override bool IsCompanySelectable()
		{
			return true;
		}

		/// <summary>
		/// After a successful company check, the list counts as loaded and the date, name and
		/// show-all filters are reset. The account code, bill number and due date filters keep
		/// their values.
		/// </summary>
		public override bool CheckCompany()
		{
			bool retVal = base.CheckCompany();
			if (retVal)
			{
				this.SetLoaded(true);
				mFrame.FromDateEdit.SetDate(BaseWrapper.VDate.EMPTYDATE);
				mFrame.ToDateEdit.SetDate(BaseWrapper.VDate.EMPTYDATE);
                mFrame.NameEdit.Text = "";
				mFrame.ShowAllSessionsCheckBox.Checked = false;
			}
			return retVal;
		}

		/// <summary>
		/// Clears the loaded flag and gives the document controller an empty business object before
		/// Load runs again.
		/// </summary>
		public override void Reload()
		{
			SetLoaded(false);
			mDocumentController.SetBoInterface(new BaseWrapper.EmptyBoInterface());
			Load();
		}

		public override void Print()
		{
			mDocumentController.Print();
		}

		/// <summary>
		/// Each payment base creates a session with that same base as both the form type and the
		/// integer argument; only carnet also sets a country, Sweden.
		/// </summary>
		public override CashbookWrapper.GeneratePaymentSession CreateImpl()
		{
			CashbookWrapper.GeneratePaymentSession newGeneratePaymentSession;
			if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban)
			{
				newGeneratePaymentSession = new CashbookWrapper.GeneratePaymentSession
				(
					FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban,
					FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined,
					(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeiban
				);
			}
			else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro)
			{
				newGeneratePaymentSession = new CashbookWrapper.GeneratePaymentSession
				(
					FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro,
					FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined,
					(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypebankgiro
				);
			}
			else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport)
			{
				newGeneratePaymentSession = new CashbookWrapper.GeneratePaymentSession
				(
					FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport,
					FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined,
					(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypepaymentimport
				);
			}
			else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro)
			{
				newGeneratePaymentSession = new CashbookWrapper.GeneratePaymentSession
				(
					FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro,
					FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined,
					(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeplusgiro
				);
			}
			else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro)
			{
				newGeneratePaymentSession = new CashbookWrapper.GeneratePaymentSession
				(
					FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro,
					FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined,
					(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypeautogiro
				);
			}
			else if (mController.GetPaymentBaseFromType().GetPaymentBaseFromType() == (int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet)
			{
				newGeneratePaymentSession = new CashbookWrapper.GeneratePaymentSession
				(
					FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet,
					FrameworkWrapper.PaymentCountryEnum.paymentcountrysweden,
					(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecarnet
				);
			}
			else
			{
				// The fallback (reverse factoring) uses the cheque form type and base, which keeps it
				// consistent with the query in GetCallback.
				newGeneratePaymentSession = new CashbookWrapper.GeneratePaymentSession
				(
					FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecheque,
					FrameworkWrapper.PaymentCountryEnum.paymentcountryundefined,
					(int)FrameworkWrapper.PaymentBaseFromTypeEnum.paymentbasefromtypecheque
				);
			}

			return newGeneratePaymentSession;
		}

		public override void CheckPreconditions()
		{
			// The flag is set first, so it stays true when the exception below is thrown, and it
			// is cleared only when a company is present.
			mPreconditionsFailed = true;
			if (mDocumentController.GetCurrentCompany()==null)
			{
                throw new BaseWrapper.InternalException("GeneratePaymentSessionListState::CheckPreconditions: no company!");
			}

			mPreconditionsFailed = false;
		}
	}
}
