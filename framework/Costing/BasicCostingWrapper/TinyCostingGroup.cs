/*
 * Flattens a costing group into grid row properties, adding the code of its hierarchy and of its
 * parent group. The constructor needs the group's hierarchy as an argument and looks the parent
 * group up in ObjectStore itself. GetHierarchyGroupsWithFilter walks every stored group, fetches
 * its hierarchy, lets the filter judge the pair and converts each group it accepts. The result is
 * then sorted by hierarchy code and group code.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing group as one row of a search list (the grid binds its properties by name).
    /// </summary>
    public class TinyCostingGroup
    {
        public TinyCostingGroup()
        {
            GroupObjectID = "";
            Code = "";
            Description = "";
            Note = "";
            Leader = "";
            CodeHierarchy = "";
            CodeParentGroup = "";
        }

        public TinyCostingGroup(CostingGroup group, CostingHierarchy hierarchy)
        {
            GroupObjectID = group.ObjectID;
            Code = group.Code;
            Description = group.Description.GetString();
            Type = group.Type;
            Note = group.Note;
            PositionInGroup = group.Position;
            Depth = group.Depth;
            Leader = group.EMailManager;
            CodeHierarchy = hierarchy.Code;
            // When the parent is null, such as for a top group, the parent code stays empty.
            CostingGroup parent = ObjectStore.Get<CostingGroup>(group.OidParentGroup);
            CodeParentGroup = parent == null ? "" : parent.Code;
        }

        /// <summary>The groups passing the filter, by hierarchy code and group code.</summary>
        public static List<TinyCostingGroup> GetHierarchyGroupsWithFilter(CostingGroupFilter filter)
        {
            var result = new List<TinyCostingGroup>();
            foreach (CostingGroup group in ObjectStore.GetAll<CostingGroup>())
            {
                // The hierarchy is looked up separately for each group and passed to the filter
                // along with the group.
                CostingHierarchy hierarchy = ObjectStore.Get<CostingHierarchy>(group.OidHierarchy);
                if (filter.Matches(group, hierarchy))
                    result.Add(new TinyCostingGroup(group, hierarchy));
            }
            // Compares hierarchy codes first and group codes only within one hierarchy, both
            // ordinally, so "G10" sorts before "G2".
            result.Sort((a, b) => a.CodeHierarchy != b.CodeHierarchy ? string.CompareOrdinal(a.CodeHierarchy, b.CodeHierarchy) : string.CompareOrdinal(a.Code, b.Code));
            return result;
        }

        public string GroupObjectID { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public HierarchyTypeEnum Type { get; set; }
        public string Note { get; set; }
        public int PositionInGroup { get; set; }
        public int Depth { get; set; }
        public string Leader { get; set; }
        public string CodeHierarchy { get; set; }
        public string CodeParentGroup { get; set; }
    }
}
