using BaseWrapper;
using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The costing years of a company open for new sessions, by code (costing years carry no closing mark, so all of them).
    /// </summary>
    public class OpenCostingYearStringList : CostingObjectStringList<CostingYear>
    {
        public OpenCostingYearStringList(CompanyShort company) : base(y => y.ObjectID)
        {
            foreach (CostingYear year in CostingYear.GetCostingYears(company.ObjectID))
                AddItem(year.Code, year, year.ObjectID);
        }
    }
}
