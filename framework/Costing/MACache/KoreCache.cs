using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;

namespace MACache
{
    /// <summary>
    /// Codes of cost centres, cost units and plan variants by oid, each read from the store once per cache.
    /// An empty or unknown oid gives an empty code.
    /// </summary>
    public class KoreCache
    {
        private readonly Dictionary<string, string> mCCCodes = new Dictionary<string, string>();
        private readonly Dictionary<string, string> mCUCodes = new Dictionary<string, string>();
        private readonly Dictionary<string, string> mPlanCodes = new Dictionary<string, string>();

        public string GetCCCode(string oid)
        {
            return GetCode(mCCCodes, oid, o => ObjectStore.Get<CostCentreBase>(o) == null ? "" : ObjectStore.Get<CostCentreBase>(o).Code);
        }

        public string GetCUCode(string oid)
        {
            return GetCode(mCUCodes, oid, o => ObjectStore.Get<CostUnitShort>(o) == null ? "" : ObjectStore.Get<CostUnitShort>(o).Code);
        }

        public string GetPlanCode(string oid)
        {
            return GetCode(mPlanCodes, oid, o => ObjectStore.Get<PlanVariant>(o) == null ? "" : ObjectStore.Get<PlanVariant>(o).Code);
        }

        private static string GetCode(Dictionary<string, string> codes, string oid, System.Func<string, string> read)
        {
            if (string.IsNullOrEmpty(oid))
                return "";
            string code;
            if (!codes.TryGetValue(oid, out code))
            {
                code = read(oid);
                codes[oid] = code;
            }
            return code;
        }
    }
}
