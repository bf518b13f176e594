/*
 * Describes which cost centres, cost units and cost types an amount quantity draws on, and whether
 * direct costs count. Each dimension can be given as an all flag, a group oid or an explicit list
 * of entries. It is a stored record with plain properties and a copying constructor that
 * duplicates the lists entry by entry.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// Which costs feed an amount quantity: all or the listed cost centres, cost units and cost types, or a group
    /// of each, with or without direct costs.
    /// </summary>
    public class Amount : StoreRecord
    {
        /// <summary>
        /// The all flags stand beside the group and list of the same dimension; nothing in this
        /// class clears one when another is set.
        /// </summary>
        private bool mAllCostCentres;
        private bool mAllCostUnits;
        private bool mAllCostTypes;
        private bool mHasDirectCosts;
        private string mOidCostCentreGroup = "";
        private string mOidCostUnitGroup = "";
        private string mOidCostTypeGroup = "";
        private List<CostCentreBase> mCostCentreBases = new List<CostCentreBase>();
        private List<CostUnitShort> mCostUnitShorts = new List<CostUnitShort>();
        private List<CostTypeBase> mCostTypeBases = new List<CostTypeBase>();

        public Amount()
        {
        }

        /// <summary>
        /// Copies each list through its entry type's copy constructor, so editing the copy's lists
        /// or entries leaves the original untouched. The store oid is not copied.
        /// </summary>
        public Amount(Amount other)
        {
            mAllCostCentres = other.mAllCostCentres;
            mAllCostUnits = other.mAllCostUnits;
            mAllCostTypes = other.mAllCostTypes;
            mHasDirectCosts = other.mHasDirectCosts;
            mOidCostCentreGroup = other.mOidCostCentreGroup;
            mOidCostUnitGroup = other.mOidCostUnitGroup;
            mOidCostTypeGroup = other.mOidCostTypeGroup;
            mCostCentreBases = other.mCostCentreBases.ConvertAll(c => new CostCentreBase(c));
            mCostUnitShorts = other.mCostUnitShorts.ConvertAll(c => new CostUnitShort(c));
            mCostTypeBases = other.mCostTypeBases.ConvertAll(c => new CostTypeBase(c));
        }

        public bool AllCostCentres { get { return mAllCostCentres; } set { mAllCostCentres = value; } }
        public bool AllCostUnits { get { return mAllCostUnits; } set { mAllCostUnits = value; } }
        public bool AllCostTypes { get { return mAllCostTypes; } set { mAllCostTypes = value; } }
        public bool HasDirectCosts { get { return mHasDirectCosts; } set { mHasDirectCosts = value; } }
        /// <summary>
        /// These setters store null as given, so readers must allow for a null group oid or list.
        /// </summary>
        public string OidCostCentreGroup { get { return mOidCostCentreGroup; } set { mOidCostCentreGroup = value; } }
        public string OidCostUnitGroup { get { return mOidCostUnitGroup; } set { mOidCostUnitGroup = value; } }
        public string OidCostTypeGroup { get { return mOidCostTypeGroup; } set { mOidCostTypeGroup = value; } }
        public List<CostCentreBase> CostCentreBases { get { return mCostCentreBases; } set { mCostCentreBases = value; } }
        public List<CostUnitShort> CostUnitShorts { get { return mCostUnitShorts; } set { mCostUnitShorts = value; } }
        public List<CostTypeBase> CostTypeBases { get { return mCostTypeBases; } set { mCostTypeBases = value; } }
    }
}
