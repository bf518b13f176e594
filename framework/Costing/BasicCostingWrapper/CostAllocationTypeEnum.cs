namespace BasicCostingWrapper
{
    /// <summary>
    /// Which part of the costs a receiving cost centre takes on a secondary cost type.
    /// </summary>
    public enum CostAllocationTypeEnum
    {
        Total,
        Fix,
        Variable
    }
}
