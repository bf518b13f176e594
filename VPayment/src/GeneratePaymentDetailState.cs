/*
 * Drives the detail view of one payment-generation session: it owns the payment, open-item, error
 * and bank-account statistic list states, feeds them the session's data and writes the user's
 * edits back. Initialize decides whether the session must be reloaded, compared against a private
 * copy of the selected session, and then FillData hands the shared payment, open-item and error
 * lists to the child states. Payments and open items are two separate lists linked by IdentNumber,
 * and Save regroups the open items under their payments before committing. Child states call back
 * through OpenItemChanged, AddOpenItems and AddGeneratePayment, and each of these refreshes the
 * balance statistics.
 */
using System;
using System.Collections; //IEnumerator
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VarCom10;
using VWE.Framework.Base.Data;
using BaseWrapper;
using CashbookWrapper;
using PersonalAccWrapper;
using NomledgerWrapper;
using VPersonalAccComponents;


namespace VPayment
{
    public class GeneratePaymentDetailState : VDetailState<GeneratePaymentSession, EmptyData>, BankAccountShortBalanceStateInterface, VListStateInDetailStateParentInterface<GeneratePaymentSession>
    {
        /// <summary>
        /// The posted dialog is created here only when translations are being written; otherwise
        /// GetGeneratePaymentPostedDialog creates it the first time Save needs it.
        /// </summary>
        public GeneratePaymentDetailState(TVGeneratePaymentDetailFrame frame, GeneratePaymentController controller, DataSource<GeneratePaymentSession, EmptyData> dataSource, GeneratePaymentSessionDetailState parent) : base(controller, dataSource)
        {
            mController = controller;
            mPostedDialog = null;
            mFrame = frame;
            mParent = parent;
            mPayments = null;
            mOpenItems = null;
            mErrorlists = null;
            mGeneratePaymentPaymentListState = null;
            mGeneratePaymentOpenItemListState = null;
            mGeneratePaymentErrorListState = null;
            mStatisticBankAccountListState = null;

            mBoCopy = null;
            mToBeReloaded = false;

            mAskForReassignBankAccounts = false;
            mTabIndexFrom = 0;
            try
            {
                if (IsWritingTranslation())
                {
                    mPostedDialog = new TGeneratePaymentPostedDialog(mDocumentController);
                }
                // Each child list state is bound to its frame and registered with the controller.
                // The open-item list state also receives the payment list state, so it must be
                // created after it.
                mStatisticBankAccountListState = new StatisticBankAccountListState(mFrame.VStatisticBankAccountListFrame1, mController, this);
                mFrame.VStatisticBankAccountListFrame1.SetState(mStatisticBankAccountListState);
                mController.AddState(mStatisticBankAccountListState);

                mGeneratePaymentPaymentListState = new GeneratePaymentPaymentListState(mFrame.VGeneratePaymentPaymentListFrame1, mController, this);
                mFrame.VGeneratePaymentPaymentListFrame1.SetState(mGeneratePaymentPaymentListState);
                mController.AddState(mGeneratePaymentPaymentListState);

                mGeneratePaymentOpenItemListState = new GeneratePaymentOpenItemListState(mFrame.VGeneratePaymentOpenItemListFrame1, mController, this, mGeneratePaymentPaymentListState);
                mFrame.VGeneratePaymentOpenItemListFrame1.SetState(mGeneratePaymentOpenItemListState);
                mController.AddState(mGeneratePaymentOpenItemListState);

                mGeneratePaymentErrorListState = new GeneratePaymentErrorListState(mFrame.VGeneratePaymentErrorListFrame1, mController, true);
                mFrame.VGeneratePaymentErrorListFrame1.SetState(mGeneratePaymentErrorListState);
                mController.AddState(mGeneratePaymentErrorListState);

                // Each caption list is registered with the translator under its own key.
                // EndLocaleUpdate later picks entries by index, so the order of the Add calls must
                // match the indices noted beside them.
                mStatisticBalanceBefore = new TTntStringList();
                mStatisticBalanceBefore.Add("Balance before Payment"); //0
                mStatisticBalanceBefore.Add("Balance before Collection"); //1
                mStatisticBalanceBefore.Add("Balance before Receipts"); //2
                mStatisticBalanceBefore.Add("Balance before Bill Payable"); //3
                GetTranslator().Register(mStatisticBalanceBefore, "StatisticBalanceBefore");
                mStatisticTotalOf = new TTntStringList();
                mStatisticTotalOf.Add("Total of Payments"); //0
                mStatisticTotalOf.Add("Total of Collections"); //1
                mStatisticTotalOf.Add("Total of Receipts"); //2
                mStatisticTotalOf.Add("Total of Bill Payable"); //3
                GetTranslator().Register(mStatisticTotalOf, "StatisticTotalOf");
                mStatisticNewBalance = new TTntStringList();
                mStatisticNewBalance.Add("New Balance"); //0
                GetTranslator().Register(mStatisticNewBalance, "StatisticNewBalance");
                mStatisticMaximumTotal = new TTntStringList();
                mStatisticMaximumTotal.Add("Maximum Total of Payments"); //0
                GetTranslator().Register(mStatisticMaximumTotal, "StatisticMaximumTotal");
                mStatisticDeviation = new TTntStringList();
                mStatisticDeviation.Add("Deviation"); //0
                GetTranslator().Register(mStatisticDeviation, "StatisticDeviation");
                mPaymentsOrCollections = new TTntStringList();
                mPaymentsOrCollections.Add("Payments"); //0
                mPaymentsOrCollections.Add("Collections"); //1
                mPaymentsOrCollections.Add("Bill Receivable"); //2
                mPaymentsOrCollections.Add("Bill Payables"); //3
                GetTranslator().Register(mPaymentsOrCollections, "PaymentsOrCollections");
                mReassignBankAccountsMessage = new TTntStringList();
                mReassignBankAccountsMessage.Add("Reassign Bank Accounts?"); //0
                GetTranslator().Register(mReassignBankAccountsMessage, "ReassignBankAccountsMessage");

                // The balance grid gets one extra row for each optional statistic. EndLocaleUpdate
                // writes the maximum-total caption at position 3 and the deviation caption at
                // position 4.
                if (mController.GetPaymentBaseFromType().UsesMaximumTotal())
                {
                    mFrame.BalanceVGrid.AppendRow();
                }
                if (mController.GetPaymentBaseFromType().UsesStatisticDeviation())
                {
                    mFrame.BalanceVGrid.AppendRow();
                }
                mFrame.CurrencyVGrid.Visible = mController.GetPaymentBaseFromType().UsesCurrencyGrid();
                mFrame.TotalOfPaymentLabel.Visible = mController.GetPaymentBaseFromType().UsesCurrencyGrid();
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The frame is detached first, so it stops calling into this state while the
                    // owned objects are being disposed.
                    mFrame.SetState(null);

                    if (mBoCopy != null)
                        mBoCopy.Dispose();
                    if (mGeneratePaymentPaymentListState != null)
                        mGeneratePaymentPaymentListState.Dispose();
                    if (mGeneratePaymentOpenItemListState != null)
                        mGeneratePaymentOpenItemListState.Dispose();
                    if (mGeneratePaymentErrorListState != null)
                        mGeneratePaymentErrorListState.Dispose();
                    if (mStatisticBalanceBefore != null)
                        mStatisticBalanceBefore.Dispose();
                    if (mStatisticTotalOf != null)
                        mStatisticTotalOf.Dispose();
                    if (mStatisticNewBalance != null)
                        mStatisticNewBalance.Dispose();
                    if (mStatisticMaximumTotal != null)
                        mStatisticMaximumTotal.Dispose();
                    if (mStatisticDeviation != null)
                        mStatisticDeviation.Dispose();
                    if (mPaymentsOrCollections != null)
                        mPaymentsOrCollections.Dispose();
                    if (mStatisticBankAccountListState != null)
                        mStatisticBankAccountListState.Dispose();
                    if (mPostedDialog != null)
                        mPostedDialog.Dispose();
                    if (mReassignBankAccountsMessage != null)
                        mReassignBankAccountsMessage.Dispose();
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
            TVTranslator translator = mFrame.VTranslator1;
            return translator;
        }

        /// <summary>
        /// Nothing is pulled back unless this state is flagged as changed. Only the payment list
        /// state copies its grid edits back into the shared objects here.
        /// </summary>
        public override void RetrieveData()
        {
            if (!mChanged)
                return;
            mGeneratePaymentPaymentListState.RetrieveData();
        }

		/// <summary>
		/// The frame is bound to this state on every activation, even when no reload happens.
		/// </summary>
		public override void Initialize()
        {
            mFrame.SetState(this);

            // A reload happens when the parent or this state asked for one, when there is no copy
            // yet, when the selected session differs from the copy, or when it is the same session
            // but its last-changed date differs. In every other case the lists from the previous
            // visit are kept.
            if (mParent.GetToBeReloaded() || mToBeReloaded || mBoCopy == null || !mBoCopy.IsEqual(mDataSource.GetSelected()) || (mBoCopy != null && mBoCopy.IsEqual(mDataSource.GetSelected())) && !mBoCopy.GetLastChangedDate().IsVDateTimeEqual(mDataSource.GetSelected().GetLastChangedDate()))
            {
				using (VDateTime lastChangedDateCopy = (mBoCopy != null) ? new VDateTime(mBoCopy.GetLastChangedDate()) : null, lastChangedDate = new VDateTime(mDataSource.GetSelected().GetLastChangedDate()))
				{
				    // Clearing mPayments makes FillData rebuild the payment, open-item and error
				    // lists from the freshly loaded session.
				    if (mPayments != null)
				        mPayments.Dispose();
				    mPayments = null; //Done because information for "OpenItems" resides in it.
                    mParent.Reload(); //Reloads in the GeneratePaymentSessionDetailState the data to the DataSource. Else there would be too much data over!
				    mBo = mDataSource.GetSelected();

				    // A new copy of the selected session is taken, so the next Initialize can
				    // check whether the selection or its last-changed date has moved on.
				    if (mBoCopy != null)
					    mBoCopy.Dispose();
				    mBoCopy = null;
				    mBoCopy = new GeneratePaymentSession(mBo);

				    if (mController.GetPaymentBaseFromType().UsesBankAccounts())
				    {
					    mStatisticBankAccountListState.Initialize();
				    }

				    mDocumentController.SetBoInterface(mBo);

				    FillData();

				    // Both reload flags are cleared only after FillData has succeeded.
				    mToBeReloaded = false;
				    mParent.SetToBeReloaded(false);
                }
            }
            mController.UpdateActions();
        }

        public override string GetId()
        {
            string ID = STATE_ID;
            return ID;
        }

        /// <summary>
        /// Every payment whose IdentNumber matches is passed on, because the loop does not stop at
        /// the first match. mPayments must already be filled by FillData.
        /// </summary>
        public void OpenItemChanged(int identNumber, ValueType f)
        {
            for (int i = 0; i < mPayments.Count; i++)
            {
                if (mPayments[i].IdentNumber == identNumber)
                {
                    mGeneratePaymentPaymentListState.OpenItemChanged(mPayments[i], f);
                }
            }
            mGeneratePaymentOpenItemListState.EnableSave();
            PaymentChanged();
        }

        /// <summary>
        /// Remembers the tab being left, so TabChangedTo can tell which tab the user is coming
        /// from.
        /// </summary>
        public void TabChangedFrom(int tabIndex)
        {
            mTabIndexFrom = tabIndex;
        }

        /// <summary>
        /// Tab 1 shows payments and tab 2 shows open items. The selection is carried over only when
        /// the user moves directly between these two tabs, keeping the same supplier selected and,
        /// on the payment tab, the same column.
        /// </summary>
        public void TabChangedTo(int tabIndex)
        {
            if (tabIndex == 2)
            {
                //TabChangedTo Open Items
                if (mTabIndexFrom == 1)
                {
                    //From Payments to Open Items
                    mGeneratePaymentOpenItemListState.SetNewPosition(mGeneratePaymentPaymentListState.GetCurrentSupplier(), true);
                }
            }
            else if (tabIndex == 1)
            {
                //TabChangedTo Payments
                if (mTabIndexFrom == 2)
                {
                    //From Open Items to Payments
                    mGeneratePaymentPaymentListState.SetNewPosition(mGeneratePaymentOpenItemListState.GetCurrentSupplier(), true, mGeneratePaymentPaymentListState.GetCurrentColumn());
                }
            }
        }

        /// <summary>
        /// The positions in both lists are saved first, so that after the commit and FillData both
        /// lists can be scrolled back to where the user was.
        /// </summary>
        public override void Save()
        {
            int sortNumberOpenItemsCopy = mGeneratePaymentOpenItemListState.GetCurrentRow();
            int currentColumnPaymentList = mGeneratePaymentPaymentListState.GetCurrentColumn();
            int currentColumnOpenItemList = mGeneratePaymentOpenItemListState.GetCurrentColumn();
            bool reassignExistingBankAccounts = false;
            // The user is asked about reassignment only after AddGeneratePayment has set the flag
            // and only if at least one session bank account has a maximum total of payments.
            // Answering No, or not being asked at all, leaves the existing assignment as it is.
            if (mAskForReassignBankAccounts)
            {
                bool isMaxTotalPaymentBankAccountExists = false;
                List<PaymentSessionBankAccount> bankAccounts = mBo.GetPaymentSessionBankAccounts();
                if (bankAccounts != null)
                {
                    for (int i = 0; i < bankAccounts.Count; i++)
                    {
                        if (bankAccounts[i].HasMaxTotalOfPayments())
                        {
                            isMaxTotalPaymentBankAccountExists = true;
                        }
                    }
                }
                if (isMaxTotalPaymentBankAccountExists)
                {
                    DialogResult dr = TVMessageDialog.MessageDlg(mReassignBankAccountsMessage.Strings[0], System.Windows.Forms.MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0);
                    if (dr == DialogResult.Yes)
                    {
                        reassignExistingBankAccounts = true;
                    }
                }
            }

            RetrieveData();

            GeneratePaymentOpenItem goi;
            // Open items are renumbered by their current list position and grouped by IdentNumber.
            // For example, items with IdentNumbers 5, 5 and 7 get SortNumbers 0, 1 and 2, and the
            // groups become 5 → [first, second] and 7 → [third].
            SortedList<int, GeneratePaymentOpenItem> tempOpenItems = new SortedList<int, GeneratePaymentOpenItem>();
            SortedList<int, SortableBindingList<GeneratePaymentOpenItem>> goiGPassignment = new SortedList<int, SortableBindingList<GeneratePaymentOpenItem>>();
            if (mOpenItems != null)
                for (int i = 0; i < mOpenItems.Count; i++)
                {
                    goi = mOpenItems[i];

                    goi.SortNumber = (short)i;
                    tempOpenItems.Add(i, goi);

                    SortableBindingList<GeneratePaymentOpenItem> tempOpenItem = null;
                    if (goiGPassignment.TryGetValue(goi.IdentNumber, out tempOpenItem))
                    {
                        //Add to existing list
                        tempOpenItem.Add(goi);
                    }
                    else
                    {
                        //New list
                        tempOpenItem = new SortableBindingList<GeneratePaymentOpenItem>();
                        tempOpenItem.Add(goi);
                        goiGPassignment.Add(goi.IdentNumber, tempOpenItem);
                    }
                }

            // The selected open item's SortNumber is moved back past items flagged Stop. For
            // example, if the selection is at 4, items 4 and 3 are stopped and item 2 is not, the
            // result is 2. This value is used to reposition the open-item list at the end.
            GeneratePaymentOpenItem lastGoi = new GeneratePaymentOpenItem(mGeneratePaymentOpenItemListState.GetSelected());
            int lastSortNumber = lastGoi.SortNumber;
            if (lastSortNumber != 0)
            {
                bool removeGoi = false;
                while (lastSortNumber > 0 && !removeGoi)
                {
                    if (tempOpenItems.Values[lastSortNumber].Stop)
                    {
                        lastSortNumber--;
                    }
                    else
                    {
                        removeGoi = true;
                    }
                }
                lastGoi = new GeneratePaymentOpenItem(tempOpenItems.Values[lastSortNumber]);
            }


            GeneratePayment gp;
            int currentGpSortNumber = 0;
            int currentPaymentIdentNumber = GetCurrentPaymentIdentNumber();
            bool gp_to_post = false;
            // Each payment takes over its regrouped open items. A payment whose IdentNumber has no
            // group keeps the list it already had.
            for (int i = 0; i < mPayments.Count; i++)
            {
                gp = mPayments[i];

                SortableBindingList<GeneratePaymentOpenItem> temp;
                if (goiGPassignment.TryGetValue(gp.IdentNumber, out temp))
                {
                    gp.GeneratePaymentOpenItems = temp;
                }

                // Posting is needed if any payment is both changed and marked to post. That
                // decides whether a transaction date must be asked for below.
                if (!gp_to_post && gp.BOChanged && gp.ToPost)
                {
                    gp_to_post = true;
                }

                if (currentPaymentIdentNumber == gp.IdentNumber)
                {
                    currentGpSortNumber = i;
                }
                
                gp.SortNumber = (short)i;
            }

            // Starting from the current payment's index, this steps back over payments flagged
            // RemovePayment, stopping at the first payment that is kept or at index 0.
            if (currentGpSortNumber != 0)
            {
                bool remove = false;
                while (currentGpSortNumber > 0 && !remove)
                {
                    if (mPayments[currentGpSortNumber].RemovePayment)
                    {
                        currentGpSortNumber--;
                    }
                    else
                    {
                        remove = true;
                    }
                }
            }

            FinancialYear fy = null;
            if (gp_to_post)
            {
                //A transaction date is needed, therefore ask the user for. If no transaction date is entered, then cancel should be executed
                GetGeneratePaymentPostedDialog().VTransactionDateFinancialYearPanel1.SetCompanyShort(mDocumentController.GetCurrentCompany());
                // Cancelling the dialog ends Save before anything is committed, so the changed
                // flags and the reassignment flag stay as they are.
                if (GetGeneratePaymentPostedDialog().ShowDialog() == DialogResult.OK)
                {
                    VDate transactionDate = null;
                    GetGeneratePaymentPostedDialog().GetDate(ref transactionDate);
                    using (transactionDate)
                    {
                        GetGeneratePaymentPostedDialog().GetFinancialYear(ref fy);

                        // CommitGP returns the new payment list, which replaces mPayments.
                        // mOpenItems keeps the flat list of open items.
                        mPayments = GeneratePayment.CommitGP(mDataSource.GetSelected(), mPayments, mOpenItems.Count, fy, transactionDate.ToDateTime(), reassignExistingBankAccounts);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // When nothing is posted, a new VDate and an empty FinancialYear are passed to
                // CommitGP instead of values entered by the user.
                using (VDate transactionDate = new VDate())
                {
                    mPayments = GeneratePayment.CommitGP(mDataSource.GetSelected(), mPayments, mOpenItems.Count, new FinancialYear(), transactionDate.ToDateTime(), reassignExistingBankAccounts);
                }
            }

            SetAskForReassignBankAccounts(false);

            // The changed flags are cleared before FillData. Because mPayments is not null at this
            // point, FillData shows the committed payments instead of reloading them from the
            // session.
            SetChanged(false);
            mGeneratePaymentOpenItemListState.SetChanged(false);
            mGeneratePaymentPaymentListState.SetChanged(false);

            FillData();
            mGeneratePaymentPaymentListState.SetNewPosition(currentPaymentIdentNumber, false, currentColumnPaymentList);
            mGeneratePaymentOpenItemListState.SetNewPositionBySortnumber(lastSortNumber, false, currentColumnOpenItemList);
        }

        /// <summary>
        /// Copies the unsaved-changes flag into this state and into the parent before the base
        /// decides, so a session left with changes is reloaded by the next Initialize.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool ShouldSave()
        {
            mToBeReloaded = mChanged;
            mParent.SetToBeReloaded(mToBeReloaded);
            bool result = base.ShouldSave();
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsCreateable()
        {
            bool bResult = false; //No ADD or Create function
            return bResult;
        }

        public override void EnableSave()
        {
            base.EnableSave();
        }

        public virtual VDocumentController GetDocumentController()
        {
            return mDocumentController;
        }

        /// <summary>
        /// The financial year comes from the parent session state; this state keeps none of its
        /// own.
        /// </summary>
        public virtual FinancialYear GetFinancialYear()
        {
            FinancialYear result = mParent.GetFinancialYear();
            return result;
        }

        public void LoadExceptionHandler(VException e)
        {
            base.LoadExceptionHandler(e);
        }

        public virtual void AccountChanged(System.Object Sender)
        {
        }

        /// <summary>
        /// Does not open the dialog that is passed in and always reports OK.
        /// </summary>
        public virtual DialogResult SelectBankAccount(VPersonalAccountDialogs.TVSelectBankAccountShortForm selectBankAccount, string code, [MarshalAs(UnmanagedType.U1)] bool showForced)
        {
            DialogResult result = DialogResult.OK;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool IsBankAccount()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// Shows the session's proposal: its payments, all their open items and the error list (taken from the
        /// session when the proposal is shown anew), the workflow flags the lists read, and the bank-account
        /// statistics.
        /// </summary>
        public override void FillData()
        {
            using (Guard guard = new Guard(mDocumentController))
            {
                // The lists are rebuilt from the session only when mPayments has been cleared, as
                // Initialize does. Otherwise the in-memory lists, including any added payments and
                // open items, are kept. mOpenItems is the flat list of all payments' open items,
                // linked back to them by IdentNumber.
                if (mPayments == null)
                {
                    mPayments = mBo.GetGeneratePayments();
                    mOpenItems = new SortableBindingList<GeneratePaymentOpenItem>();
                    foreach (GeneratePayment payment in mPayments)
                        foreach (GeneratePaymentOpenItem item in payment.GeneratePaymentOpenItems)
                            mOpenItems.Add(item);
                    mErrorlists = mBo.GetGeneratePaymentErrorlists();
                }
                // Both flags are cached here, so SessionIsFreeForPayment and SessionIsPrinted
                // report the state from the last FillData. The session counts as printed if either
                // its cheques or its bills are marked OK.
                mSessionIsFreeForPayment = mBo.HasFreeForPayment() && mBo.GetFreeForPayment().GetOK();
                mSessionIsPrinted = (mBo.HasCheques() && mBo.GetCheques().GetOK()) || (mBo.HasBills() && mBo.GetBills().GetOK());
                mGeneratePaymentPaymentListState.SetGeneratePaymentPayments(mPayments);
                mGeneratePaymentPaymentListState.SetIsAssociation(mBo.HasPersonalAccountSelection() && mBo.GetPersonalAccountSelection().GetCorporateAccount());
                mGeneratePaymentErrorListState.SetIsAssociation(mBo.HasPersonalAccountSelection() && mBo.GetPersonalAccountSelection().GetCorporateAccount());
                mGeneratePaymentOpenItemListState.SetGeneratePaymentOpenItems(mOpenItems);
                mGeneratePaymentErrorListState.SetGeneratePaymentErrorlists(mErrorlists);
                FillBalanceGrid();
                FillCurrencyGrid();
            }
        }

        /// <summary>Whether the session changes the open items' status instead of posting (bills).</summary>
        public bool GetUsedOpenItemStatus()
        {
            return mBo != null && mBo.GetUsedOpenItemStatus();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SessionIsFreeForPayment()
        {
            bool result = mSessionIsFreeForPayment;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SessionIsPrinted()
        {
            bool result = mSessionIsPrinted;
            return result;
        }

        public GeneratePaymentOpenItemListState GetGeneratePaymentOpenItemListState()
        {
            GeneratePaymentOpenItemListState result = mGeneratePaymentOpenItemListState;
            return result;
        }

        /// <summary>
        /// Moving to the next state is never allowed. Any other state is allowed whenever it
        /// exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsStateEnabled(int stateId)
        {
            bool result = false;

            if (stateId == StateNavigation.NEXT_STATE)
            {
                result = false; //Can't Try to save
            }
            else
            {
                result = (GetState(stateId) != null);
            }
            return result;
        }
        /// <summary>
        /// Captions that depend on the payment type are taken from the translated string lists. The
        /// optional captions are written only when the constructor appended their rows.
        /// </summary>
        public override void EndLocaleUpdate()
        {
            base.EndLocaleUpdate();
            mFrame.PaymentsTabSheet.Text = mController.GetPaymentBaseFromType().GetPaymentsOrCollectionsCaption(mPaymentsOrCollections);
            mFrame.BalanceVGrid.SetCellValue(0, 0, mController.GetPaymentBaseFromType().GetStatisticBalanceBeforeCaption(mStatisticBalanceBefore));
            mFrame.BalanceVGrid.SetCellValue(0, 1, mController.GetPaymentBaseFromType().GetStatisticTotalOfCaption(mStatisticTotalOf));
            mFrame.BalanceVGrid.SetCellValue(0, 2, mStatisticNewBalance.Strings[0]);
            if (mController.GetPaymentBaseFromType().UsesMaximumTotal())
            {
                mFrame.BalanceVGrid.SetCellValue(0, 3, mStatisticMaximumTotal.Strings[0]);
            }
            if (mController.GetPaymentBaseFromType().UsesStatisticDeviation())
            {
                mFrame.BalanceVGrid.SetCellValue(0, 4, mStatisticDeviation.Strings[0]);
            }
        }

        /// <summary>
        /// Called after any change to payments or open items. It redraws the bank-account
        /// statistics, which happens only when the payment type uses bank accounts.
        /// </summary>
        public void PaymentChanged()
        {
            FillBalanceGrid();
            FillCurrencyGrid();
        }

        public override void NextState(int stateId)
        {
            base.NextState(stateId);

            // After moving back, if this state is no longer current, the previous state is
            // reloaded.
            if (stateId == StateNavigation.PREVIOUS_STATE && !IsCurrentState())
		    {
			    //First time entry, need to initialize and force reloading
			    GetState(StateNavigation.PREVIOUS_STATE).Reload();
		    }
        }

        public override void UpdateActions()
        {
            mGeneratePaymentOpenItemListState.UpdateActions();
            mGeneratePaymentPaymentListState.UpdateActions();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsDeleteable()
        {
            bool bResult = false;
            return bResult;
        }

        /// <summary>
        /// Column 1 of the currency grid is right-aligned; every other column is left-aligned.
        /// </summary>
        public void CurrencyVGridGetAlignment(int ARow, int ACol, ref DataGridViewContentAlignment Align)
        {
            if (ACol == 1)
            {
                Align = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            }
            else
            {
                Align = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// Only column 2 (new balance) gets a format, money with 3 decimal places. Other columns
        /// keep whatever format the caller passed in.
        /// </summary>
        public void BalanceGridGetFormatType(int column, int row, ref VFormatType Format, ref int DecimalPlaces)
        {
            if (column == 2)
            {
                //Format for New balance
                Format = VFormatType.MONEY;
                DecimalPlaces = 3;
            }
        }

        public void ShowPersonalAccountDetails()
        {
            using (new VWaitCursor())
            {
                // Page 1 shows payments, page 2 open items and page 3 the error list. On any other
                // page nothing is shown.
                if (mFrame.PageControl1.ActivePageIndex == 1)
                {
                    //Payments
                    mGeneratePaymentPaymentListState.ShowPersonalAccounts();
                }
                else if (mFrame.PageControl1.ActivePageIndex == 2)
                {
                    //OpenItems
                    mGeneratePaymentOpenItemListState.ShowPersonalAccounts();
                }
                else if (mFrame.PageControl1.ActivePageIndex == 3)
                {
                    //Errorlist
                    mGeneratePaymentErrorListState.ShowPersonalAccounts();
                }
            }
        }

        /// <summary>
        /// The payment list's current supplier value is used as the payment's IdentNumber; Save and
        /// TabChangedTo rely on this.
        /// </summary>
        public int GetCurrentPaymentIdentNumber()
        {
            int result = mGeneratePaymentPaymentListState.GetCurrentSupplier();
            return result;
        }

        /// <summary>
        /// Each open item is copied, marked changed and appended to both the flat list and the
        /// payment's own list. The total of their AmountOfPayment values is handed to the payment
        /// list; for example, items of 100 and 50 pass on 150.
        /// </summary>
        public void AddOpenItems(ref GeneratePayment generatePayment, SortableBindingList<GeneratePaymentOpenItem> openItems)
        {
            SortableBindingList<GeneratePaymentOpenItem> tempOpenItems = generatePayment.GeneratePaymentOpenItems;
            GeneratePaymentOpenItem goi = null;
            decimal sum = 0;
            for (int i = 0; i < openItems.Count; i++)
            {
                goi = new GeneratePaymentOpenItem(openItems[i]);
                decimal amount = goi.AmountOfPayment;
                sum = sum + amount;

                goi.BOChanged = true;
                // The numbers are based on mOpenItems.Count, which grows with each Add, so the new
                // items are always numbered after the existing ones.
                goi.SortNumber = (short)(mOpenItems.Count + 1 + i);

                mOpenItems.Add(goi);
                tempOpenItems.Add(goi);
            }

            generatePayment.GeneratePaymentOpenItems = tempOpenItems;
            mGeneratePaymentPaymentListState.OpenItemChanged(generatePayment, sum);
            PaymentChanged();
        }

        public SortableBindingList<GeneratePaymentOpenItem> GetAllOpenItems()
        {
            SortableBindingList<GeneratePaymentOpenItem> result = mOpenItems;
            return result;
        }

        /// <summary>
        /// bankAccountShort must not be null, because its ObjectID is read. A null personal account
        /// is passed on as an empty causedby.
        /// </summary>
        public void AddGeneratePayment(SortableBindingList<GeneratePaymentOpenItem> openItems, BankAccountShort bankAccountShort, PersonalAccountShort personalAccountShort)
        {
            int i, j;
            int identNumber = 0;
            string causedby;
            SortableBindingList<GeneratePayment> temppayments = null;
            SortableBindingList<GeneratePaymentOpenItem> tempOpenItems = null;
            SortableBindingList<GeneratePaymentErrorlist> temperrorlist = null;

            // Each returned payment gets the next IdentNumber above the current maximum (1 for an
            // empty list).
            for (j = 0; j < mPayments.Count; j++)
            {
                int temp = mPayments[j].IdentNumber;
                if (temp > identNumber)
                {
                    identNumber = temp;
                }
            }
            causedby = "";
            if (personalAccountShort != null)
            {
                causedby = personalAccountShort.GetObjectID();
            }
            temppayments = mBo.AddGeneratePayment(openItems, bankAccountShort.ObjectID, causedby);

            // Every open item of a new payment takes that payment's IdentNumber, which links it to
            // the payment. Its error entries are appended to the shared error list.
            for (i = 0; i < temppayments.Count; i++)
            {
                identNumber = identNumber + 1;
                temppayments[i].BOChanged = true;
                temppayments[i].SortNumber = (short)(mPayments.Count + 1);
                temppayments[i].IdentNumber = (short)identNumber;
                mPayments.Add(temppayments[i]);

                //Open Items
                tempOpenItems = temppayments[i].GeneratePaymentOpenItems;
                for (j = 0; j < tempOpenItems.Count; j++)
                {
                    tempOpenItems[j].IdentNumber = (short)identNumber;
                    tempOpenItems[j].SortNumber = (short)(mOpenItems.Count + 1);
                    mOpenItems.Add(tempOpenItems[j]);
                }
                //Errerlists
                temperrorlist = temppayments[i].GeneratePaymentErrorlists;
                for (j = 0; j < temperrorlist.Count; j++)
                {
                    mErrorlists.Add(temperrorlist[j]);
                }
            }

            PaymentChanged();
            // identNumber now holds the number given to the last new payment, so that payment gets
            // selected. If no payments came back, it still holds the previous maximum.
            mGeneratePaymentPaymentListState.SetNewPosition(identNumber, true, mGeneratePaymentPaymentListState.GetCurrentColumn());
            // Makes the next Save offer to reassign bank accounts.
            SetAskForReassignBankAccounts(true);
            EnableSave();
        }

        /// <summary>
        /// Page 2 sends the call to the open-item list and page 1 to the payment list. On any other
        /// page it does nothing.
        /// </summary>
        public void CallArchive([MarshalAs(UnmanagedType.U1)] bool archive)
        {
            if (mFrame.PageControl1.ActivePageIndex == 2)
            {
                mGeneratePaymentOpenItemListState.CallArchive(archive);
            }

            if (mFrame.PageControl1.ActivePageIndex == 1)
            {
                mGeneratePaymentPaymentListState.CallArchive(archive);
            }
        }

        /// <summary>
        /// Returns the live session object, not the copy kept for change detection.
        /// </summary>
        public virtual GeneratePaymentSession GetShadowBo()
        {
            GeneratePaymentSession result = mBo;
            return result;
        }

        public SortableBindingList<GeneratePayment> GetPayments()
        {
            SortableBindingList<GeneratePayment> result = mPayments;
            return result;
        }

        public void SetAskForReassignBankAccounts([MarshalAs(UnmanagedType.U1)] bool askForReassign)
        {
            mAskForReassignBankAccounts = askForReassign;
        }

        /// <summary>
        /// The dialog is created on first use and then reused until Dispose.
        /// </summary>
        private TGeneratePaymentPostedDialog GetGeneratePaymentPostedDialog()
        {
            if (mPostedDialog == null)
            {
                mPostedDialog = new TGeneratePaymentPostedDialog(mDocumentController);
            }
            TGeneratePaymentPostedDialog result = mPostedDialog;
            return result;
        }

        private void FillBalanceGrid()
        {
            if (mController.GetPaymentBaseFromType().UsesBankAccounts())
            {
                mStatisticBankAccountListState.FillAndEnable();
            }
        }

        private void FillCurrencyGrid()
        {
            //Nothing needed here!
        }

        /// <summary>
        /// The id returned by GetId.
        /// </summary>
        public static string STATE_ID = "GeneratePaymentDetailState";

        internal GeneratePaymentController mController;
        private TGeneratePaymentPostedDialog mPostedDialog;

        private TVGeneratePaymentDetailFrame mFrame;

        private GeneratePaymentSessionDetailState mParent;

        private SortableBindingList<GeneratePayment> mPayments;
        private SortableBindingList<GeneratePaymentOpenItem> mOpenItems;
        private SortableBindingList<GeneratePaymentErrorlist> mErrorlists;

        private GeneratePaymentPaymentListState mGeneratePaymentPaymentListState;
        private GeneratePaymentOpenItemListState mGeneratePaymentOpenItemListState;
        private GeneratePaymentErrorListState mGeneratePaymentErrorListState;
        private StatisticBankAccountListState mStatisticBankAccountListState;

        /// <summary>
        /// Copy of the session as of the last reload. Initialize compares it with the current
        /// selection and its last-changed date.
        /// </summary>
        private GeneratePaymentSession mBoCopy;

        /// <summary>
        /// Set by ShouldSave when changes were pending, which makes the next Initialize reload.
        /// </summary>
        private bool mToBeReloaded;

        private TTntStringList mStatisticBalanceBefore;
        private TTntStringList mStatisticTotalOf;
        private TTntStringList mStatisticNewBalance;
        private TTntStringList mStatisticMaximumTotal;
        private TTntStringList mStatisticDeviation;
        private TTntStringList mPaymentsOrCollections;
        private TTntStringList mReassignBankAccountsMessage;

        /// <summary>
        /// Set by AddGeneratePayment and cleared after a completed Save.
        /// </summary>
        private bool mAskForReassignBankAccounts;

        /// <summary>
        /// The tab the user last left, as reported by TabChangedFrom.
        /// </summary>
        private int mTabIndexFrom;

        private bool mSessionIsFreeForPayment;
        private bool mSessionIsPrinted;
    }
}
