using System;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// Primary costs booked on a cost centre (and cost unit) and cost type on a day, in a costing area (a plan with its plan
    /// variant), split into fixed and variable costs; the allocation runs distribute them.
    /// </summary>
    public class PrimaryCost : StoreRecord
    {
        private string mOidCompany = "";
        private string mOidCostCentre = "";
        private string mOidCostUnit = "";
        private string mOidCostType = "";
        private DateTime mDate = DateTime.MinValue;
        private CostingAreaTypeEnum mCostingArea = CostingAreaTypeEnum.Actual;
        private string mOidPlanVariant = "";
        private decimal mAmountFix;
        private decimal mAmountVar;

        /// <summary>The company's costs of the days from..to in the area (and plan variant, for a plan).</summary>
        public static System.Collections.Generic.List<PrimaryCost> GetPrimaryCosts(string oidCompany, DateTime from, DateTime to, CostingAreaTypeEnum area, string oidPlanVariant)
        {
            return ObjectStore.GetAll<PrimaryCost>(c => c.mOidCompany == oidCompany && c.mCostingArea == area && from.Date <= c.mDate.Date && c.mDate.Date <= to.Date
                && (area != CostingAreaTypeEnum.Plan || c.mOidPlanVariant == (oidPlanVariant ?? "")));
        }

        public DateTime Date { get { return mDate; } }
        public string OidCostCentre { get { return mOidCostCentre; } }
        public string OidCostUnit { get { return mOidCostUnit; } }
        public string OidCostType { get { return mOidCostType; } }
        public decimal AmountFix { get { return mAmountFix; } }
        public decimal AmountVar { get { return mAmountVar; } }
    }
}
