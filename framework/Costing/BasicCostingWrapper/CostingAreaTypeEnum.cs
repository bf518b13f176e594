namespace BasicCostingWrapper
{
    /// <summary>
    /// The costing area a value belongs to: the actual figures or a plan (which has plan variants).
    /// </summary>
    public enum CostingAreaTypeEnum
    {
        Actual,
        Plan
    }
}
