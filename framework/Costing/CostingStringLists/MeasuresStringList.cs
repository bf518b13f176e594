using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The measures (costing quantities) of a company as "code description", optionally after an empty entry.
    /// </summary>
    public class MeasuresStringList : CostingObjectStringList<CostingQuantityShort>
    {
        public MeasuresStringList(string oidCompany, bool withEmptyEntry) : base(q => q.Code)
        {
            if (withEmptyEntry)
                AddItem("", null, "");
            foreach (CostingQuantity quantity in CostingQuantity.GetCostingQuantities(oidCompany))
                AddItem(quantity.CostingQuantityShort.Code + " " + quantity.CostingQuantityShort.Description.GetString(), quantity.CostingQuantityShort, quantity.ObjectID);
        }
    }
}
