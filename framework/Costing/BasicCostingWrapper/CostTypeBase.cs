using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost type of a company as stored, with the costing groups it is placed in.
    /// </summary>
    public class CostTypeBase : CostTypeBaseShort
    {
        public CostTypeBase()
        {
        }

        public CostTypeBase(CostTypeBaseShort other) : base(other)
        {
        }

        public static CostTypeBase GetCostTypeBase(string oid)
        {
            CostTypeBase ct = ObjectStore.Get<CostTypeBase>(oid);
            if (ct == null)
                throw new VException("Cost type " + oid + " not found");
            return ct;
        }

        /// <summary>The cost types passing the filter, by full code.</summary>
        public static List<CostTypeBase> GetCostTypeBases(CostTypeBaseFilter filter)
        {
            List<CostTypeBase> result = ObjectStore.GetAll<CostTypeBase>(filter.Matches);
            result.Sort((a, b) => string.CompareOrdinal(a.CatCode, b.CatCode));
            return result;
        }

        public CostTypeBaseShort CostTypeBaseShortObj { get { return new CostTypeBaseShort(this); } }
        public List<string> OidCostingGroups { get { return mOidCostingGroups; } }
        /// <summary>The costing groups the cost type belongs to.</summary>
        public List<CostingGroup> CGroups { get { return mOidCostingGroups.ConvertAll(o => CostingGroup.GetCostingGroup(o)); } }
    }
}
