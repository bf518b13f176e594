namespace VPayment
{
    using System;
    using FrameworkWrapper;
    using Nomledger;
    using NomledgerHelpers;
    using VarCom10;
    using VPersonalAccStringLists;

    /// <summary>
    /// Controller of the advance-payment view: the states' shared accounting helper (kept on the view's
    /// company), the type-of-advice list, the report margins of the form, and the stop of the session list's
    /// query.
    /// </summary>
    public class AdvancePaymentController : TransactionBaseController
    {
        private TVAdvancePaymentForm mForm;
        private VAccountingStateHelper mStateHelper;
        private GeneratePaymentPaymentTypeStringList mTypeOfAdviceStringList;
        private AdvancePaymentDetailState mAdvancePaymentDetailState;

        public AdvancePaymentController(TVAdvancePaymentForm document)
            : base(document)
        {
            mForm = document;
            mStateHelper = new VAccountingStateHelper();
            mTypeOfAdviceStringList = new GeneratePaymentPaymentTypeStringList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mStateHelper.Dispose();
                mTypeOfAdviceStringList.Dispose();
            }
            base.Dispose(disposing);
        }

        public void SetAdvancePaymentDetailState(AdvancePaymentDetailState state)
        {
            mAdvancePaymentDetailState = state;
        }

        /// <summary>The page of one payment, which the session's payment list fills and reads.</summary>
        public AdvancePaymentDetailState GetAdvancePaymentDetailState()
        {
            return mAdvancePaymentDetailState;
        }

        /// <summary>The types of advice an advance payment can have.</summary>
        public VEnumStringList<PaymentTypeEnum> GetTypeOfAdviceStringList()
        {
            return mTypeOfAdviceStringList;
        }

        /// <summary>The accounting helper of the view's current company.</summary>
        public VAccountingStateHelper GetStateHelper()
        {
            if (GetCurrentCompany() != null && mStateHelper.CheckCompany(GetCurrentCompany()))
                mStateHelper.SetCompanyShort(GetCurrentCompany());
            return mStateHelper;
        }

        /// <summary>The left margin of a report (an empty name: the default one).</summary>
        public Int32 GetLeftMargin(string fileName)
        {
            return fileName == "" ? mForm.mReportMarginForm.GetLeftMargin() : mForm.mReportMarginForm.GetLeftMargin(fileName);
        }

        public Int32 GetTopMargin(string fileName)
        {
            return fileName == "" ? mForm.mReportMarginForm.GetTopMargin() : mForm.mReportMarginForm.GetTopMargin(fileName);
        }

        /// <summary>Only the session list's query can be stopped.</summary>
        public override void StopCallback()
        {
            if (mState != null && mState.GetId() == AdvancePaymentSessionListState.STATE_ID)
                mState.StopCallback();
        }

        public override bool IsStopActionEnabled()
        {
            return mState != null && mState.GetId() == AdvancePaymentSessionListState.STATE_ID && mState.IsStopActionEnabled();
        }
    }
}
