using BaseWrapper;
using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The plan variants of a company in a costing year, by code.
    /// </summary>
    public class PlanVariantStringList : CostingObjectStringList<PlanVariant>
    {
        public PlanVariantStringList(CompanyShort company, CostingYear year) : base(v => v.ObjectID)
        {
            foreach (PlanVariant variant in PlanVariant.GetPlanVariants(company.ObjectID, year == null ? "" : year.ObjectID))
                AddItem(variant.Code + " " + variant.Description, variant, variant.ObjectID);
        }
    }
}
