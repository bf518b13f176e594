/*
 * Lists the months or quarters of a costing year as Period objects, with the kind chosen by the
 * year's CostingSetup.
 */
using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The standard periods of a costing year as its setup divides it.
    /// </summary>
    public class PeriodStringList : CostingObjectStringList<Period>
    {
        /// <summary>
        /// Both the key selector and the key passed to AddItem use the description text, so a
        /// period is identified by text such as its month and year.
        /// </summary>
        public PeriodStringList(string oidCompany, CostingYear year, bool reserved) : base(p => p.GetDescription().GetString())
        {
            CostingSetup setup = CostingSetup.GetCostingSetup(oidCompany, year.ObjectID);
            using (VDate from = new VDate(year.StartDate))
            using (VDate to = new VDate(year.EndDate))
            {
                foreach (Period period in Period.GetStandardPeriods(from, to, setup.PeriodDistributionType))
                    AddItem(period.GetDescription().GetString(), period, period.GetDescription().GetString());
            }
        }
    }
}
