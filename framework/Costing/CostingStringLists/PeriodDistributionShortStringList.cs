using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The ways a costing year is divided into periods.
    /// </summary>
    public class PeriodDistributionShortStringList : CostingEnumStringList<PeriodDistributionTypeEnum>
    {
        public PeriodDistributionShortStringList()
        {
            AddEnum("Monthly", PeriodDistributionTypeEnum.Monthly);
            AddEnum("Quarterly", PeriodDistributionTypeEnum.Quarterly);
        }
    }
}
