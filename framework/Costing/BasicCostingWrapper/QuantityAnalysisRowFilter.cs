namespace BasicCostingWrapper
{
    /// <summary>
    /// The range of the multi-year analysis: company, costing years from..to (by code), area and plan variant
    /// (empty: the standard variant of each year).
    /// </summary>
    public class QuantityAnalysisRowFilter
    {
        public string OidCostingCompany = "";
        public string OidCostingYearFrom = "";
        public string OidCostingYearTo = "";
        public CostingAreaTypeEnum CostingAreaType;
        public string OidPlanVariant = "";
    }
}
