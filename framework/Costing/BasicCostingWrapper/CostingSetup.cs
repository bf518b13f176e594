using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The costing setup of a company's costing year: how the year is divided into periods.
    /// </summary>
    public class CostingSetup : StoreRecord
    {
        private string mOidCompany = "";
        private string mOidCostingYear = "";
        private PeriodDistributionTypeEnum mPeriodDistributionType = PeriodDistributionTypeEnum.Monthly;
        private bool mIsTargetCostingEnabled;
        private bool mIsNewDialog;

        public CostingSetup()
        {
        }

        public CostingSetup(CostingSetup other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mOidCostingYear = other.mOidCostingYear;
            mPeriodDistributionType = other.mPeriodDistributionType;
            mIsTargetCostingEnabled = other.mIsTargetCostingEnabled;
            mIsNewDialog = other.mIsNewDialog;
        }

        /// <summary>The setup of the company's costing year; a VException when there is none.</summary>
        public static CostingSetup GetCostingSetup(string oidCompany, string oidCostingYear)
        {
            CostingSetup setup = ObjectStore.GetAll<CostingSetup>(s => s.mOidCompany == oidCompany && s.mOidCostingYear == oidCostingYear).Find(s => true);
            if (setup == null)
                throw new VException("No costing setup for costing year " + oidCostingYear);
            return setup;
        }

        /// <summary>The standard plan variant of the company's current costing year; null when it has none.</summary>
        public static PlanVariant GetPlanVariantStandard(string oidCompany)
        {
            CostingYear year = CostingYear.GetCurrentCostingYear(oidCompany);
            return year == null ? null : PlanVariant.GetPlanVariants(oidCompany, year.ObjectID).Find(v => v.IsStandard);
        }

        public string ObjectID { get { return mOid; } }
        public PeriodDistributionTypeEnum PeriodDistributionType { get { return mPeriodDistributionType; } }
        /// <summary>The base currency of the setup's company.</summary>
        public FrameworkWrapper.VCurrency BaseCurrency { get { return ObjectStore.Get<Company>(mOidCompany).GetBaseCurrency(); } }
        /// <summary>Whether the setup's costing year (the company's current one for the company-wide setup) uses direct costing.</summary>
        public bool IsDirectCostingEnabled { get { CostingYear year = mOidCostingYear == "" ? CostingYear.GetCurrentCostingYear(mOidCompany) : CostingYear.GetCostingYear(mOidCostingYear); return year != null && year.IsDirectCosting; } }

        /// <summary>Marginal costing is the direct costing of the setup's year.</summary>
        public bool IsMarginalCosting { get { return IsDirectCostingEnabled; } }
        public bool IsTargetCostingEnabled { get { return mIsTargetCostingEnabled; } }
        /// <summary>Whether the views load their grids in portions (the newer dialogs).</summary>
        public bool IsNewDialog { get { return mIsNewDialog; } }
        /// <summary>The plan variants of the setup's costing year (the current year when the setup has none).</summary>
        public System.Collections.Generic.List<PlanVariant> PlanVariants
        {
            get
            {
                CostingYear year = mOidCostingYear == "" ? CostingYear.GetCurrentCostingYear(mOidCompany) : CostingYear.GetCostingYear(mOidCostingYear);
                return year == null ? new System.Collections.Generic.List<PlanVariant>() : PlanVariant.GetPlanVariants(mOidCompany, year.ObjectID);
            }
        }
    }
}
