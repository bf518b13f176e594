/*
 * Splits a day range into whole calendar months or quarters. GetStandardPeriods moves the start
 * back to the first day of the month or quarter that holds from, then steps forward by one month
 * or three until it passes to. Each period ends on the day before the next one starts, so the
 * periods adjoin with no gaps. For example, going quarterly from mid-February to early May gives
 * the start month (2-1)/3*3+1 = 1, which yields Q1 (1 Jan to 31 Mar) and Q2 (1 Apr to 30 Jun).
 */
using System;
using System.Collections.Generic;
using BaseWrapper;
using FrameworkWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A standard period (a month or a quarter) of the calendar, e.g. "03/2026" or "Q1/2026".
    /// </summary>
    public class Period
    {
        private DateTime mStartDate;
        private DateTime mEndDate;
        private string mDescription;

        public Period(DateTime startDate, DateTime endDate, string description)
        {
            mStartDate = startDate;
            mEndDate = endDate;
            mDescription = description;
        }

        /// <summary>The standard periods of the kind that overlap the days from..to, in order.</summary>
        public static List<Period> GetStandardPeriods(VDate from, VDate to, PeriodDistributionTypeEnum type)
        {
            // Every type other than Quarterly gives monthly periods.
            int months = type == PeriodDistributionTypeEnum.Quarterly ? 3 : 1;
            DateTime first = from.ToDateTime().Date;
            DateTime last = to.ToDateTime().Date;
            // The integer division rounds down to the first month of the quarter; for monthly
            // periods, (m-1)/1*1+1 is m itself.
            DateTime start = new DateTime(first.Year, (first.Month - 1) / months * months + 1, 1);
            List<Period> result = new List<Period>();
            // A period that starts on the last day is still included, and when to lies before that
            // first start the list is empty.
            for (; start <= last; start = start.AddMonths(months))
            {
                // The quarter number is (month-1)/3+1, while a month is shown as two-digit
                // MM/year.
                string text = months == 3 ? "Q" + ((start.Month - 1) / 3 + 1) + "/" + start.Year : start.ToString("MM") + "/" + start.Year;
                result.Add(new Period(start, start.AddMonths(months).AddDays(-1), text));
            }
            return result;
        }

        /// <summary>
        /// Wraps the text built in GetStandardPeriods via CostingText.ToLocalized.
        /// </summary>
        public LocalizedString GetDescription()
        {
            return CostingText.ToLocalized(mDescription);
        }

        public Interval GetInterval()
        {
            return new Interval(new VDate(mStartDate), new VDate(mEndDate));
        }
    }
}
