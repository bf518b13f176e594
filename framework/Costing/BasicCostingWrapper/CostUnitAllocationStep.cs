using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One step ("Umlagestufe"/"Eintrag") of an allocation list: the sender (a cost centre or a cost unit), the
    /// relief and charge cost types, whether only the proportional costs move, and the receivers.
    /// </summary>
    public class CostUnitAllocationStep : StoreRecord
    {
        private int mStep;
        private int mStepdown;
        private string mOidCostCentreFrom = "";
        private string mOidCostUnitFrom = "";
        private string mOidCostTypeRelief = "";
        private string mOidCostTypeCharge = "";
        private string mQuantityUnit = "";
        private bool mOnlyPropCosts;
        private List<CostUnitAllocationReceiver> mReceivers = new List<CostUnitAllocationReceiver>();

        public int Step { get { return mStep; } }
        public int Stepdown { get { return mStepdown; } }
        public string OidCostCentreFrom { get { return mOidCostCentreFrom; } }
        public string OidCostUnitFrom { get { return mOidCostUnitFrom; } }
        public string OidCostTypeRelief { get { return mOidCostTypeRelief; } }
        public string OidCostTypeCharge { get { return mOidCostTypeCharge; } }
        public string QuantityUnit { get { return mQuantityUnit; } }
        public bool OnlyPropCosts { get { return mOnlyPropCosts; } }
        public List<CostUnitAllocationReceiver> Receivers { get { return mReceivers; } }
    }
}
