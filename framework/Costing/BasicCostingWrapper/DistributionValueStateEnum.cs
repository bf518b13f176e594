namespace BasicCostingWrapper
{
    /// <summary>
    /// How a distribution key's target sum compares with the sum of its rows: no key or no target, balanced
    /// (within 1), over (target at least 1 above) or under (at least 1 below).
    /// </summary>
    public enum DistributionValueStateEnum
    {
        None,
        Balanced,
        Over,
        Under
    }
}
