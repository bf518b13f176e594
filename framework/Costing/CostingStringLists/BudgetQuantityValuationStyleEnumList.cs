using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The ways the measure quantity of a budget row is valued.
    /// </summary>
    public class BudgetQuantityValuationStyleEnumList : CostingEnumStringList<CostingBudgetQuantityValuationStyleEnum>
    {
        public BudgetQuantityValuationStyleEnumList()
        {
            AddEnum("", CostingBudgetQuantityValuationStyleEnum.NONE);
            AddEnum("Quantity", CostingBudgetQuantityValuationStyleEnum.Quantity);
            AddEnum("Amount", CostingBudgetQuantityValuationStyleEnum.Amount);
        }
    }
}
