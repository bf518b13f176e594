namespace BasicCostingWrapper
{
    /// <summary>
    /// How a costing year is divided into periods.
    /// </summary>
    public enum PeriodDistributionTypeEnum
    {
        Monthly,
        Quarterly
    }
}
