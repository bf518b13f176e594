using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The costing areas; index 1 is the plan area, the one with plan variants.
    /// </summary>
    public class AreaTypeStringList : CostingEnumStringList<CostingAreaTypeEnum>
    {
        public AreaTypeStringList()
        {
            AddEnum("Actual", CostingAreaTypeEnum.Actual);
            AddEnum("Plan", CostingAreaTypeEnum.Plan);
        }
    }
}
