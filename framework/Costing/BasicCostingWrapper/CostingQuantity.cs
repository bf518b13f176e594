using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing measure (quantity) of a company as stored.
    /// </summary>
    public class CostingQuantity : StoreRecord
    {
        private CostingQuantityShort mCostingQuantityShort = new CostingQuantityShort();

        /// <summary>The measures of the company, by code.</summary>
        public static List<CostingQuantity> GetCostingQuantities(string oidCompany)
        {
            List<CostingQuantity> result = ObjectStore.GetAll<CostingQuantity>(q => q.mCostingQuantityShort.OidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCostingQuantityShort.Code, b.mCostingQuantityShort.Code));
            return result;
        }

        public string ObjectID { get { return mOid; } }
        public CostingQuantityShort CostingQuantityShort { get { return mCostingQuantityShort; } }
    }
}
