using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The states of an allocation run; index 0 ("All") stands for every state in a filter, index 1 is the open state.
    /// </summary>
    public class CostUnitAllocationStateStringList : CostingEnumStringList<CostUnitAllocationStateEnum>
    {
        public CostUnitAllocationStateStringList()
        {
            AddEnum("All", CostUnitAllocationStateEnum.NONE);
            AddEnum("Open", CostUnitAllocationStateEnum.Open);
            AddEnum("Committed", CostUnitAllocationStateEnum.Committed);
            AddEnum("Closed", CostUnitAllocationStateEnum.Closed);
            AddEnum("In preparation", CostUnitAllocationStateEnum.InPreparation);
        }
    }
}
