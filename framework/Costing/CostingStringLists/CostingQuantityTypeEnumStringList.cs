using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The kinds of costing measures, in the order of the enum (callers index it by the value), after the empty
    /// entry of NotDefined.
    /// </summary>
    public class CostingQuantityTypeEnumStringList : CostingEnumStringList<CostingQuantityTypeEnum>
    {
        public CostingQuantityTypeEnumStringList() : this(true)
        {
        }

        protected CostingQuantityTypeEnumStringList(bool withEmptyEntry)
        {
            if (withEmptyEntry)
                AddEnum("", CostingQuantityTypeEnum.NotDefined);
            AddEnum("Normal", CostingQuantityTypeEnum.Normal);
            AddEnum("Quantity in cost type", CostingQuantityTypeEnum.cTQuantityInCT);
            AddEnum("Amount", CostingQuantityTypeEnum.cTAmount);
            AddEnum("Fixed/variable", CostingQuantityTypeEnum.cTFixVar);
            AddEnum("Distribution key", CostingQuantityTypeEnum.DistributionKey);
            AddEnum("Cost basis (activities)", CostingQuantityTypeEnum.COST_BASIS);
        }
    }
}
