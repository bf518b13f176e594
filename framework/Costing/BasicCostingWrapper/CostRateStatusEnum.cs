namespace BasicCostingWrapper
{
    /// <summary>The version status of a costing result; a formula session's results start as a working version.</summary>
    public enum CostRateStatusEnum
    {
        WORKING_VERSION
    }
}
