namespace BasicCostingWrapper
{
    /// <summary>
    /// The kind of a cost centre; NONE stands for every kind in a filter.
    /// </summary>
    public enum CCBTypeEnum
    {
        NONE,
        Direct,
        Indirect
    }
}
