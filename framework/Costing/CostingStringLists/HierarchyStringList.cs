using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The hierarchies of one kind of a company after an empty entry (= every hierarchy).
    /// </summary>
    public class HierarchyStringList : CostingObjectStringList<CostingHierarchy>
    {
        public HierarchyStringList(string oidCompany, HierarchyTypeEnum type) : base(h => h.ObjectID)
        {
            AddItem("", null, "");
            foreach (CostingHierarchy hierarchy in CostingHierarchy.GetCostingHierarchies(type, oidCompany))
                AddItem(hierarchy.Code, hierarchy, hierarchy.ObjectID);
        }
    }
}
