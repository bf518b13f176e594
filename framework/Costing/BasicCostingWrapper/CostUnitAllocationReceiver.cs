using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A receiver of an allocation step: a cost centre and/or cost unit with its measure quantity.
    /// </summary>
    public class CostUnitAllocationReceiver : StoreRecord
    {
        private string mOidCostCentre = "";
        private string mOidCostUnit = "";
        private decimal mQuantity;

        public string OidCostCentre { get { return mOidCostCentre; } }
        public string OidCostUnit { get { return mOidCostUnit; } }
        public decimal Quantity { get { return mQuantity; } }
    }
}
