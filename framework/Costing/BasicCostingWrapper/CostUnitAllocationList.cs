using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// An allocation list (step-ladder variant) of a company: its steps, each moving the costs of one cost centre
    /// or cost unit to receivers in proportion to their measure quantities.
    /// </summary>
    public class CostUnitAllocationList : StoreRecord
    {
        private string mOidCompany = "";
        private string mCode = "";
        private string mDescription = "";
        private List<CostUnitAllocationStep> mSteps = new List<CostUnitAllocationStep>();

        public CostUnitAllocationList()
        {
        }

        public CostUnitAllocationList(CostUnitAllocationList other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mCode = other.mCode;
            mDescription = other.mDescription;
            mSteps = new List<CostUnitAllocationStep>(other.mSteps);
        }

        /// <summary>The allocation lists of the company, by code.</summary>
        public static List<CostUnitAllocationList> GetCUAllocationLists(string oidCompany)
        {
            List<CostUnitAllocationList> result = ObjectStore.GetAll<CostUnitAllocationList>(l => l.mOidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        /// <summary>The company's allocation list of that code; null when there is none.</summary>
        public static CostUnitAllocationList GetCUAllocationList(string oidCompany, string code)
        {
            return ObjectStore.GetAll<CostUnitAllocationList>(l => l.mOidCompany == oidCompany && l.mCode == code).Find(l => true);
        }

        public string ObjectID { get { return mOid; } }
        public string Code { get { return mCode; } }
        public string Description { get { return mDescription; } }
        public List<CostUnitAllocationStep> Steps { get { return mSteps; } }
    }
}
