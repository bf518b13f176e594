/*
 * Numbers the standard periods of a costing year and offers each one as a CostingPeriod. The
 * period kind comes from the year's CostingSetup, and Period.GetStandardPeriods supplies the
 * periods in order. Each item is listed under its description text and keyed by the
 * CostingPeriod's ObjectID. GetIndexOfPeriod scans the items in order.
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The periods of a costing year, numbered from 1, as its setup divides it.
    /// </summary>
    public class CostingYearPeriodStringList : CostingObjectStringList<CostingPeriod>
    {
        public CostingYearPeriodStringList(CostingYear year, bool unused, bool reserved2) : base(p => p.ObjectID)
        {
            CostingSetup setup = CostingSetup.GetCostingSetup(year.OidCompany, year.ObjectID);
            // The two VDates are disposed as soon as the periods have been listed.
            using (VDate from = new VDate(year.StartDate))
            using (VDate to = new VDate(year.EndDate))
            {
                // Numbers run in date order from 1, so a twelve-month year split into months gives
                // 1 to 12.
                int number = 1;
                foreach (Period period in Period.GetStandardPeriods(from, to, setup.PeriodDistributionType))
                {
                    CostingPeriod costingPeriod = new CostingPeriod(year.ObjectID, number++, period.GetInterval().GetDateFrom().ToDateTime(), period.GetInterval().GetDateTo().ToDateTime());
                    AddItem(period.GetDescription().GetString(), costingPeriod, costingPeriod.ObjectID);
                }
            }
        }

        /// <summary>The index of the period that holds the day, -1 if none does.</summary>
        public int GetIndexOfPeriod(DateTime date)
        {
            for (int i = 0; i < Count; i++)
            {
                CostingPeriod period = GetObject(ref i);
                // The bounds are inclusive at both ends, and the time of day is ignored on both
                // sides.
                if (period.StartDate.Date <= date.Date && date.Date <= period.EndDate.Date)
                    return i;
            }
            return -1;
        }
    }
}
