using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The costing areas an allocation period belongs to.
    /// </summary>
    public class PeriodAreaEnumStringList : CostingEnumStringList<CostingAreaTypeEnum>
    {
        public PeriodAreaEnumStringList()
        {
            AddEnum("Actual", CostingAreaTypeEnum.Actual);
            AddEnum("Plan", CostingAreaTypeEnum.Plan);
        }
    }
}
