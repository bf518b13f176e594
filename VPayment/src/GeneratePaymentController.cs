/*
 * Provides the controller behind the payment generation form: it holds the translatable string
 * lists and settings the screens read, and answers the form's enable and action queries by looking
 * at the current state. Most queries check the current state's id and, on a match, cast it to
 * GeneratePaymentSessionListState, GeneratePaymentSessionDetailState or GeneratePaymentDetailState
 * and delegate to it. The margin getters need SetPaymentBaseFromType to have been called first,
 * because that field starts null. Strings are created in the constructor and released in Dispose.
 */
namespace VPayment
{
    using System;
    using Nomledger;
    using VarCom10;
    using VFrameworkComponents;
    using VFrameworkDialogs;
    using VPersonalAccStringLists;
    using NomledgerHelpers;

    public class GeneratePaymentController : TransactionBaseController
    {
        /// <summary>
        /// Kept as the concrete form type, not only handed to the base, so the margin getters can
        /// reach its mReportMarginForm.
        /// </summary>
        private TVPaymentBaseForm mForm;
        private PATypeShortStringList mPersonalAccountTypeShortStrings;
        private VAccountingStateHelper mStateHelper;
        private PaymentBaseFromType mPaymentBaseFromType;
        /// <summary>
        /// The three workflow lists hold fixed English keys added in the constructor and are handed
        /// to the translator under their own names.
        /// </summary>
        private TTntStringList mWorkflowFreeFor;
        private TTntStringList mWorkflowPosted;
        private TTntStringList mWorkflowPrinted;
        /// <summary>
        /// Plain flags that others set and read; nothing in this class acts on them.
        /// </summary>
        private bool mIsDuplicate;
        private bool mAskForReassignBankAccounts;


        public GeneratePaymentController(TVPaymentBaseForm document)
            : base(document)
        {
            mForm = document;
            mPersonalAccountTypeShortStrings = null;
            mStateHelper = null;
            mPaymentBaseFromType = null;
            mIsDuplicate = false;
            mAskForReassignBankAccounts = false;
            // Stays false until every list is created and registered, so the finally block can
            // tell whether the constructor failed partway.
            bool isSuccess = false;
            try
            {
                mPersonalAccountTypeShortStrings = new PATypeShortStringList();
                Register(mPersonalAccountTypeShortStrings, "PersonalAccountTypeShortStrings");

                // register workflow key strings
                mWorkflowFreeFor = new TTntStringList();
                mWorkflowFreeFor.Add("Free for Payment");
                mWorkflowFreeFor.Add("Free for Collection");
                mWorkflowFreeFor.Add("Free for Bill Receivable");
                mWorkflowFreeFor.Add("Free for Bill Payable");
                GetTranslator().Register(mWorkflowFreeFor, "WorkflowFreeFor");
                mWorkflowPosted = new TTntStringList();
                mWorkflowPosted.Add("Payments posted");
                mWorkflowPosted.Add("Receipts posted");
                mWorkflowPosted.Add("Bill Receivable posted");
                mWorkflowPosted.Add("Bill Payable posted");
                GetTranslator().Register(mWorkflowPosted, "WorkflowPosted");
                mWorkflowPrinted = new TTntStringList();
                mWorkflowPrinted.Add("Bill Receivable printed");
                mWorkflowPrinted.Add("Bill Payable printed");
                GetTranslator().Register(mWorkflowPrinted, "WorkflowPrinted");
                isSuccess = true;
            }
            finally
            {
                // On failure the base part is disposed before the exception leaves the
                // constructor, since the caller never gets an object to dispose.
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The null checks cover lists that were never created.
                    if (mPersonalAccountTypeShortStrings != null)
                    {
                        mPersonalAccountTypeShortStrings.Dispose();
                    }
                    if (mWorkflowFreeFor != null)
                    {
                        mWorkflowFreeFor.Dispose();
                    }
                    if (mWorkflowPosted != null)
                    {
                        mWorkflowPosted.Dispose();
                    }
                    if (mWorkflowPrinted != null)
                    {
                        mWorkflowPrinted.Dispose();
                    }
                }
                finally
                {
                    // Runs in finally so the base is disposed even if one of the list disposals
                    // throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }

        }

        public override bool IsCompanySelectionEnabled()
        {
            return true;
        }


        public void StopCallback()
        {
            // Forwarded only while the session list state is current; in any other state the call
            // does nothing.
            if (mState != null && mState.GetId() == GeneratePaymentSessionListState.STATE_ID)
            {
               ((GeneratePaymentSessionListState) mState).StopCallback();
            }
        }

        public bool IsStopActionEnabled()
        {
            bool isEnabled;
            // Outside the session list state, or with no state yet, stop is reported as
            // unavailable.
            if (mState != null && mState.GetId() == GeneratePaymentSessionListState.STATE_ID)
            {
                isEnabled = ((GeneratePaymentSessionListState) mState).IsStopActionEnabled();
            }
            else
            {
                isEnabled = false;
            }
            return isEnabled;
        }

        public bool IsGeneratePaymentSessionListEnabled()
        {
            // The session list action is always reported as disabled here.
            return false;
        }

        public PATypeShortStringList GetPersonalAccountTypeShortStringList()
        {
            return mPersonalAccountTypeShortStrings;
        }

        public TTntStringList GetWorkflowFreeForStringList()
        {
            return mWorkflowFreeFor;
        }

        public TTntStringList GetWorkflowPostedStringList()
        {
            return mWorkflowPosted;
        }

        public TTntStringList GetWorkflowPrintedStringList()
        {
            return mWorkflowPrinted;
        }

        public override void Print()
        {
            GeneratePaymentSessionDetailState state = null;
            // Printing from the list works through the following detail state, which is fetched
            // and initialized before Print because it is not the current state. In any other
            // state, or if no next state exists, nothing is printed.
            if (mState != null && mState.GetId() == GeneratePaymentSessionListState.STATE_ID)
            {
                state = (GeneratePaymentSessionDetailState)mState.GetState(StateNavigation.NEXT_STATE);
                if (state != null)
                {
                    state.Initialize();
                    state.Print();
                }
            }
        }

        public bool IsPrintingEnabled()
        {
            bool printingEnabled = false;
            // Enabled in either session state, though Print above acts only from the list state.
            if (mState != null)
            {
                if (mState.GetId() == GeneratePaymentSessionDetailState.STATE_ID)
                {
                    printingEnabled = true;
                }
                if (mState.GetId() == GeneratePaymentSessionListState.STATE_ID)
                {
                    printingEnabled = true;
                }
            }
            return printingEnabled;
        }


        public bool IsChequeActionEnabled()
        {
            bool isActionenabled;
            // With no state the action is off; otherwise the answer comes from the current state
            // treated as the session list state. The same pattern holds for the close and post
            // payment checks below.
            if (mState != null)
            {
                isActionenabled = ((GeneratePaymentSessionListState) mState).IsChequeActionEnabled();
            }
            else
            {
                isActionenabled = false;
            }
            return isActionenabled;
        }

        public bool IsCloseActionEnabled()
        {
            bool isEnabled;
            if (mState != null)
            {
                isEnabled = ((GeneratePaymentSessionListState) mState).IsCloseActionEnabled();
            }
            else
            {
                isEnabled = false;
            }
            return isEnabled;
        }

        public bool IsPostPaymentActionEnabled()
        {
            bool isEnabled;
            if (mState != null)
            {
                isEnabled = ((GeneratePaymentSessionListState) mState).IsPostPaymentActionEnabled();
            }
            else
            {
                isEnabled = false;
            }
            return isEnabled;
        }

        public void SetStateHelper(VAccountingStateHelper stateHelper)
        {
            mStateHelper = stateHelper;
        }

        public VAccountingStateHelper GetStateHelper()
        {
            return mStateHelper;
        }

        public void SetPaymentBaseFromType(PaymentBaseFromType paymentBaseFromType)
        {
            mPaymentBaseFromType = paymentBaseFromType;
        }

        public PaymentBaseFromType GetPaymentBaseFromType()
        {
            return mPaymentBaseFromType;
        }

        public Int32 GetLeftMargin(string fileName)
        {
            Int32 result;
            // A margin applies only when the payment base type uses cheques, remittance advice,
            // payable bills or receivable bills; for example, a type using none of these returns
            // 0. GetPaymentBaseFromType must return a set value, since it is called before any
            // null test.
            if (GetPaymentBaseFromType().UsesCheques() || GetPaymentBaseFromType().UsesRemittanceAdvice() || GetPaymentBaseFromType().UsesPayableBills() || GetPaymentBaseFromType().UsesReceivableBills())
            {
                // An empty file name asks the margin form for its default margin; any other name
                // asks for that file's margin.
                if (fileName == "")
                {
                    result = mForm.mReportMarginForm.GetLeftMargin();
                }
                else
                {
                    result = mForm.mReportMarginForm.GetLeftMargin(fileName);
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }

        public Int32 GetTopMargin(string fileName)
        {
            Int32 result;
            // Same rule as GetLeftMargin: margins only for cheques, remittance advice or bills,
            // otherwise 0, with an empty file name selecting the default.
            if (GetPaymentBaseFromType().UsesCheques() || GetPaymentBaseFromType().UsesRemittanceAdvice() || GetPaymentBaseFromType().UsesPayableBills() || GetPaymentBaseFromType().UsesReceivableBills())
            {
                if (fileName == "")
                {
                    result = mForm.mReportMarginForm.GetTopMargin();
                }
                else
                {
                    result = mForm.mReportMarginForm.GetTopMargin(fileName);
                }
            }
            else
            {
                result = 0;
            }
            return result;
        }

        
        public bool IsArchiveEnabled()
        {
            bool isArchiveEnabled = false;
            // Archiving belongs to GeneratePaymentDetailState, which differs from the session
            // detail state used for printing.
            if (mState != null && mState.GetId() == GeneratePaymentDetailState.STATE_ID)
            {
                isArchiveEnabled = true;
            }
            return isArchiveEnabled;
        }

        public void CallArchive(bool archive)
        {
            // Outside the detail state the request is ignored rather than raising an error.
            if (mState != null && mState.GetId() == GeneratePaymentDetailState.STATE_ID)
            {
                ((GeneratePaymentDetailState) mState).CallArchive(archive);
            }
        }

        public bool IsBACSAdvicePrintActionEnabled()
        {
            bool isActionEnabled;
            if (mState != null)
            {
                // The two session states are asked different questions: the list state about BACS
                // advice printing, the detail state about printing the BACS settlement advice.
                // Every other state, and no state, gives false.
                if (mState.GetId() == GeneratePaymentSessionListState.STATE_ID)
                {
                    isActionEnabled = ((GeneratePaymentSessionListState)mState).IsBACSAdvicePrintActionEnabled();
                }
                else if (mState.GetId() == GeneratePaymentSessionDetailState.STATE_ID)
                {
                    isActionEnabled = ((GeneratePaymentSessionDetailState)mState).IsPrintBACSSettlementAdviceActionEnabled();
                }
                else
                {
                    isActionEnabled = false;
                }
            }
            else
            {
                isActionEnabled = false;
            }

            return isActionEnabled;
        }

        public bool IsDuplicate()
        {
            return mIsDuplicate;
        }

        public void SetIsDuplicate(bool isDuplicate)
        {
            mIsDuplicate = isDuplicate;
        }

        public bool GetAskForReassignBankAccounts()
        {
            return mAskForReassignBankAccounts;
        }

        public void SetAskForReassignBankAccounts(bool askForReassignBankAccounts)
        {
            mAskForReassignBankAccounts = askForReassignBankAccounts;
        }


    }


}
