using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The allocation types of a receiving cost centre's secondary cost types.
    /// </summary>
    public class CostAllocationTypeStringList : CostingEnumStringList<CostAllocationTypeEnum>
    {
        public CostAllocationTypeStringList()
        {
            AddEnum("Total", CostAllocationTypeEnum.Total);
            AddEnum("Fix", CostAllocationTypeEnum.Fix);
            AddEnum("Variable", CostAllocationTypeEnum.Variable);
        }
    }
}
