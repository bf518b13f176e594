namespace BasicCostingWrapper
{
    /// <summary>
    /// The kind of a cost unit; NONE stands for every kind in a filter.
    /// </summary>
    public enum KtrTypEnum
    {
        NONE,
        Order,
        Project,
        Internal
    }
}
