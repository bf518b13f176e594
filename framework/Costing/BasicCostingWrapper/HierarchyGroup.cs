using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing group as a node of its hierarchy (same oid as the group).
    /// </summary>
    public class HierarchyGroup
    {
        private CostingGroup mGroup;

        public HierarchyGroup()
        {
            mGroup = new CostingGroup();
        }

        public HierarchyGroup(HierarchyGroup other)
        {
            mGroup = new CostingGroup(other.mGroup);
        }

        public HierarchyGroup(CostingGroup group)
        {
            mGroup = new CostingGroup(group);
        }

        public static HierarchyGroup GetHierarchyGroup(string oid)
        {
            return new HierarchyGroup(CostingGroup.GetCostingGroup(oid));
        }

        public bool IsNew()
        {
            return mGroup.IsNew();
        }

        /// <summary>True when the group holds neither sub groups nor items.</summary>
        public bool IsEmpty()
        {
            return IsNew() || HierarchyEntry.GetHierarchyEntriesForParent(mGroup.ObjectID, mGroup.OidHierarchy).Count == 0;
        }

        public string ObjectID { get { return mGroup.ObjectID; } }
        public string Code { get { return mGroup.Code; } }
        public LocalizedString Description { get { return mGroup.Description; } }
        public CostingGroup CostingGroupObject { get { return mGroup; } }
    }
}
