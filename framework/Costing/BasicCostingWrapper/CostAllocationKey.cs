using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The relief quantity a cost centre delivers to another one (counted in the sender's quantity unit); the
    /// allocation runs share the sender's costs out by these quantities.
    /// </summary>
    public class CostAllocationKey : StoreRecord
    {
        private string mOidCompany = "";
        private string mOidCostCentreFrom = "";
        private string mOidCostCentreTo = "";
        private decimal mQuantity;

        /// <summary>The company's keys.</summary>
        public static List<CostAllocationKey> GetCostAllocationKeys(string oidCompany)
        {
            return ObjectStore.GetAll<CostAllocationKey>(k => k.mOidCompany == oidCompany);
        }

        public string OidCostCentreFrom { get { return mOidCostCentreFrom; } }
        public string OidCostCentreTo { get { return mOidCostCentreTo; } }
        public decimal Quantity { get { return mQuantity; } }
    }
}
