/*
 * Holds one cost centre's row of a distribution key as a store record: the centre's oid, code and
 * description, an activity-unit flag, and three decimal lists for the quantities per period
 * (total, fix and variable). The copy constructor gives the copy its own lists, but it does not
 * take over the oid.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One cost centre row of a distribution key: its quantity per period (and the fix/var split of direct costing).
    /// </summary>
    public class CostCentreDistribution : StoreRecord
    {
        private string mOidCostCentre = "";
        private string mCCCode = "";
        private string mCCDescription = "";
        /// <summary>
        /// The three lists are indexed by period. Nothing here keeps their lengths equal or
        /// Quantities equal to fix plus variable.
        /// </summary>
        private List<decimal> mQuantities = new List<decimal>();
        private List<decimal> mQuantitiesFix = new List<decimal>();
        private List<decimal> mQuantitiesVar = new List<decimal>();
        private bool mIsActivityUnit;

        public CostCentreDistribution()
        {
        }

        public CostCentreDistribution(CostCentreDistribution other)
        {
            mOidCostCentre = other.mOidCostCentre;
            mCCCode = other.mCCCode;
            mCCDescription = other.mCCDescription;
            // Copies of the lists, so editing the copy's quantities leaves the source row
            // unchanged.
            mQuantities = new List<decimal>(other.mQuantities);
            mQuantitiesFix = new List<decimal>(other.mQuantitiesFix);
            mQuantitiesVar = new List<decimal>(other.mQuantitiesVar);
            mIsActivityUnit = other.mIsActivityUnit;
        }

        public string OidCostCentre { get { return mOidCostCentre; } set { mOidCostCentre = value; } }
        public string CCCode { get { return mCCCode; } set { mCCCode = value; } }
        public LocalizedString CCDescription { get { return CostingText.ToLocalized(mCCDescription); } set { mCCDescription = value.GetString(); } }
        /// <summary>
        /// The getter returns the live list, and the setter swaps in the caller's list without
        /// copying it, so both sides share it afterwards.
        /// </summary>
        public List<decimal> Quantities { get { return mQuantities; } set { mQuantities = value; } }
        public List<decimal> QuantitiesFix { get { return mQuantitiesFix; } set { mQuantitiesFix = value; } }
        public List<decimal> QuantitiesVar { get { return mQuantitiesVar; } set { mQuantitiesVar = value; } }
        /// <summary>Whether the cost centre is an activity unit (shown in the grid's third column).</summary>
        public bool IsActivityUnit { get { return mIsActivityUnit; } set { mIsActivityUnit = value; } }
    }
}
