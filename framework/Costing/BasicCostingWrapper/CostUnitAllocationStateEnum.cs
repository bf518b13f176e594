namespace BasicCostingWrapper
{
    /// <summary>
    /// The state of an allocation run: in preparation until saved, open, committed once executed, closed at
    /// the end; NONE stands for every state in a filter.
    /// </summary>
    public enum CostUnitAllocationStateEnum
    {
        NONE,
        InPreparation,
        Open,
        Committed,
        Closed
    }
}
