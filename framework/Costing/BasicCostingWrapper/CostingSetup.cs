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

        public CostingSetup()
        {
        }

        public CostingSetup(CostingSetup other)
        {
            mOid = other.mOid;
            mOidCompany = other.mOidCompany;
            mOidCostingYear = other.mOidCostingYear;
            mPeriodDistributionType = other.mPeriodDistributionType;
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
            return PlanVariant.GetPlanVariants(oidCompany, year.ObjectID).Find(v => v.IsStandard);
        }

        public string ObjectID { get { return mOid; } }
        public PeriodDistributionTypeEnum PeriodDistributionType { get { return mPeriodDistributionType; } }
        /// <summary>The base currency of the setup's company.</summary>
        public FrameworkWrapper.VCurrency BaseCurrency { get { return ObjectStore.Get<Company>(mOidCompany).GetBaseCurrency(); } }
    }
}
