using System;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A validity from one day until another; DateTime.MinValue / MaxValue leave an end open.
    /// </summary>
    public class ValidityPeriod
    {
        public DateTime ValidFrom = DateTime.MinValue;
        public DateTime ValidUntil = DateTime.MaxValue;

        public ValidityPeriod()
        {
        }

        public ValidityPeriod(DateTime from, DateTime until)
        {
            ValidFrom = from;
            ValidUntil = until;
        }

        /// <summary>True when both periods share at least one day (an unset filter end counts as open).</summary>
        public bool Overlaps(ValidityPeriod other)
        {
            DateTime from = IsSet(other.ValidFrom) ? other.ValidFrom.Date : DateTime.MinValue;
            DateTime until = IsSet(other.ValidUntil) ? other.ValidUntil.Date : DateTime.MaxValue;
            return ValidFrom.Date <= until && from <= ValidUntil.Date;
        }

        /// <summary>False for the empty dates the date fields hand out (before 1900).</summary>
        public static bool IsSet(DateTime date)
        {
            return date.Year > 1900 && date != DateTime.MaxValue;
        }
    }
}
