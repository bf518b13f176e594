namespace BasicCostingWrapper
{
    /// <summary>
    /// Selects the distribution keys of a quantity: company, quantity, area type, costing year and plan variant
    /// (an empty plan variant matches keys without one).
    /// </summary>
    public class DistributionKeyFilter
    {
        public string OidCompany = "";
        public string OidQuantity = "";
        public CostingAreaTypeEnum AreaType;
        public string OidCostingYear = "";
        public string OidPlanVariant = "";
    }
}
