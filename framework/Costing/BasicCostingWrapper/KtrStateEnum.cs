namespace BasicCostingWrapper
{
    /// <summary>
    /// The state of a cost unit; NONE stands for every state in a filter.
    /// </summary>
    public enum KtrStateEnum
    {
        NONE,
        Planned,
        Open,
        Finished,
        CarriedOver,
        Closed
    }
}
