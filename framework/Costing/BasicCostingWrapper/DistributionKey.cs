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
    
        /// <summary>The stored key of the quantity for the year, area and plan variant (a plan's only), else a new one for them.</summary>
        public static DistributionKey GetOrCreate(string oidQuantity, string oidCostingYear, CostingAreaTypeEnum area, string oidPlanVariant)
        {
            string variant = area == CostingAreaTypeEnum.Plan ? (oidPlanVariant ?? "") : "";
            DistributionKey key = ObjectStore.GetAll<DistributionKey>(k => k.mOidCostingQuantity == oidQuantity && k.mOidCostingYear == oidCostingYear
                && k.mAreaType == area && (area != CostingAreaTypeEnum.Plan || k.mOidPlanVariant == variant)).Find(k => true);
            if (key != null)
                return key;
            key = new DistributionKey();
            key.mOidCostingQuantity = oidQuantity;
            key.mOidCostingYear = oidCostingYear;
            key.mAreaType = area;
            key.mOidPlanVariant = variant;
            return key;
        }

        /// <summary>The value of a row: the sum of its periods, or their average when the key keeps averages.</summary>
        public decimal GetRowValue(List<decimal> quantities)
        {
            decimal sum = 0;
            foreach (decimal q in quantities)
                sum += q;
            return mIsAverageValue && quantities.Count > 0 ? sum / quantities.Count : sum;
        }

        /// <summary>The sum of the cost centre rows' values.</summary>
        public decimal GetCostCentreTotal()
        {
            decimal total = 0;
            foreach (CostCentreDistribution d in mCostCentreDistributions)
                total += GetRowValue(d.Quantities);
            return total;
        }

        /// <summary>The sum of the cost unit rows' values.</summary>
        public decimal GetCostUnitTotal()
        {
            decimal total = 0;
            foreach (CostUnitDistribution d in mCostUnitDistributions)
                total += GetRowValue(d.Quantities);
            return total;
        }

        /// <summary>
        /// A target sum against the rows' total: None without a target, Over when the target is at least 1 above,
        /// Under when at least 1 below, else Balanced.
        /// </summary>
        public static DistributionValueStateEnum GetSumState(decimal target, decimal total)
        {
            if (target == 0)
                return DistributionValueStateEnum.None;
            decimal difference = target - total;
            return difference >= 1 ? DistributionValueStateEnum.Over : difference <= -1 ? DistributionValueStateEnum.Under : DistributionValueStateEnum.Balanced;
        }

        /// <summary>The row of the cost centre, added (with a quantity 0 per period) when the key has none.</summary>
        public CostCentreDistribution GetCostCentreRow(string oidCostCentre, int periods)
        {
            CostCentreDistribution row = mCostCentreDistributions.Find(d => d.OidCostCentre == oidCostCentre);
            if (row == null)
            {
                CostCentreBase cc = ObjectStore.Get<CostCentreBase>(oidCostCentre);
                row = new CostCentreDistribution();
                row.OidCostCentre = oidCostCentre;
                row.CCCode = cc == null ? "" : cc.Code;
                row.CCDescription = cc == null ? new LocalizedString() : cc.Description;
                row.Quantities = new List<decimal>(new decimal[periods]);
                row.QuantitiesFix = new List<decimal>(new decimal[periods]);
                row.QuantitiesVar = new List<decimal>(new decimal[periods]);
                mCostCentreDistributions.Add(row);
            }
            return row;
        }

        /// <summary>The row of the cost unit, added (with a quantity 0 per period) when the key has none.</summary>
        public CostUnitDistribution GetCostUnitRow(string oidCostUnit, int periods)
        {
            CostUnitDistribution row = mCostUnitDistributions.Find(d => d.OidCostUnit == oidCostUnit);
            if (row == null)
            {
                CostUnitShort cu = ObjectStore.Get<CostUnitShort>(oidCostUnit);
                row = new CostUnitDistribution();
                row.OidCostUnit = oidCostUnit;
                row.CUCode = cu == null ? "" : cu.Code;
                row.CUDescription = cu == null ? new LocalizedString() : cu.Description;
                row.Quantities = new List<decimal>(new decimal[periods]);
                row.QuantitiesFix = new List<decimal>(new decimal[periods]);
                row.QuantitiesVar = new List<decimal>(new decimal[periods]);
                mCostUnitDistributions.Add(row);
            }
            return row;
        }
    }
}
