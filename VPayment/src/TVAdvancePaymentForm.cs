/*
 * Runs an MDI document with three pages (session list, session detail, payment detail) whose
 * frames are each driven by a state object, all registered with one controller that tracks the
 * current state. Initialize builds the controller and states, links them for navigation and starts
 * on the session list. UpdateVActions then enables toolbar buttons and actions from the
 * controller's and states' queries. Most action handlers work through the session detail state,
 * initializing it first when the session list is the current page. Closing is refused when the
 * controller's OnClose returns false, and after closing the states, controller and margin dialog
 * are disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;


namespace VPayment
{
	public partial class TVAdvancePaymentForm : VarCom10.TVDocument
    {
        /// <summary>
        /// Stays null until Initialize runs and is set back to null in FormDestroy; UpdateVActions
        /// does nothing while it is null.
        /// </summary>
        private AdvancePaymentController mAdvancePaymentController = null;
        /// <summary>
        /// Created in Initialize; the action handlers below skip their work while the session
        /// detail state is still null.
        /// </summary>
        public AdvancePaymentSessionListState mAdvancePaymentSessionListState = null;
        public AdvancePaymentSessionDetailState mAdvancePaymentSessionDetailState = null;
        public AdvancePaymentDetailState mAdvancePaymentDetailState;
        /// <summary>
        /// Margin dialog limited in Initialize to the two cheque report types and shown by the
        /// report margins action.
        /// </summary>
        public VarCom10.TReportMarginGroupForm mReportMarginForm = null;

		public TVAdvancePaymentForm()
		{
            // If InitializeComponent throws, IsSuccess stays false and the half-built form is
            // disposed before the exception propagates.
            bool IsSuccess = false;
            try
            {
                InitializeComponent();
                IsSuccess = true;
            }
            finally
            {
                if (!IsSuccess)
                {
                    base.Dispose(true);
                }
            }
		}



        private void TVAdvancePaymentForm_Load(object sender, EventArgs e)
        {
            // Makes the first open form the MDI parent and copies its icon, so this form lives
            // inside that window.
            MdiParent = Application.OpenForms[0];
            Icon = Application.OpenForms[0].Icon;

            VarCom10.TTntActionList ListOfActions = null;
            // The action list for every binding below is the one that owns the host's SaveAction,
            // so these toolbar buttons run the host's shared actions, found by name.
            Burkovsky.Controls.TTntAction CurrentAction = VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction");

            if (CurrentAction != null)
                ListOfActions = (VarCom10.TTntActionList)CurrentAction.ActionList;

            (ListOfActions).SetAction(SaveButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "SaveAction"));
            (ListOfActions).SetAction(BackToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "BackAction"));
            (ListOfActions).SetAction(DetailToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DetailAction"));
            (ListOfActions).SetAction(NewButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NewAction"));
            (ListOfActions).SetAction(DeleteButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "DeleteAction"));
            (ListOfActions).SetAction(PrintButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PrintAction"));
            (ListOfActions).SetAction(FirstToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "FirstAction"));
            (ListOfActions).SetAction(UpToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "PreviousAction"));
            (ListOfActions).SetAction(DownToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "NextAction"));
            (ListOfActions).SetAction(LastToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "LastAction"));
            (ListOfActions).SetAction(ReloadToolButton, VarCom10.NetHelpers.FindActionByName(Application.OpenForms[0], "ReloadAction"));
        }

        /// <summary>
        /// From the session list page, the detail state is initialized before printing; from any
        /// other page it prints whatever session it already holds. The other session actions below
        /// follow the same pattern.
        /// </summary>
        public void DoBACSReportPrint()
        {
            if (mAdvancePaymentSessionDetailState != null)
            {
                if (mAdvancePaymentSessionListState.IsCurrentState())
                {
                    mAdvancePaymentSessionDetailState.Initialize();
                }
                mAdvancePaymentSessionDetailState.PrintBACSReport();
            }
        }

        public void DoBACSSettlementAdvicePrint()
        {
            if (mAdvancePaymentSessionDetailState != null)
            {
                if (mAdvancePaymentSessionListState.IsCurrentState())
                {
                    mAdvancePaymentSessionDetailState.Initialize();
                }
                mAdvancePaymentSessionDetailState.PrintBACSSettlementAdvice();
            }
        }

        public override void Initialize()
        {
            // Order matters: the payment detail state takes the session detail state and the list
            // state nested in it, so both are built first.
            mAdvancePaymentController = new AdvancePaymentController(this);
            mAdvancePaymentSessionListState = new AdvancePaymentSessionListState(VAdvancePaymentSessionListFrame1, mAdvancePaymentController);
            mAdvancePaymentSessionDetailState = new AdvancePaymentSessionDetailState(VAdvancePaymentSessionDetailFrame1, mAdvancePaymentController, mAdvancePaymentSessionListState);
            mAdvancePaymentDetailState = new AdvancePaymentDetailState(VAdvancePaymentDetailFrame1, mAdvancePaymentController, mAdvancePaymentSessionDetailState.GetAdvancePaymentListState(), mAdvancePaymentSessionDetailState);
            mAdvancePaymentController.SetAdvancePaymentDetailState(mAdvancePaymentDetailState);
            // The margin dialog only offers cheque and pay-cheque report types.
            mReportMarginForm = new VarCom10.TReportMarginGroupForm();

            List<VarCom10.TVReportType> reportTypes = new List<VarCom10.TVReportType>();
            reportTypes.Add(VarCom10.TVReportType.REPORT_TYPE_CHEQUE);
            reportTypes.Add(VarCom10.TVReportType.REPORT_TYPE_PAYCHEQUE);

            mReportMarginForm.SetReportTypes(reportTypes);

            // The nested advance payment list state is registered with the controller too, giving
            // four states in all.
            mAdvancePaymentController.AddState(mAdvancePaymentSessionListState);
            mAdvancePaymentController.AddState(mAdvancePaymentSessionDetailState);
            mAdvancePaymentController.AddState(mAdvancePaymentSessionDetailState.GetAdvancePaymentListState());
            mAdvancePaymentController.AddState(mAdvancePaymentDetailState);

            // Navigation links: list NEXT goes to session detail; session detail PREVIOUS goes to
            // the list and NEXT to payment detail; payment detail PREVIOUS goes to session detail
            // and BATCHLIST to the list; the nested list's NEXT also goes to payment detail.
            mAdvancePaymentSessionListState.AddState(VarCom10.StateNavigation.NEXT_STATE, mAdvancePaymentSessionDetailState);

            mAdvancePaymentSessionDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mAdvancePaymentSessionListState);
            mAdvancePaymentSessionDetailState.AddState(VarCom10.StateNavigation.NEXT_STATE, mAdvancePaymentDetailState);

            mAdvancePaymentDetailState.AddState(VarCom10.StateNavigation.PREVIOUS_STATE, mAdvancePaymentSessionDetailState);
            mAdvancePaymentDetailState.AddState(VarCom10.StateNavigation.BATCHLIST_STATE, mAdvancePaymentSessionListState);

            mAdvancePaymentSessionDetailState.GetAdvancePaymentListState().AddState(VarCom10.StateNavigation.NEXT_STATE, mAdvancePaymentDetailState);

            // Each detail state's navigator is the list it steps through: sessions for the session
            // detail, the nested payment list for the payment detail.
            mAdvancePaymentSessionDetailState.SetNavigator(mAdvancePaymentSessionListState);
            mAdvancePaymentDetailState.SetNavigator(mAdvancePaymentSessionDetailState.GetAdvancePaymentListState());

            // These indices match the order in which the pages were added to the page control:
            // list 0, session detail 1, payment detail 2.
            mAdvancePaymentSessionListState.SetPageIndex(0);
            mAdvancePaymentSessionDetailState.SetPageIndex(1);
            mAdvancePaymentDetailState.SetPageIndex(2);
            VAdvancePaymentSessionListFrame1.SetState(mAdvancePaymentSessionListState);
            VAdvancePaymentSessionDetailFrame1.SetState(mAdvancePaymentSessionDetailState);
            VAdvancePaymentSessionDetailFrame1.VAdvancePaymentListFrame1.SetState(mAdvancePaymentSessionDetailState.GetAdvancePaymentListState());
            VAdvancePaymentDetailFrame1.SetState(mAdvancePaymentDetailState);
            // Fills the company combo box, then starts on the session list state as the current
            // state.
            mAdvancePaymentController.InitCompanyComboBox(FirmaComboBox);
            mAdvancePaymentController.SetState(mAdvancePaymentSessionListState);
        }

        /// <summary>
        /// Does nothing until Initialize has created the controller.
        /// </summary>
        public override void UpdateVActions()
        {
            if (mAdvancePaymentController != null)
            {
                // The separator before the combo box shows and hides with it; the combo box can be
                // visible and still disabled.
                FirmaComboBox.Visible = mAdvancePaymentController.IsCompanySelectionEnabled();
                ToolButton2.Visible = mAdvancePaymentController.IsCompanySelectionEnabled();
                FirmaComboBox.Enabled = mAdvancePaymentController.IsCompanySelectable();
                SetBack(mAdvancePaymentController.IsStateEnabled(VarCom10.StateNavigation.PREVIOUS_STATE));
                SetDetail(mAdvancePaymentController.IsStateEnabled(VarCom10.StateNavigation.NEXT_STATE));
                // Next/Last and Previous/First are each paired, so both ends of navigation switch
                // together.
                SetNext(!mAdvancePaymentController.IsLastItem());
                SetPrevious(!mAdvancePaymentController.IsFirstItem());
                SetLast(!mAdvancePaymentController.IsLastItem());
                SetFirst(!mAdvancePaymentController.IsFirstItem());
                SetSave(mAdvancePaymentController.IsSaveable());
                SetDelete(mAdvancePaymentController.IsDeleteable());
                // Stop is set before New is computed, because New reads it: no new entry is
                // offered while a fetch can be stopped.
                StopAction.Enabled = mAdvancePaymentController.IsStopActionEnabled();
                SetNew(mAdvancePaymentController.IsCreateable() && !StopAction.Enabled);
                SetReload(mAdvancePaymentController.IsReloadable());
                // Cheque and BACS report printing are both blocked while the session detail
                // state's print-stop is enabled.
                ChequeAction.Enabled = (mAdvancePaymentSessionListState.IsChequeActionEnabled()) && !mAdvancePaymentSessionDetailState.IsPrintStopActionEnabled();
                PostPaymentsAction.Enabled = mAdvancePaymentSessionListState.IsPostPaymentActionEnabled();
                CloseAction.Enabled = mAdvancePaymentSessionListState.IsCloseActionEnabled();
                BacsAction.Enabled = mAdvancePaymentSessionListState.IsBacsActionEnabled();
                // Notice uses the same condition as the BACS export.
                NoticeAction.Enabled = mAdvancePaymentSessionListState.IsBacsActionEnabled();
                BACSPrintAction.Enabled = (mAdvancePaymentSessionListState.IsBACSPrintActionEnabled()) && !mAdvancePaymentSessionDetailState.IsPrintStopActionEnabled();
                bool flag = mAdvancePaymentSessionListState.IsBACSAdvicePrintActionEnabled();
                BACSSettlementAdvicePrintAction.Enabled = flag;
                // The host's Print prints the settlement advice (DoPrint), so it follows that action.
                SetPrint(flag);
                // Margins are offered whenever cheque printing would be, or when the settlement
                // advice can be printed.
                ReportMarginsAction.Enabled = (mAdvancePaymentSessionListState.IsChequeActionEnabled() && !mAdvancePaymentSessionDetailState.IsPrintStopActionEnabled()) || (mAdvancePaymentSessionListState.IsBACSAdvicePrintActionEnabled());
            }
        }

        public override void SetActivePageIndex(int index)
        {
           
            // The index comes from the states' SetPageIndex values set in Initialize.
            VPageControlWithoutTabs1.ActivePageIndex = index;
           
        }

        public override VarCom10.VDocumentController GetDocumentController()
        {
            // Null before Initialize and after the form has closed.
            return mAdvancePaymentController;
        }


        public override void DoPrint()
        {
            DoBACSSettlementAdvicePrint();
        }

		private void FormDestroy(object Sender, FormClosedEventArgs e)
		{
            // The states are disposed before the controller that holds them; only the controller
            // field is reset, which stops UpdateVActions from using it afterwards.
            if (mAdvancePaymentSessionDetailState != null)
                mAdvancePaymentSessionDetailState.Dispose();
            if (mAdvancePaymentSessionListState != null)
			    mAdvancePaymentSessionListState.Dispose();
            if (mAdvancePaymentDetailState != null)
			    mAdvancePaymentDetailState.Dispose();
            if (mAdvancePaymentController != null)
            {
                mAdvancePaymentController.Dispose();
                mAdvancePaymentController = null;
            }
            if (mReportMarginForm != null)
                mReportMarginForm.Dispose();
		}

		private void FormCloseQuery(object Sender, FormClosingEventArgs e)
		{
			// Closing is cancelled only when the controller's OnClose returns false.
			e.Cancel = mAdvancePaymentController.OnClose() == false;
		}

        /// <summary>
        /// Ends the running data fetch through the controller; the Stop button is enabled only
        /// while the controller reports it can stop.
        /// </summary>
        private void StopActionExecute(object Sender, EventArgs e)
        {
            mAdvancePaymentController.StopCallback();
        }

        /// <summary>
        /// Posts the payments of the session held by the session detail state, initializing it
        /// first from the list page.
        /// </summary>
        private void PostPaymentsActionExecute(object Sender, EventArgs e)
        {
            if (mAdvancePaymentSessionDetailState != null)
            {
                if (mAdvancePaymentSessionListState.IsCurrentState())
                {
                    mAdvancePaymentSessionDetailState.Initialize();
                }
                mAdvancePaymentSessionDetailState.PostPayments();
            }
        }

        /// <summary>
        /// Cheque printing goes through the session detail state's PrintJasper.
        /// </summary>
        private void ChequeActionExecute(object Sender, EventArgs e)
        {
            if (mAdvancePaymentSessionDetailState != null)
            {
                if (mAdvancePaymentSessionListState.IsCurrentState())
                {
                    mAdvancePaymentSessionDetailState.Initialize();
                }
                mAdvancePaymentSessionDetailState.PrintJasper();
            }
        }

        /// <summary>
        /// The BACS action exports the session through the session detail state.
        /// </summary>
        private void BacsActionExecute(object Sender, EventArgs e)
        {
            if (mAdvancePaymentSessionDetailState != null)
            {
                if (mAdvancePaymentSessionListState.IsCurrentState())
                {
                    mAdvancePaymentSessionDetailState.Initialize();
                }
                mAdvancePaymentSessionDetailState.Export();
            }
        }

        /// <summary>
        /// Marks the session as done through the session detail state.
        /// </summary>
        private void CloseActionExecute(object Sender, EventArgs e)
        {
            if(mAdvancePaymentSessionDetailState != null)
            {
                if(mAdvancePaymentSessionListState.IsCurrentState())
                {
                    mAdvancePaymentSessionDetailState.Initialize();
                }
                mAdvancePaymentSessionDetailState.ClosePaymentsession();
            }
        }

        /// <summary>
        /// Same path as DoBACSReportPrint, so the button and any direct call behave alike.
        /// </summary>
        private void BACSPrintActionExecute(object Sender, EventArgs e)
        {
            DoBACSReportPrint();
        }

        /// <summary>
        /// Shares DoBACSSettlementAdvicePrint with DoPrint, so the host's Print and this action
        /// print the same advice.
        /// </summary>
        private void BACSSettlementAdvicePrintActionExecute(object Sender, EventArgs e)
        {
            DoBACSSettlementAdvicePrint();
        }

        private void ReportMarginsActionExecute(object Sender, EventArgs e)
        {
            // Modal; the dialog is created once in Initialize and reused for every call.
            if(mReportMarginForm != null)
                mReportMarginForm.ShowDialog();
        }

        /// <summary>
        /// Enabled under the same condition as the BACS export; prints the accompanying notice
        /// through the session detail state.
        /// </summary>
        private void NoticeActionExecute(System.Object Sender, EventArgs e)
        {
            if (mAdvancePaymentSessionDetailState != null)
            {
                if (mAdvancePaymentSessionListState.IsCurrentState())
                {
                    mAdvancePaymentSessionDetailState.Initialize();
                }
                mAdvancePaymentSessionDetailState.PrintDtausAccompanyingNotice();
            }
        }
    }
}
