using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A hierarchy of one kind (cost centres, cost types or cost units) of a company: a tree of costing groups
    /// with the items placed in them. A company has one default hierarchy per kind.
    /// </summary>
    public class CostingHierarchy : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mDescription = "";
        private HierarchyTypeEnum mType = HierarchyTypeEnum.NotDefined;
        private bool mIsDefault;

        /// <summary>The hierarchies of that kind of the company, ordered by code.</summary>
        public static List<CostingHierarchy> GetCostingHierarchies(HierarchyTypeEnum type, string oidCompany)
        {
            List<CostingHierarchy> result = ObjectStore.GetAll<CostingHierarchy>(h => h.mType == type && h.mOidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        public static CostingHierarchy GetCostingHierarchy(string oid)
        {
            CostingHierarchy hierarchy = ObjectStore.Get<CostingHierarchy>(oid);
            if (hierarchy == null)
                throw new VException("Costing hierarchy " + oid + " not found");
            return hierarchy;
        }

        /// <summary>True when one of the groups lies in the hierarchy of that oid.</summary>
        public static bool HoldsOneOf(string oidHierarchy, List<string> oidGroups)
        {
            foreach (string oidGroup in oidGroups)
            {
                CostingGroup group = ObjectStore.Get<CostingGroup>(oidGroup);
                if (group != null && group.OidHierarchy == oidHierarchy)
                    return true;
            }
            return false;
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } }
        public string Code { get { return mCode; } }
        public string Description { get { return mDescription; } }
        public HierarchyTypeEnum Type { get { return mType; } }
        public bool IsDefault { get { return mIsDefault; } }
    }
}
