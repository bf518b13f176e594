namespace BasicCostingWrapper
{
    /// <summary>
    /// The kind of a costing measure.
    /// </summary>
    public enum CostingQuantityTypeEnum
    {
        Normal,
        cTQuantityInCT,
        cTAmount,
        cTFixVar,
        DistributionKey
    }
}
