using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// One row of a costing budget: the amount planned for a cost centre, cost unit and/or cost type, with the
    /// area, year, plan variant and measure it is planned in.
    /// </summary>
    public class BudgetRow : StoreRecord
    {
        private string mOidBudget = "";
        private string mOidCostCentre = "";
        private string mOidCostUnit = "";
        private string mOidCostType = "";
        private decimal mAmount;
        private string mNote = "";
        private CostingAreaTypeEnum mCostingArea = CostingAreaTypeEnum.Actual;
        private string mOidCostingYear = "";
        private string mOidPlanVariant = "";
        private string mOidCostingQuantity = "";
        private CostingBudgetQuantityValuationStyleEnum mQuantityValuationStyle = CostingBudgetQuantityValuationStyleEnum.NONE;

        public static List<BudgetRow> GetBudgetRows(string oidBudget)
        {
            return ObjectStore.GetAll<BudgetRow>(r => r.mOidBudget == oidBudget);
        }

        /// <summary>The oid of the row's item of that kind (cost centre, cost unit or cost type).</summary>
        public string GetOidItem(HierarchyTypeEnum type)
        {
            if (type == HierarchyTypeEnum.CostCentre)
                return mOidCostCentre;
            if (type == HierarchyTypeEnum.CostUnit)
                return mOidCostUnit;
            return mOidCostType;
        }

        public string ObjectID { get { return mOid; } }
        public string OidBudget { get { return mOidBudget; } }
        public string OidCostCentre { get { return mOidCostCentre; } }
        public string OidCostUnit { get { return mOidCostUnit; } }
        public string OidCostType { get { return mOidCostType; } }
        public decimal Amount { get { return mAmount; } }
        public string Note { get { return mNote; } }
        public CostingAreaTypeEnum CostingArea { get { return mCostingArea; } set { mCostingArea = value; } }
        public string OidCostingYear { get { return mOidCostingYear; } set { mOidCostingYear = value; } }
        public string OidPlanVariant { get { return mOidPlanVariant; } set { mOidPlanVariant = value; } }
        public string OidCostingQuantity { get { return mOidCostingQuantity; } set { mOidCostingQuantity = value; } }
        public CostingBudgetQuantityValuationStyleEnum QuantityValuationStyle { get { return mQuantityValuationStyle; } set { mQuantityValuationStyle = value; } }
    }
}
