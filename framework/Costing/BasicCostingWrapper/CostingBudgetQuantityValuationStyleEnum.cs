namespace BasicCostingWrapper
{
    /// <summary>
    /// How the measure quantity of a budget row is valued.
    /// </summary>
    public enum CostingBudgetQuantityValuationStyleEnum
    {
        NONE,
        Quantity,
        Amount
    }
}
