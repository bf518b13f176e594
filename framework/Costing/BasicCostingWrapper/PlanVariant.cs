using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A plan variant of a company's costing year; one variant of a year is the standard one.
    /// </summary>
    public class PlanVariant : StoreRecord
    {
        private string mOidCompany = "";
        private string mOidCostingYear = "";
        private string mCode = "";
        private string mDescription = "";
        private bool mIsStandard;

        public PlanVariant()
        {
        }

        public PlanVariant(PlanVariant other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mOidCostingYear = other.mOidCostingYear;
            mCode = other.mCode;
            mDescription = other.mDescription;
            mIsStandard = other.mIsStandard;
        }

        /// <summary>The stored plan variant of that oid; a VException when there is none.</summary>
        public static PlanVariant GetPlanVariant(string oid)
        {
            PlanVariant variant = ObjectStore.Get<PlanVariant>(oid);
            if (variant == null)
                throw new VException("Plan variant " + oid + " not found");
            return variant;
        }

        /// <summary>The plan variants of the company in that costing year, by code.</summary>
        public static List<PlanVariant> GetPlanVariants(string oidCompany, string oidCostingYear)
        {
            List<PlanVariant> result = ObjectStore.GetAll<PlanVariant>(v => v.mOidCompany == oidCompany && v.mOidCostingYear == oidCostingYear);
            result.Sort((a, b) => string.CompareOrdinal(a.mCode, b.mCode));
            return result;
        }

        public string ObjectID { get { return mOid; } }
        public string OidCompany { get { return mOidCompany; } }
        public string OidCostingYear { get { return mOidCostingYear; } }
        public string Code { get { return mCode; } }
        public string Description { get { return mDescription; } }
        public bool IsStandard { get { return mIsStandard; } }
    }
}
