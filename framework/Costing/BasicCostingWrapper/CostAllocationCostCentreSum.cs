/*
 * Records what one allocation run moved for one cost centre: the amounts it gave away and
 * received, split into fixed and variable, plus the relief quantity of its flows. The session
 * builds it through the internal constructor and stores it, and after that it is only read. Totals
 * and rates are computed on read from the stored parts, and the run's postings are found by the
 * sum's oid.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// What an allocation run did to one cost centre: the costs it gave away (allocated) and received, the costs
    /// left on it (primary + received - allocated), each total/fixed/variable, its relief quantity and the
    /// internal charge rate (allocated costs per unit of the relief quantity).
    /// </summary>
    public class CostAllocationCostCentreSum : StoreRecord
    {
        /// <summary>
        /// The run's oid, which the session uses to find and delete the sum.
        /// </summary>
        private string mOidSession = "";
        private string mOidCostCentre = "";
        private decimal mAllocatedAmountFix;
        private decimal mAllocatedAmountVar;
        private decimal mReceivedAmountFix;
        private decimal mReceivedAmountVar;
        private decimal mCostCentreTotalCostsFix;
        private decimal mCostCentreTotalCostsVar;
        private string mQuantityCode = "";
        /// <summary>
        /// The sum of the quantities of the keys along which this cost centre actually sent costs;
        /// it is zero for a pure receiver.
        /// </summary>
        private decimal mQuantitySum;

        public CostAllocationCostCentreSum()
        {
        }

        /// <summary>
        /// Each array holds fixed at index 0 and variable at index 1. Example: primary fix 1000,
        /// received fix 200 and allocated fix 1200 give a total fix of 1000 + 200 - 1200 = 0, so
        /// the centre is emptied.
        /// </summary>
        internal CostAllocationCostCentreSum(string oidSession, string oidCostCentre, decimal[] allocated, decimal[] received, decimal[] primary, string quantityCode, decimal quantitySum)
        {
            mOidSession = oidSession;
            mOidCostCentre = oidCostCentre;
            mAllocatedAmountFix = allocated[0];
            mAllocatedAmountVar = allocated[1];
            mReceivedAmountFix = received[0];
            mReceivedAmountVar = received[1];
            mCostCentreTotalCostsFix = primary[0] + received[0] - allocated[0];
            mCostCentreTotalCostsVar = primary[1] + received[1] - allocated[1];
            mQuantityCode = quantityCode;
            mQuantitySum = quantitySum;
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>The postings of the run on this cost centre (credits as sender, debits as receiver).</summary>
        public CostAllocationEntryCallback GetCostAllocationEntries()
        {
            // Matches entries on this object's oid, so it finds nothing before the sum is stored.
            return new CostAllocationEntryCallback(ObjectStore.GetAll<CostAllocationEntry>(e => e.OidCostCentreSum == mOid));
        }

        private decimal Rate(decimal amount)
        {
            // A zero quantity gives a rate of 0 instead of dividing by zero; otherwise the rate
            // keeps 9 decimals. Example: 1200 over 400 gives 3, and 100 over 3 gives 33.333333333.
            return mQuantitySum == 0 ? 0 : decimal.Round(amount / mQuantitySum, 9);
        }

        public string OidSession { get { return mOidSession; } }
        public string OidCostCentre { get { return mOidCostCentre; } }
        public decimal AllocatedAmount { get { return mAllocatedAmountFix + mAllocatedAmountVar; } }
        public decimal AllocatedAmountFix { get { return mAllocatedAmountFix; } }
        public decimal AllocatedAmountVar { get { return mAllocatedAmountVar; } }
        public decimal ReceivedAmount { get { return mReceivedAmountFix + mReceivedAmountVar; } }
        public decimal ReceivedAmountFix { get { return mReceivedAmountFix; } }
        public decimal ReceivedAmountVar { get { return mReceivedAmountVar; } }
        public decimal CostCentreTotalCosts { get { return mCostCentreTotalCostsFix + mCostCentreTotalCostsVar; } }
        public decimal CostCentreTotalCostsFix { get { return mCostCentreTotalCostsFix; } }
        public decimal CostCentreTotalCostsVar { get { return mCostCentreTotalCostsVar; } }
        /// <summary>
        /// The total rate is computed from the summed amount, so it can differ in the last decimal
        /// from AllocationRateFix plus AllocationRateVar.
        /// </summary>
        public decimal AllocationRate { get { return Rate(AllocatedAmount); } }
        public decimal AllocationRateFix { get { return Rate(mAllocatedAmountFix); } }
        public decimal AllocationRateVar { get { return Rate(mAllocatedAmountVar); } }
        public string QuantityCode { get { return mQuantityCode; } }
        public decimal QuantitySum { get { return mQuantitySum; } }
    }
}
