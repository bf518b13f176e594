/*
 * Holds the result of one step of a cost-unit allocation run. The internal constructor takes
 * sender, cost types, unit and the summed receiver quantity from a CostUnitAllocationStep, with
 * every amount at 0. SetResult then fills in the amounts moved, the amount received and the error,
 * which the rate properties divide by the quantity. GetSums loads a run's sums sorted by step and
 * stepdown, and GetCostUnitAllocationEntries collects the entries that point at this sum.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The result of one step of an allocation run: the sender, the amount moved (total, fix, proportional), the
    /// amount the sender received in earlier steps, the receivers' quantity, the internal rates and the error.
    /// </summary>
    public class CostUnitAllocationSum : StoreRecord
    {
        private string mOidSession = "";
        private int mStep;
        /// <summary>
        /// The second sort key in GetSums, which orders sums that share a step.
        /// </summary>
        private int mStepdown;
        private string mOidCostCentre = "";
        private string mOidCostUnit = "";
        private string mOidCostTypeRelief = "";
        private string mOidCostTypeCharge = "";
        private decimal mAmountTotal;
        private decimal mAmountFix;
        private decimal mAmountProp;
        private decimal mReceived;
        /// <summary>
        /// Set only from the receivers when the sum is built; SetResult leaves it alone, so the
        /// rates always divide by the receivers' total.
        /// </summary>
        private decimal mQuantity;
        private string mQuantityUnit = "";
        /// <summary>
        /// Defaults to 2. Within this class it changes only through the copy constructor, and the
        /// rates are not rounded to it.
        /// </summary>
        private int mDecimalPlaces = 2;
        private ErrorTextEnum mErrorText = ErrorTextEnum.NoError;

        public CostUnitAllocationSum()
        {
        }

        public CostUnitAllocationSum(CostUnitAllocationSum other)
        {
            mOid = other.mOid;
            mOidSession = other.mOidSession;
            mStep = other.mStep;
            mStepdown = other.mStepdown;
            mOidCostCentre = other.mOidCostCentre;
            mOidCostUnit = other.mOidCostUnit;
            mOidCostTypeRelief = other.mOidCostTypeRelief;
            mOidCostTypeCharge = other.mOidCostTypeCharge;
            mAmountTotal = other.mAmountTotal;
            mAmountFix = other.mAmountFix;
            mAmountProp = other.mAmountProp;
            mReceived = other.mReceived;
            mQuantity = other.mQuantity;
            mQuantityUnit = other.mQuantityUnit;
            mDecimalPlaces = other.mDecimalPlaces;
            mErrorText = other.mErrorText;
        }

        /// <summary>A sum of the session for a step of its list (amounts still 0).</summary>
        internal CostUnitAllocationSum(string oidSession, CostUnitAllocationStep step)
        {
            mOidSession = oidSession;
            mStep = step.Step;
            mStepdown = step.Stepdown;
            mOidCostCentre = step.OidCostCentreFrom;
            mOidCostUnit = step.OidCostUnitFrom;
            mOidCostTypeRelief = step.OidCostTypeRelief;
            mOidCostTypeCharge = step.OidCostTypeCharge;
            mQuantityUnit = step.QuantityUnit;
            // The receivers' quantities are added up. Receivers with 10, 25 and 15 give a quantity
            // of 50.
            foreach (CostUnitAllocationReceiver receiver in step.Receivers)
                mQuantity += receiver.Quantity;
        }

        /// <summary>The sums of the session in step order.</summary>
        internal static List<CostUnitAllocationSum> GetSums(string oidSession)
        {
            // Loads every stored sum of that session; an unknown session gives an empty list.
            List<CostUnitAllocationSum> result = ObjectStore.GetAll<CostUnitAllocationSum>(s => s.mOidSession == oidSession);
            // Sorted by step, then by stepdown. The pairs (2,0), (1,3), (1,1) come out as (1,1),
            // (1,3), (2,0).
            result.Sort((a, b) => a.mStep != b.mStep ? a.mStep.CompareTo(b.mStep) : a.mStepdown.CompareTo(b.mStepdown));
            return result;
        }

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>The entries (sender credit and receiver debits) of this step.</summary>
        public CostUnitAllocationEntryCallback GetCostUnitAllocationEntries()
        {
            CostUnitAllocationEntryCallback result = new CostUnitAllocationEntryCallback();
            // Entries are found by OidSum matching this sum's oid, which is the oid the entry
            // constructor took from its sum.
            result.AddRange(ObjectStore.GetAll<CostUnitAllocationEntry>(e => e.OidSum == mOid));
            // Finish runs only after every entry has been added to the callback.
            result.Finish();
            return result;
        }

        /// <summary>Sets the amounts the step moved and the error it met.</summary>
        internal void SetResult(decimal fix, decimal prop, decimal received, ErrorTextEnum error)
        {
            mAmountFix = fix;
            mAmountProp = prop;
            // The total is always stored as fix plus prop, matching how entries compute
            // AmountTotal. Fix 800 and prop 200 give 1000.
            mAmountTotal = fix + prop;
            mReceived = received;
            mErrorText = error;
        }

        public string ObjectID { get { return mOid; } }
        public string OidSession { get { return mOidSession; } }
        public int Step { get { return mStep; } }
        public int Stepdown { get { return mStepdown; } }
        public string OidCostCentre { get { return mOidCostCentre; } }
        public string OidCostUnit { get { return mOidCostUnit; } }
        public string OidCostTypeRelief { get { return mOidCostTypeRelief; } }
        public string OidCostTypeCharge { get { return mOidCostTypeCharge; } }
        public decimal AmountTotal { get { return mAmountTotal; } }
        public decimal AmountFix { get { return mAmountFix; } }
        public decimal AmountProp { get { return mAmountProp; } }
        public decimal Received { get { return mReceived; } }
        public decimal Quantity { get { return mQuantity; } }
        public string QuantityUnit { get { return mQuantityUnit; } }
        public int DecimalPlaces { get { return mDecimalPlaces; } }
        public ErrorTextEnum ErrorText { get { return mErrorText; } }
        /// <summary>The internal rates: amount per unit of the receivers' quantity (0 without a quantity).</summary>
        public decimal RateTotal { get { return mQuantity == 0 ? 0 : mAmountTotal / mQuantity; } }
        /// <summary>
        /// With AmountFix 800 and quantity 50, RateFix is 16 per unit. The zero test stops decimal
        /// division from throwing DivideByZeroException and returns 0 instead.
        /// </summary>
        public decimal RateFix { get { return mQuantity == 0 ? 0 : mAmountFix / mQuantity; } }
        public decimal RateProp { get { return mQuantity == 0 ? 0 : mAmountProp / mQuantity; } }
    }
}
