/*
 * Holds one cost unit of a distribution key with three parallel per-period quantity lists: total,
 * fixed and variable. The copy constructor gives the copy new lists, so changing a copy's
 * quantities leaves the source unchanged.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One cost unit row of a distribution key: its quantity per period (and the fix/var split of direct costing).
    /// </summary>
    public class CostUnitDistribution : StoreRecord
    {
        private string mOidCostUnit = "";
        private string mCUCode = "";
        private string mCUDescription = "";
        private List<decimal> mQuantities = new List<decimal>();
        private List<decimal> mQuantitiesFix = new List<decimal>();
        private List<decimal> mQuantitiesVar = new List<decimal>();

        public CostUnitDistribution()
        {
        }

        public CostUnitDistribution(CostUnitDistribution other)
        {
            mOidCostUnit = other.mOidCostUnit;
            mCUCode = other.mCUCode;
            mCUDescription = other.mCUDescription;
            mQuantities = new List<decimal>(other.mQuantities);
            mQuantitiesFix = new List<decimal>(other.mQuantitiesFix);
            mQuantitiesVar = new List<decimal>(other.mQuantitiesVar);
        }

        public string OidCostUnit { get { return mOidCostUnit; } set { mOidCostUnit = value; } }
        public string CUCode { get { return mCUCode; } set { mCUCode = value; } }
        /// <summary>
        /// The description is stored as a plain string. It is turned into a LocalizedString on
        /// every read and back into a string on every write.
        /// </summary>
        public LocalizedString CUDescription { get { return CostingText.ToLocalized(mCUDescription); } set { mCUDescription = value.GetString(); } }
        /// <summary>
        /// These setters store the caller's list itself, so later changes through either reference
        /// show up in both places.
        /// </summary>
        public List<decimal> Quantities { get { return mQuantities; } set { mQuantities = value; } }
        public List<decimal> QuantitiesFix { get { return mQuantitiesFix; } set { mQuantitiesFix = value; } }
        public List<decimal> QuantitiesVar { get { return mQuantitiesVar; } set { mQuantitiesVar = value; } }
    }
}
