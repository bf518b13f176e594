/*
 * Lists the current company's advance-payment sessions in a grid, one row per session, and decides
 * which session actions are enabled. CheckPreconditions requires a current company. GetCallback
 * then builds a query from the frame's date, name and show-all filters. FillData writes each row
 * at mPos from the selected session. The status column is picked from three flags, with Done
 * ranked above Payments posted, then Free for payment, then Open, and its texts come from a
 * translated string list registered in the constructor. Dispose frees that list and clears the
 * frame's state before base disposal runs.
 */
using BaseWrapper;
using CashbookWrapper;
using NomledgerHelpers;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using VarCom10;

namespace VPayment
{
    /// <summary>
    /// <para>List of advance payment session records.</para>
    /// </summary>
    [SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInNamespaces", Justification = "This entry point class provides the 'API' between the integrated player and this framework component.")]
    public class AdvancePaymentSessionListState : VAccountingCallbackListState<AdvancePaymentSession, AdvancePaymentSessionCallback, EmptyData>
    {
        /// <summary>
        /// <para>The state's unique id.</para>
        /// </summary>
        public static String STATE_ID = "AdvancePaymentSessionListState";

        /// <summary>
        /// The frame supplies the grid handed to the base class, the filter controls read by
        /// GetCallback and reset by CheckCompany, the translator and the delete, detail and new
        /// actions toggled by UpdateActions.
        /// </summary>
        private TVAdvancePaymentSessionListFrame mFrame;
        private AdvancePaymentController mController;
        /// <summary>
        /// Holds the four status texts that FillData looks up by index: 0 open, 1 free for payment,
        /// 2 payments posted, 3 done.
        /// </summary>
        private TTntStringList mStrings;

        // For lazy initialization
        private bool mReportMenuReady = false;

        /// <summary>
        /// <para>The advance-payment sessions of the view's company.</para>
        /// </summary>
        public AdvancePaymentSessionListState(TVAdvancePaymentSessionListFrame frame, AdvancePaymentController controller)
            : base(frame.Grid, controller)
        {
            mFrame = frame;
            mController = controller;
            // The order of these entries must match the indices chosen in FillData; reordering
            // them would show the wrong status for every row.
            mStrings = new TTntStringList(new[] { "Open", "Free for payment", "Payments posted", "Done" });
            // Registering the list with the frame's translator under this key lets these default
            // texts be replaced by translated ones.
            mFrame.Translator.Register(mStrings, "SessionStatusStrings");
        }

        /// <summary>True when a stored session is selected.</summary>
        private bool IsStoredSessionSelected()
        {
            // IsValid is tested first, so GetSelected is only reached when there is a selection; a
            // new, unsaved session counts as not stored.
            return IsValid() && !GetSelected().IsNew();
        }

        /// <summary>True when the selected session is stored, free for payment and not closed.</summary>
        private bool IsFreeSessionSelected()
        {
            // Each flag is checked with Has before Get, so an absent flag counts as not set. For
            // example, a stored session with FreeForPayment set and no IsDone value qualifies,
            // while the same session with IsDone set does not.
            return IsStoredSessionSelected() && GetSelected().HasFreeForPayment() && GetSelected().GetFreeForPayment().GetOK()
                && !(GetSelected().HasIsDone() && GetSelected().GetIsDone().GetOK());
        }

        /// <summary>
        /// Cheque, BACS, BACS print and BACS advice print share this rule and are all enabled only
        /// for a stored, free, not-done session.
        /// </summary>
        public bool IsChequeActionEnabled()
        {
            return IsFreeSessionSelected();
        }

        public bool IsPostPaymentActionEnabled()
        {
            // Posting also requires that payments are not yet posted, so once PaymentsPosted is
            // set the action stays off even while the session is still free for payment.
            return IsFreeSessionSelected() && !(GetSelected().HasPaymentsPosted() && GetSelected().GetPaymentsPosted().GetOK());
        }

        public bool IsCloseActionEnabled()
        {
            // Closing needs only a stored session that is not done; unlike the payment actions, it
            // does not require the session to be free for payment.
            return IsStoredSessionSelected() && !(GetSelected().HasIsDone() && GetSelected().GetIsDone().GetOK());
        }

        public bool IsBacsActionEnabled()
        {
            return IsFreeSessionSelected();
        }

        public bool IsBACSPrintActionEnabled()
        {
            return IsFreeSessionSelected();
        }

        public bool IsBACSAdvicePrintActionEnabled()
        {
            return IsFreeSessionSelected();
        }

        /// <summary>
        /// <para>Dispose this object and destroy any unmanaged resources.</para>
        /// </summary>
        /// <param name="disposing">
        /// <para>
        /// Flag that indicates whether the object is <paramref name="disposing"/> or whether it's
        /// finalized "only"
        /// </para>
        /// </param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // On explicit disposal the own cleanup runs first, and base disposal sits in finally
            // so it still runs if that cleanup throws.
            if (disposing)
            {
                try
                {
                    dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips the own cleanup, which works on other managed objects,
                // and only lets the base class release its part.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// <para>Frees the resources.</para>
        /// </summary>
        private void dispose()
        {
            // The string list is disposed only when its type implements IDisposable.
            if (mStrings is IDisposable)
            {
                ((IDisposable)mStrings).Dispose();
            }
            // Clearing the frame's state detaches this disposed object from the frame.
            mFrame.SetState(null);
        }

        /// <summary>
        /// <para>To get Translator.</para>
        /// </summary>
        /// <returns><para>The translator instance.</para></returns>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override TVTranslator GetTranslator()
        {
            TVTranslator result = mFrame.Translator;
            return result;
        }

        /// <summary>
        /// <para>To fill data.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void FillData()
        {
            // The Guard is built on the document controller and disposed when the fill ends,
            // including when an exception leaves the block.
            using (Guard guard = new Guard(mDocumentController))
            {
                // A new AdvancePaymentSession is created from the selection for each row and
                // disposed once the row is written.
                using (AdvancePaymentSession paymentSession = new AdvancePaymentSession(GetSelected()))
                {
                    // Column layout: 0 name, 1 creator, 2 creation date (given DATE format by
                    // GridGetFormat), 3 status, 4 note; the note call alone passes an extra true.
                    mGrid.SetCellValue(0, mPos, paymentSession.GetName());
                    mGrid.SetCellValue(4, mPos, paymentSession.GetNote(), true);
                    mGrid.SetCellValue(1, mPos, paymentSession.GetCreator());
                    mGrid.SetCellValue(2, mPos, new VDate(paymentSession.GetCreationDate()));
                    // Zero is the Open status. The checks run from the most advanced status down
                    // and the first set flag wins. For example, a session with both PaymentsPosted
                    // and IsDone set gets index 3, Done.
                    Int32 stringTableIndex = 0;
                    if (paymentSession.HasIsDone() && paymentSession.GetIsDone().GetOK())
                    {
                        stringTableIndex = 3;
                    }
                    else if (paymentSession.HasPaymentsPosted() && paymentSession.GetPaymentsPosted().GetOK())
                    {
                        stringTableIndex = 2;
                    }
                    else if (paymentSession.HasFreeForPayment() && paymentSession.GetFreeForPayment().GetOK())
                    {
                        stringTableIndex = 1;
                    }
                    mGrid.SetCellValue(3, mPos, mStrings.Strings[stringTableIndex]);     // Status
                }
            }
        }

        /// <summary>
        /// <para>To retrieve data.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void RetrieveData()
        {
            // If you need to retrieve some data from the GUI,
            // do it here.
        }

        /// <summary>
        /// <para>To get ID.</para>
        /// </summary>
        /// <returns><para>The resulting ID.</para></returns>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override String GetId()
        {
            String result = STATE_ID;
            return result;
        }

        /// <summary>
        /// <para>To update actions.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void UpdateActions()
        {
            // Only delete, detail and new are driven here, from the document controller; the
            // session-specific actions are governed by the Is...ActionEnabled methods.
            mFrame.DeleteAction.Enabled = mDocumentController.IsDeleteable();
            mFrame.DetailAction.Enabled = mDocumentController.IsStateEnabled(StateNavigation.NEXT_STATE);
            mFrame.NewAction.Enabled = mDocumentController.IsCreateable();
        }
        /// <summary>
        /// <para>To create the sigleton list state entity.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void Create()
        {
            // After the base creates the entry, control moves to the next state only when this
            // list is the current state, so editing continues there.
            base.Create();
            if (this.IsCurrentState())
            {
                mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
            }
        }
        /// <summary>
        /// <para>To Save Impl.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void SaveImpl()
        {
            // The selected session is committed against the short form of the current company.
            GetSelected().Commit(mAccountingStateHelper.GetCompanyShort());
        }

        /// <summary>
        /// <para>To initialize this object.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void Initialize()
        {
            base.Initialize();

            // The flag makes the printing menu and the reports be added only on the first
            // Initialize, so repeated calls do not add them again.
            if(!mReportMenuReady)
            {
                mDocumentController.AddPrintingMenue("ACRD01");
                mDocumentController.AddReports("Advice");

                mReportMenuReady = true;
            }
        }

        /// <summary>
        /// <para>To get is cell editable.</para>
        /// </summary>
        /// <param name="col"><para>The column.</para></param>
        /// <param name="row"><para>The row.</para></param>
        /// <returns><para>Status whether cell is editable.</para></returns>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override bool GridIsCellEditable(Int32 col, Int32 row)
        {
            // The list is read-only: every cell reports not editable.
            bool result = false;
            return result;
        }
        /// <summary>
        /// <para>To set grid format.</para>
        /// </summary>
        /// <param name="column"><para>The column.</para></param>
        /// <param name="row"><para>The row.</para></param>
        /// <param name="Format"><para>Format type.</para></param>
        /// <param name="DecimalPlaces"><para>Number of decimal.</para></param>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void GridGetFormat(Int32 column, Int32 row, ref VFormatType Format, ref Int32 DecimalPlaces)
        {
            // Every column starts as NONE, and only column 2, the creation date, is switched to
            // DATE.
            Format = VFormatType.NONE;
            switch (column)
            {
                case 2:
                    {
                        Format = VFormatType.DATE;
                        break;
                    }
            }
        }

        /// <summary>
        /// <para>Flag indicating whether company is selectable.</para>
        /// </summary>
        /// <returns><para>The result status.</para></returns>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override bool IsCompanySelectable()
        {
            bool result = true;
            return result;
        }

        /// <summary>
        /// <para>To check company.</para>
        /// </summary>
        /// <returns><para>Status whether company is valid.</para></returns>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override bool CheckCompany()
        {
            // The filters are reset only when the base check succeeds: both dates are set to
            // empty, the name is cleared and show-all is switched off, so the next query starts
            // without the previous filters.
            bool isOk = base.CheckCompany();
            if (isOk)
            {
                mFrame.FromDateEdit.SetDate(VDate.EMPTYDATE);
                mFrame.ToDateEdit.SetDate(VDate.EMPTYDATE);
                mFrame.NameEdit.Text = "";
                mFrame.ShowAllSessionsCheckBox.Checked = false;
            }
            bool result = isOk;
            return result;
        }

        /// <summary>
        /// <para>To reload.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void Reload()
        {
            // The loaded flag is cleared and an EmptyBoInterface is installed before Load is
            // called, so the load runs again rather than being treated as already done.
            SetLoaded(false);
            mDocumentController.SetBoInterface(new EmptyBoInterface());
            Load();
        }
        /// <summary>
        /// <para>To print the grid.</para>
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes", Justification = "Required for framework communication with Ass. Var.com.")]
        public override void Print()
        {
            mDocumentController.Print();
        }
        /// <summary>
        /// <para>To get callback.</para>
        /// </summary>
        /// <returns><para>Result callback.</para></returns>
        public override AdvancePaymentSessionCallback GetCallback()
        {
            // The query object lives only for this call and is disposed after the callback has
            // been built from it.
            using (PaymentSessionQuery query = new PaymentSessionQuery())
            {
                // The filter values are taken straight from the frame's controls, so they are the
                // same ones CheckCompany resets.
                query.SetOIDCompany(mAccountingStateHelper.GetCompanyShort().ObjectID);
                query.SetFromDate(mFrame.FromDateEdit.GetVDate());
                query.SetToDate(mFrame.ToDateEdit.GetVDate());
                // The name is wrapped in a VString that is disposed right after it is handed to
                // the query.
                using (VString name = new VString(mFrame.NameEdit.Text))
                {
                    query.SetName(name);
                }
                query.SetShowAllSessions(mFrame.ShowAllSessionsCheckBox.Checked);
                // The result is returned from inside the using block, and the query is disposed
                // after the callback has been obtained.
                AdvancePaymentSessionCallback result = AdvancePaymentSession.GetAdvancePaymentSessions(query);
                return result;
            }
        }

        /// <summary>
        /// <para>To check the preconditions.</para>
        /// </summary>
        /// <exception cref="BaseWrapper.InternalException"><para>If we don't have a current company, an <see cref="InternalException"/> is thrown.</para></exception>
        public override void CheckPreconditions()
        {
            // The failure flag is set before the check and cleared only after it passes, so it
            // stays true when the exception for a missing company is thrown.
            mPreconditionsFailed = true;
            if (mDocumentController.GetCurrentCompany() == null)
            {
                throw new InternalException("AdvancePaymentSessionListState::CheckPreconditions: no company!");
            }
            mPreconditionsFailed = false;
        }
    }
}
