using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A costing measure (quantity) of a company as stored.
    /// </summary>
    public class CostingQuantity : StoreRecord
    {
        private CostingQuantityShort mCostingQuantityShort = new CostingQuantityShort();

        public CostingQuantity()
        {
        }

        /// <summary>A quantity known only by its short data (not completely loaded until <see cref="Reload"/>).</summary>
        public CostingQuantity(CostingQuantityShort quantityShort)
        {
            mOid = quantityShort.ObjectID;
            mCostingQuantityShort = new CostingQuantityShort(quantityShort);
            mIsCompletelyLoaded = false;
        }

        /// <summary>The company's quantities that pass the filter, by code.</summary>
        public static List<CostingQuantity> GetCostingQuantitiesWithFilter(CostingQuantityFilter filter)
        {
            List<CostingQuantity> result = ObjectStore.GetAll<CostingQuantity>(filter.Matches);
            result.Sort((a, b) => string.CompareOrdinal(a.mCostingQuantityShort.Code, b.mCostingQuantityShort.Code));
            return result;
        }

        public CostingQuantity(CostingQuantity other)
        {
            mOid = other.mOid;
            mCostingQuantityShort = new CostingQuantityShort(other.mCostingQuantityShort);
            mNotes = other.mNotes;
            mAnalysisCodes = new List<string>(other.mAnalysisCodes);
            mAnalysisCodePresets = new List<AnalysisCodePreset>(other.mAnalysisCodePresets);
            mDistributionKey = other.mDistributionKey == null ? null : new DistributionKey(other.mDistributionKey);
        }

        /// <summary>The measures of the company, by code.</summary>
        public static List<CostingQuantity> GetCostingQuantities(string oidCompany)
        {
            List<CostingQuantity> result = ObjectStore.GetAll<CostingQuantity>(q => q.mCostingQuantityShort.OidCompany == oidCompany);
            result.Sort((a, b) => string.CompareOrdinal(a.mCostingQuantityShort.Code, b.mCostingQuantityShort.Code));
            return result;
        }

        public string ObjectID { get { return mOid; } }
        public CostingQuantityShort CostingQuantityShort { get { return mCostingQuantityShort; } }

        private string mNotes = "";
        private List<string> mAnalysisCodes = new List<string>();
        private List<AnalysisCodePreset> mAnalysisCodePresets = new List<AnalysisCodePreset>();
        /// <summary>The key of the year/area/plan variant being edited; stored as its own record on Commit.</summary>
        [System.NonSerialized]
        private DistributionKey mDistributionKey = new DistributionKey();

        public string Notes { get { return mNotes; } set { mNotes = value ?? ""; } }
        public List<string> AnalysisCodes { get { return mAnalysisCodes; } set { mAnalysisCodes = value; } }
        public List<AnalysisCodePreset> AnalysisCodePresets { get { return mAnalysisCodePresets; } set { mAnalysisCodePresets = value; } }
        public DistributionKey DistributionKey { get { return mDistributionKey; } set { mDistributionKey = value; } }
        /// <summary>A quantity is read whole from the store.</summary>
        public bool IsCompletelyLoaded { get { return mIsCompletelyLoaded; } }
        [System.NonSerialized]
        private bool mIsCompletelyLoaded = true;

        public bool IsNew()
        {
            return !IsStored();
        }

        /// <summary>Stores the quantity, then its current distribution key (when it has a costing year) under it.</summary>
        public void Commit()
        {
            if (mCostingQuantityShort.Code.Length == 0)
                throw new VException("Costing", "A quantity needs a code.", 10001);
            if (mCostingQuantityShort.OidQuantityUnit.Length == 0)
                throw new VException("Costing", "A quantity needs a quantity unit.", 10002);
            ObjectStore.Commit(this);
            if (mDistributionKey != null && mDistributionKey.OidCostingYear.Length != 0)
            {
                mDistributionKey.OidCostingQuantity = mOid;
                ObjectStore.Commit(mDistributionKey);
            }
        }

        /// <summary>Reads the stored quantity again; the current key is kept if it is stored.</summary>
        public void Reload()
        {
            CostingQuantity stored = ObjectStore.Get<CostingQuantity>(mOid);
            if (stored == null)
                return;
            mCostingQuantityShort = stored.mCostingQuantityShort;
            mIsCompletelyLoaded = true;
            mNotes = stored.mNotes;
            mAnalysisCodes = stored.mAnalysisCodes;
            mAnalysisCodePresets = stored.mAnalysisCodePresets;
            if (mDistributionKey != null && mDistributionKey.IsStored())
                mDistributionKey = ObjectStore.Get<DistributionKey>(mDistributionKey.ObjectID) ?? mDistributionKey;
        }
    }
}
