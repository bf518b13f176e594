/*
 * Lists a company's costing years, in the order GetCostingYears returns them, showing each year's
 * code and keying it by ObjectID.
 */
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The costing years of a company, by code.
    /// </summary>
    public class CostingYearStringList : CostingObjectStringList<CostingYear>
    {
        public CostingYearStringList(CompanyShort company) : base(y => y.ObjectID)
        {
            foreach (CostingYear year in CostingYear.GetCostingYears(company.ObjectID))
                AddItem(year.Code, year, year.ObjectID);
        }

        /// <summary>
        /// Behaves exactly like the one-argument constructor; the bool is not read.
        /// </summary>
        public CostingYearStringList(CompanyShort company, bool reserved) : this(company)
        {
        }
    }
}
