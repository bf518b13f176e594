/*
 * Holds one side of a cost flow between two cost centres in an allocation run, linked to the run
 * and to the cost-centre sum it belongs to. For each flow the session creates a credit for the
 * sender and a debit for the receiver through the internal constructor. A public copy constructor
 * duplicates an entry, including its store identity. All values are read-only afterwards.
 */
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One posting of an allocation run on a cost-centre sum: the sender is credited (IsDebit false) and the
    /// receiver debited with the same amounts on the sender's secondary cost type, for the quantity delivered.
    /// </summary>
    public class CostAllocationEntry : StoreRecord
    {
        private string mOidSession = "";
        /// <summary>
        /// For a credit this is the sender's sum; for a debit it is the receiver's.
        /// </summary>
        private string mOidCostCentreSum = "";
        private string mOidCostType = "";
        private string mOidCostCentreFrom = "";
        private string mOidCostCentreTo = "";
        private bool mIsDebit;
        private decimal mAmountFix;
        private decimal mAmountVar;
        private string mQuantityCode = "";
        /// <summary>
        /// The quantity of the allocation key behind the flow.
        /// </summary>
        private decimal mQuantitySubset;

        public CostAllocationEntry()
        {
        }

        /// <summary>
        /// Copies mOid too, so the copy carries the same store identity as the original.
        /// </summary>
        public CostAllocationEntry(CostAllocationEntry other)
        {
            mOid = other.mOid;
            mOidSession = other.mOidSession;
            mOidCostCentreSum = other.mOidCostCentreSum;
            mOidCostType = other.mOidCostType;
            mOidCostCentreFrom = other.mOidCostCentreFrom;
            mOidCostCentreTo = other.mOidCostCentreTo;
            mIsDebit = other.mIsDebit;
            mAmountFix = other.mAmountFix;
            mAmountVar = other.mAmountVar;
            mQuantityCode = other.mQuantityCode;
            mQuantitySubset = other.mQuantitySubset;
        }

        /// <summary>
        /// Both entries of a flow get the same fix and var, so across a run the credits and debits
        /// balance.
        /// </summary>
        internal CostAllocationEntry(string oidSession, string oidCostCentreSum, string oidCostType, string oidFrom, string oidTo, bool isDebit, decimal fix, decimal var, string quantityCode, decimal quantity)
        {
            mOidSession = oidSession;
            mOidCostCentreSum = oidCostCentreSum;
            mOidCostType = oidCostType;
            mOidCostCentreFrom = oidFrom;
            mOidCostCentreTo = oidTo;
            mIsDebit = isDebit;
            mAmountFix = fix;
            mAmountVar = var;
            mQuantityCode = quantityCode;
            mQuantitySubset = quantity;
        }

        public string OidSession { get { return mOidSession; } }
        public string OidCostCentreSum { get { return mOidCostCentreSum; } }
        public string OidCostType { get { return mOidCostType; } }
        public string OidCostCentreFrom { get { return mOidCostCentreFrom; } }
        public string OidCostCentreTo { get { return mOidCostCentreTo; } }
        public bool IsDebit { get { return mIsDebit; } }
        /// <summary>
        /// Fixed plus variable; for a completely fixed receiver the session puts everything into
        /// the fixed part and the variable part is zero.
        /// </summary>
        public decimal Amount { get { return mAmountFix + mAmountVar; } }
        public decimal AmountFix { get { return mAmountFix; } }
        public decimal AmountVar { get { return mAmountVar; } }
        public string QuantityCode { get { return mQuantityCode; } }
        public decimal QuantitySubset { get { return mQuantitySubset; } }
    }
}
