namespace BasicCostingWrapper
{
    /// <summary>
    /// The kind of items a costing hierarchy orders: cost centres, cost types or cost units.
    /// </summary>
    public enum HierarchyTypeEnum
    {
        NotDefined,
        CostCentre,
        CostType,
        CostUnit
    }
}
