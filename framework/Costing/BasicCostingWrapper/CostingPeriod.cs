using System;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A period of a costing year (its number within the year and its days).
    /// </summary>
    public class CostingPeriod
    {
        private string mOidCostingYear;
        private int mNumber;
        private DateTime mStartDate;
        private DateTime mEndDate;

        public CostingPeriod(string oidCostingYear, int number, DateTime startDate, DateTime endDate)
        {
            mOidCostingYear = oidCostingYear;
            mNumber = number;
            mStartDate = startDate;
            mEndDate = endDate;
        }

        public CostingPeriod(CostingPeriod other) : this(other.mOidCostingYear, other.mNumber, other.mStartDate, other.mEndDate)
        {
        }

        /// <summary>The costing year's oid and the period number.</summary>
        public string ObjectID { get { return mOidCostingYear + "/" + mNumber; } }
        public DateTime StartDate { get { return mStartDate; } }
        public DateTime EndDate { get { return mEndDate; } }
    }
}
