using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The distribution key of a quantity for one costing year, area type and plan variant: its period quantities
    /// per cost centre and per cost unit, the target sums, the average switch, the season curve and, for amount
    /// quantities, the amount determination.
    /// </summary>
    public class DistributionKey : StoreRecord
    {
        private string mOidCostingQuantity = "";
        private string mOidCostingYear = "";
        private CostingAreaTypeEnum mAreaType = CostingAreaTypeEnum.Actual;
        private string mOidPlanVariant = "";
        private string mOidSeasonCurve = "";
        private bool mIsAverageValue;
        private decimal mCostCentreQuantitySum;
        private decimal mCostUnitQuantitySum;
        private bool mHasAmount;
        private Amount mAmount = new Amount();
        private List<CostCentreDistribution> mCostCentreDistributions = new List<CostCentreDistribution>();
        private List<CostUnitDistribution> mCostUnitDistributions = new List<CostUnitDistribution>();

        public DistributionKey()
        {
        }

        public DistributionKey(DistributionKey other)
        {
            mOid = other.mOid;
            mOidCostingQuantity = other.mOidCostingQuantity;
            mOidCostingYear = other.mOidCostingYear;
            mAreaType = other.mAreaType;
            mOidPlanVariant = other.mOidPlanVariant;
            mOidSeasonCurve = other.mOidSeasonCurve;
            mIsAverageValue = other.mIsAverageValue;
            mCostCentreQuantitySum = other.mCostCentreQuantitySum;
            mCostUnitQuantitySum = other.mCostUnitQuantitySum;
            mHasAmount = other.mHasAmount;
            mAmount = new Amount(other.mAmount);
            mCostCentreDistributions = other.mCostCentreDistributions.ConvertAll(d => new CostCentreDistribution(d));
            mCostUnitDistributions = other.mCostUnitDistributions.ConvertAll(d => new CostUnitDistribution(d));
        }

        /// <summary>
        /// The stored keys of the filter's quantity (of the filter's company) for its area type and costing year;
        /// the plan variant counts only for the plan area.
        /// </summary>
        public static List<DistributionKey> GetDistributionKeysWithFilter(DistributionKeyFilter filter)
        {
            CostingQuantity quantity = ObjectStore.Get<CostingQuantity>(filter.OidQuantity);
            if (quantity == null || quantity.CostingQuantityShort.OidCompany != filter.OidCompany)
                return new List<DistributionKey>();
            return ObjectStore.GetAll<DistributionKey>(k => k.mOidCostingQuantity == filter.OidQuantity
                && k.mAreaType == filter.AreaType && k.mOidCostingYear == filter.OidCostingYear
                && (filter.AreaType != CostingAreaTypeEnum.Plan || k.mOidPlanVariant == (filter.OidPlanVariant ?? "")));
        }

        public string ObjectID { get { return mOid; } }
        public string OidCostingQuantity { get { return mOidCostingQuantity; } set { mOidCostingQuantity = value; } }
        public string OidCostingYear { get { return mOidCostingYear; } set { mOidCostingYear = value; } }
        public CostingAreaTypeEnum AreaType { get { return mAreaType; } set { mAreaType = value; } }
        public string OidPlanVariant { get { return mOidPlanVariant; } set { mOidPlanVariant = value ?? ""; } }
        public string OidSeasonCurve { get { return mOidSeasonCurve; } set { mOidSeasonCurve = value ?? ""; } }
        public bool IsAverageValue { get { return mIsAverageValue; } set { mIsAverageValue = value; } }
        public decimal CostCentreQuantitySum { get { return mCostCentreQuantitySum; } set { mCostCentreQuantitySum = value; } }
        public decimal CostUnitQuantitySum { get { return mCostUnitQuantitySum; } set { mCostUnitQuantitySum = value; } }
        public bool HasAmount { get { return mHasAmount; } set { mHasAmount = value; } }
        public Amount Amount { get { return mAmount; } set { mAmount = value; } }
        public List<CostCentreDistribution> CostCentreDistributions { get { return mCostCentreDistributions; } set { mCostCentreDistributions = value; } }
        public List<CostUnitDistribution> CostUnitDistributions { get { return mCostUnitDistributions; } set { mCostUnitDistributions = value; } }
    }
}
