namespace BasicCostingWrapper
{
    /// <summary>
    /// How an activity booking came about: entered by hand, imported, or calculated by a costing run.
    /// </summary>
    public enum ActCostingTypeEnum
    {
        NotDefined,
        Manual,
        Imported,
        Calculated
    }
}
