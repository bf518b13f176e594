namespace BasicCostingWrapper
{
    /// <summary>
    /// The kind of a costing measure; NotDefined is the empty entry of a type filter.
    /// COST_BASIS quantities are calculated from their activity bookings, cTAmount ones from the postings.
    /// </summary>
    public enum CostingQuantityTypeEnum
    {
        NotDefined,
        Normal,
        cTQuantityInCT,
        cTAmount,
        cTFixVar,
        DistributionKey,
        COST_BASIS
    }
}
