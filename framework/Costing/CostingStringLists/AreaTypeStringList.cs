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

        /// <summary>The areas with direct booking at index 2 (after "All" at index 0 when withAll).</summary>
        public AreaTypeStringList(bool withAll)
        {
            if (withAll)
                AddEnum("All", CostingAreaTypeEnum.All);
            AddEnum("Actual", CostingAreaTypeEnum.Actual);
            AddEnum("Plan", CostingAreaTypeEnum.Plan);
            AddEnum("Direct booking", CostingAreaTypeEnum.DirectBooking);
        }
    }
}
