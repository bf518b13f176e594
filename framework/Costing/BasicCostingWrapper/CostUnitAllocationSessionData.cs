/*
 * Holds the header of one cost-unit allocation run as a store record that the run list filter
 * reads. Every string setter turns null into an empty string, so the text and oid properties never
 * read back null. The copy constructor duplicates every header field but not the oid. Apart from
 * that, the class holds values and checks nothing, such as whether the period bounds are in order
 * or whether a plan variant belongs to the area.
 */
using System;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The header of a cost-unit allocation run: code, allocation list (step-ladder variant), company, costing
    /// year, period, posting date, area, plan variant, reference, texts and the "book at once" flag.
    /// </summary>
    public class CostUnitAllocationSessionData : StoreRecord
    {
        private string mCode = "";
        private string mListCode = "";
        private string mOidCompany = "";
        private string mOidCostingYear = "";
        /// <summary>
        /// Unlike the posting date, the period starts at DateTime.MinValue, so a new header has no
        /// real period until one is assigned. A filter with a PeriodTo still passes it, because
        /// MinValue is never later.
        /// </summary>
        private DateTime mPeriodFrom = DateTime.MinValue;
        private DateTime mPeriodTo = DateTime.MinValue;
        /// <summary>
        /// The posting date starts at midnight of the day the header is built.
        /// </summary>
        private DateTime mTransactionDate = DateTime.Today;
        private CostingAreaTypeEnum mCostingAreaType = CostingAreaTypeEnum.Actual;
        private string mOidPlanVariant = "";
        private PeriodDistributionTypeEnum mPeriodType = PeriodDistributionTypeEnum.Monthly;
        private string mReferenceNumber = "";
        private string mDescription = "";
        private string mNote = "";
        /// <summary>
        /// False until set, so a new run does not book at once.
        /// </summary>
        private bool mIsWithBooking;

        public CostUnitAllocationSessionData()
        {
        }

        /// <summary>
        /// No oid is copied here, unlike the copy constructors of the sum and the entry.
        /// </summary>
        public CostUnitAllocationSessionData(CostUnitAllocationSessionData other)
        {
            mCode = other.mCode;
            mListCode = other.mListCode;
            mOidCompany = other.mOidCompany;
            mOidCostingYear = other.mOidCostingYear;
            mPeriodFrom = other.mPeriodFrom;
            mPeriodTo = other.mPeriodTo;
            mTransactionDate = other.mTransactionDate;
            mCostingAreaType = other.mCostingAreaType;
            mOidPlanVariant = other.mOidPlanVariant;
            mPeriodType = other.mPeriodType;
            mReferenceNumber = other.mReferenceNumber;
            mDescription = other.mDescription;
            mNote = other.mNote;
            mIsWithBooking = other.mIsWithBooking;
        }

        /// <summary>
        /// The null-to-empty rule in these setters lets readers such as the filter's Length and
        /// CompareOrdinal checks take the strings as they are.
        /// </summary>
        public string Code { get { return mCode; } set { mCode = value ?? ""; } }
        public string ListCode { get { return mListCode; } set { mListCode = value ?? ""; } }
        public string OidCompany { get { return mOidCompany; } set { mOidCompany = value ?? ""; } }
        public string OidCostingYear { get { return mOidCostingYear; } set { mOidCostingYear = value ?? ""; } }
        public DateTime PeriodFrom { get { return mPeriodFrom; } set { mPeriodFrom = value; } }
        public DateTime PeriodTo { get { return mPeriodTo; } set { mPeriodTo = value; } }
        public DateTime TransactionDate { get { return mTransactionDate; } set { mTransactionDate = value; } }
        public CostingAreaTypeEnum CostingAreaType { get { return mCostingAreaType; } set { mCostingAreaType = value; } }
        public string OidPlanVariant { get { return mOidPlanVariant; } set { mOidPlanVariant = value ?? ""; } }
        public PeriodDistributionTypeEnum PeriodType { get { return mPeriodType; } set { mPeriodType = value; } }
        public string ReferenceNumber { get { return mReferenceNumber; } set { mReferenceNumber = value ?? ""; } }
        public string Description { get { return mDescription; } set { mDescription = value ?? ""; } }
        public string Note { get { return mNote; } set { mNote = value ?? ""; } }
        public bool IsWithBooking { get { return mIsWithBooking; } set { mIsWithBooking = value; } }
    }
}
