using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost unit of a company as stored, with the costing groups it is placed in.
    /// </summary>
    public class CostUnit : CostUnitShort
    {
        public static CostUnit GetCostUnit(string oid)
        {
            CostUnit cu = ObjectStore.Get<CostUnit>(oid);
            if (cu == null)
                throw new VException("Cost unit " + oid + " not found");
            return cu;
        }

        /// <summary>The costing group at that index of <see cref="OidCostingGroups"/>.</summary>
        public CostingGroup GetGroup(int index)
        {
            return CostingGroup.GetCostingGroup(mOidCostingGroups[index]);
        }

        public System.Collections.Generic.List<string> OidCostingGroups { get { return mOidCostingGroups; } }
    }
}
