/*
 * Builds a read-only snapshot of one quantity's totals and sum states for the current costing year
 * and up to two earlier years. The constructor does all the work. For each year it loads the
 * actual key and the plan key of the standard plan variant, then fills fixed-size arrays indexed
 * by age. The properties only read index 0, 1 or 2 from those arrays.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The values of a quantity for the current costing year and the two before: the actual and plan (standard plan
    /// variant) totals of its cost centre rows with the states of their target sums, and the states of the
    /// cost unit target sums (target: the actual key's, default: the plan key's).
    /// </summary>
    public class DistributionValueSummary
    {
        /// <summary>
        /// Index 0 is the current year, 1 the year before and 2 the year before that. Entries for
        /// years that don't exist keep their default value, zero or the enum's default.
        /// </summary>
        private readonly decimal[] mAct = new decimal[3];
        private readonly decimal[] mPlan = new decimal[3];
        private readonly DistributionValueStateEnum[] mActState = new DistributionValueStateEnum[3];
        private readonly DistributionValueStateEnum[] mPlanState = new DistributionValueStateEnum[3];
        private readonly DistributionValueStateEnum[] mTargetState = new DistributionValueStateEnum[3];
        private readonly DistributionValueStateEnum[] mDefaultState = new DistributionValueStateEnum[3];
        private readonly string mText = "";

        /// <summary>Reads the quantity's keys of the company's current costing year (or its latest) and the two before.</summary>
        public DistributionValueSummary(string oidCompany, string oidQuantity)
        {
            List<CostingYear> years = CostingYear.GetCostingYears(oidCompany);
            // With no costing years, the oid stays empty and FindIndex returns -1, so the loop
            // below never runs. The same happens if the current year is not in the list.
            string oidCurrent = years.Count == 0 ? "" : CostingYear.GetCurrentCostingYear(oidCompany).ObjectID;
            int current = years.FindIndex(y => y.ObjectID == oidCurrent);
            // The loop walks backwards from the current year's index and stops at the start of the
            // list. For example, with the current year at index 1, only i = 0 and i = 1 are filled
            // and index 2 keeps its defaults.
            for (int i = 0; i < 3 && current - i >= 0; i++)
            {
                CostingYear year = years[current - i];
                // Find returns null if the year has no standard variant. The plan key is then
                // requested with an empty variant oid.
                PlanVariant standard = PlanVariant.GetPlanVariants(oidCompany, year.ObjectID).Find(v => v.IsStandard);
                DistributionKey actual = DistributionKey.GetOrCreate(oidQuantity, year.ObjectID, CostingAreaTypeEnum.Actual, "");
                DistributionKey plan = DistributionKey.GetOrCreate(oidQuantity, year.ObjectID, CostingAreaTypeEnum.Plan, standard == null ? "" : standard.ObjectID);
                mAct[i] = actual.GetCostCentreTotal();
                mPlan[i] = plan.GetCostCentreTotal();
                // Each state compares a key's stored quantity sum with the total computed from its
                // rows, first for cost centres and then, for target and default, for cost units.
                mActState[i] = DistributionKey.GetSumState(actual.CostCentreQuantitySum, mAct[i]);
                mPlanState[i] = DistributionKey.GetSumState(plan.CostCentreQuantitySum, mPlan[i]);
                mTargetState[i] = DistributionKey.GetSumState(actual.CostUnitQuantitySum, actual.GetCostUnitTotal());
                mDefaultState[i] = DistributionKey.GetSumState(plan.CostUnitQuantitySum, plan.GetCostUnitTotal());
                // Adds "code: actual / plan" per year, newest first and joined by "; ". Format
                // "0.##" shows at most two decimals with no trailing zeros, so 10.456 becomes
                // "10.46" and 12 becomes "12".
                mText += (mText.Length == 0 ? "" : "; ") + year.Code + ": " + mAct[i].ToString("0.##") + " / " + mPlan[i].ToString("0.##");
            }
        }

        public string OptionalTextForHints { get { return mText; } }
        public decimal ActQuantity { get { return mAct[0]; } }
        public decimal PlanQuantity { get { return mPlan[0]; } }
        public DistributionValueStateEnum ActQuantityState { get { return mActState[0]; } }
        public DistributionValueStateEnum PlanQuantityState { get { return mPlanState[0]; } }
        public DistributionValueStateEnum TargetQuantityState { get { return mTargetState[0]; } }
        public DistributionValueStateEnum DefaultQuantityState { get { return mDefaultState[0]; } }
        public decimal ActQuantityPrevious { get { return mAct[1]; } }
        public decimal PlanQuantityPrevious { get { return mPlan[1]; } }
        public DistributionValueStateEnum ActQuantityStatePrevious { get { return mActState[1]; } }
        public DistributionValueStateEnum PlanQuantityStatePrevious { get { return mPlanState[1]; } }
        public DistributionValueStateEnum TargetQuantityStatePrevious { get { return mTargetState[1]; } }
        public DistributionValueStateEnum DefaultQuantityStatePrevious { get { return mDefaultState[1]; } }
        public decimal ActQuantityPrePrevious { get { return mAct[2]; } }
        public decimal PlanQuantityPrePrevious { get { return mPlan[2]; } }
        public DistributionValueStateEnum ActQuantityStatePrePrevious { get { return mActState[2]; } }
        public DistributionValueStateEnum PlanQuantityStatePrePrevious { get { return mPlanState[2]; } }
        public DistributionValueStateEnum TargetQuantityStatePrePrevious { get { return mTargetState[2]; } }
        public DistributionValueStateEnum DefaultQuantityStatePrePrevious { get { return mDefaultState[2]; } }
    }
}
