using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing year of a company (code such as "2026"); direct costing is switched on per year.
    /// </summary>
    public class CostingYear : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private bool mIsDirectCosting;

        /// <summary>The costing years of the company, by code.</summary>
        public static List<CostingYear> GetCostingYears(string oidCompany)
        {
            List<CostingYear> result = ObjectStore.GetAll<CostingYear>(y => y.mOidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } }
        public string Code { get { return mCode; } }
        public bool IsDirectCosting { get { return mIsDirectCosting; } }
    }
}
