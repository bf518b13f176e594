/*
 * Holds the settings of one cost-centre allocation run as a store record made only of get/set
 * properties, with no checks or logic. A fresh record has its period bounds and document date on
 * the day it was built, the area on actual, the period type on monthly and every oid or text on an
 * empty string. Nothing here keeps PeriodFrom before PeriodTo or ties the plan variant to the
 * area.
 */
using System;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The parameters of a cost-centre allocation run: company, costing year and period, area (and plan
    /// variant), document date, reference, texts and the iteration limit (0 = step ladder in code order). A new
    /// run's period and document date start on today.
    /// </summary>
    public class CostAllocationSessionData : StoreRecord
    {
        private string mCode = "";
        /// <summary>
        /// Each of the three date initialisers reads DateTime.Today on its own, so all three hold
        /// midnight of the construction day.
        /// </summary>
        private DateTime mPeriodFrom = DateTime.Today;
        private DateTime mPeriodTo = DateTime.Today;
        private DateTime mTransactionDate = DateTime.Today;
        private CostingAreaTypeEnum mCostingAreaType = CostingAreaTypeEnum.Actual;
        private string mOidPlanVariant = "";
        /// <summary>
        /// No initialiser, so a new run starts at the decimal default of 0.
        /// </summary>
        private decimal mIterationBorder;
        private string mReferenceNumber = "";
        private string mDescription = "";
        private string mNote = "";
        private PeriodDistributionTypeEnum mPeriodType = PeriodDistributionTypeEnum.Monthly;
        private string mOidCompany = "";
        private string mOidCostingYear = "";

        public string Code { get { return mCode; } set { mCode = value; } }
        public DateTime PeriodFrom { get { return mPeriodFrom; } set { mPeriodFrom = value; } }
        public DateTime PeriodTo { get { return mPeriodTo; } set { mPeriodTo = value; } }
        public DateTime TransactionDate { get { return mTransactionDate; } set { mTransactionDate = value; } }
        public CostingAreaTypeEnum CostingAreaType { get { return mCostingAreaType; } set { mCostingAreaType = value; } }
        /// <summary>
        /// The string setters store whatever they are given, null included, unlike the cost-unit
        /// header, which turns null into an empty string.
        /// </summary>
        public string OidPlanVariant { get { return mOidPlanVariant; } set { mOidPlanVariant = value; } }
        public decimal IterationBorder { get { return mIterationBorder; } set { mIterationBorder = value; } }
        public string ReferenceNumber { get { return mReferenceNumber; } set { mReferenceNumber = value; } }
        public string Description { get { return mDescription; } set { mDescription = value; } }
        public string Note { get { return mNote; } set { mNote = value; } }
        public PeriodDistributionTypeEnum PeriodType { get { return mPeriodType; } set { mPeriodType = value; } }
        public string OidCompany { get { return mOidCompany; } set { mOidCompany = value; } }
        public string OidCostingYear { get { return mOidCostingYear; } set { mOidCostingYear = value; } }
    }
}
