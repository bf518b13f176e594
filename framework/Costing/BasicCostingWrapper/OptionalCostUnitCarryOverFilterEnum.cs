namespace BasicCostingWrapper
{
    /// <summary>
    /// Filters cost units by their carry-over flag: all, only carried over, or only not carried over.
    /// </summary>
    public enum OptionalCostUnitCarryOverFilterEnum
    {
        OCUCOF_NONE,
        OCUCOF_ONLY,
        OCUCOF_WITHOUT
    }
}
