using System;

namespace BasicCostingWrapper
{
    /// <summary>
    /// Selects the activity bookings of a distribution key: a transaction date range and, when set, the sender and
    /// receiver cost centres and the cost unit (an empty oid does not filter).
    /// </summary>
    public class CostActivityFilter
    {
        public string OidDistributionKey = "";
        public DateTime TransactionDateFrom = DateTime.MinValue;
        public DateTime TransactionDateTo = DateTime.MaxValue;
        public string OidCostCentreFrom = "";
        public string OidCostCentreTo = "";
        public string OidCostUnit = "";

        /// <summary>True when the stored booking passes every set criterion.</summary>
        public bool Matches(Activity activity)
        {
            return activity.OidDistributionKey == OidDistributionKey
                && activity.TransactionDate.Date >= TransactionDateFrom.Date && activity.TransactionDate.Date <= TransactionDateTo.Date
                && (string.IsNullOrEmpty(OidCostCentreFrom) || activity.OidCostCentreFrom == OidCostCentreFrom)
                && (string.IsNullOrEmpty(OidCostCentreTo) || activity.OidCostCentreTo == OidCostCentreTo)
                && (string.IsNullOrEmpty(OidCostUnit) || activity.OidCostUnit == OidCostUnit);
        }
    }
}
