/*
 * Holds one posting line of an allocation step, linked to its step result (sum) and run (session)
 * by oid. Entries are made by the internal constructor from a CostUnitAllocationSum, which fixes
 * the links and the sum's error at that moment. Afterwards the entry is read-only. The public copy
 * constructor duplicates every field, the oid included.
 */
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One entry of an allocation step: the credit of the sender or the debit of a receiver, with amounts and the
    /// receiver's quantity.
    /// </summary>
    public class CostUnitAllocationEntry : StoreRecord
    {
        private string mOidSum = "";
        private string mOidSession = "";
        private string mOidCostCentreTo = "";
        private string mOidCostUnitTo = "";
        private bool mDebit;
        private decimal mAmountFix;
        private decimal mAmountProp;
        private decimal mQuantityAmount;
        private ErrorTextEnum mErrorTextSum = ErrorTextEnum.NoError;

        public CostUnitAllocationEntry()
        {
        }

        public CostUnitAllocationEntry(CostUnitAllocationEntry other)
        {
            mOid = other.mOid;
            mOidSum = other.mOidSum;
            mOidSession = other.mOidSession;
            mOidCostCentreTo = other.mOidCostCentreTo;
            mOidCostUnitTo = other.mOidCostUnitTo;
            mDebit = other.mDebit;
            mAmountFix = other.mAmountFix;
            mAmountProp = other.mAmountProp;
            mQuantityAmount = other.mQuantityAmount;
            mErrorTextSum = other.mErrorTextSum;
        }

        /// <summary>
        /// The session oid and error text come from the sum as it is now. A later SetResult on the
        /// sum does not reach entries that already exist, so build the entries after the sum's
        /// result is set if they should carry its error.
        /// </summary>
        internal CostUnitAllocationEntry(CostUnitAllocationSum sum, string oidCostCentre, string oidCostUnit, bool debit, decimal fix, decimal prop, decimal quantity)
        {
            // The sum's oid is the key that CostUnitAllocationSum.GetCostUnitAllocationEntries
            // matches entries on.
            mOidSum = sum.ObjectID;
            mOidSession = sum.OidSession;
            mOidCostCentreTo = oidCostCentre;
            mOidCostUnitTo = oidCostUnit;
            mDebit = debit;
            mAmountFix = fix;
            mAmountProp = prop;
            mQuantityAmount = quantity;
            mErrorTextSum = sum.ErrorText;
        }

        public string OidSum { get { return mOidSum; } }
        public string OidSession { get { return mOidSession; } }
        public string OidCostCentreTo { get { return mOidCostCentreTo; } }
        public string OidCostUnitTo { get { return mOidCostUnitTo; } }
        public bool Debit { get { return mDebit; } }
        /// <summary>
        /// Computed on every read and never stored. With fix 120 and prop 30 it returns 150.
        /// </summary>
        public decimal AmountTotal { get { return mAmountFix + mAmountProp; } }
        public decimal AmountFix { get { return mAmountFix; } }
        public decimal AmountProp { get { return mAmountProp; } }
        public decimal QuantityAmount { get { return mQuantityAmount; } }
        public ErrorTextEnum ErrorTextSum { get { return mErrorTextSum; } }
    }
}
