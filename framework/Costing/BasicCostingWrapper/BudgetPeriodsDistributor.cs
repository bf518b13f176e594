using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A season curve of a company: a code a distribution key names to say how its year is spread over the
    /// periods.
    /// </summary>
    public class BudgetPeriodsDistributor : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mDescription = "";

        public BudgetPeriodsDistributor()
        {
        }

        /// <summary>The season curves of the company, by code.</summary>
        public static List<BudgetPeriodsDistributor> GetBudgetPeriodsDistributors(string oidCompany)
        {
            List<BudgetPeriodsDistributor> result = ObjectStore.GetAll<BudgetPeriodsDistributor>(d => d.mOidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        public string ObjectID { get { return mOid; } }
        public string Code { get { return mCode; } }
        public LocalizedString Description { get { return CostingText.ToLocalized(mDescription); } }
    }
}
