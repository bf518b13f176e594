/*
 * Decides whether an allocation run appears in the run list. Matches checks the run's header in a
 * fixed order and returns false at the first failing test. Company must be equal, period dates
 * must fall inside the filter's dates, and area, plan variant and state apply only when set. Code
 * and allocation-list code must lie in ordinal ranges whose empty bounds are open. A new filter
 * has every text empty and state NONE, so only the company narrows it.
 */
using System;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The filter of the allocation-run list: company, costing years, period dates, area (+plan variant), state,
    /// code range and allocation-list code range (an empty bound is open).
    /// </summary>
    public class CostUnitAllocationFilter
    {
        /// <summary>
        /// Set by the AreaType setter and cleared by ClearAreaType. The area test therefore applies
        /// only after AreaType has been assigned, and the enum's default value alone filters
        /// nothing.
        /// </summary>
        private bool mHasAreaType;
        private CostingAreaTypeEnum mAreaType;

        public CostUnitAllocationFilter()
        {
            OidCompany = "";
            OidCostingYearFrom = "";
            OidCostingYearTo = "";
            PeriodFrom = "";
            PeriodTo = "";
            OidPlanVariant = "";
            CodeFrom = "";
            CodeTo = "";
            CodeListFrom = "";
            CodeListTo = "";
            State = CostUnitAllocationStateEnum.NONE;
        }

        public string OidCompany { get; set; }
        public string OidCostingYearFrom { get; set; }
        public string OidCostingYearTo { get; set; }
        /// <summary>The first day of the from-period, as VDate text.</summary>
        public string PeriodFrom { get; set; }
        /// <summary>The last day of the to-period, as VDate text.</summary>
        public string PeriodTo { get; set; }
        public string OidPlanVariant { get; set; }
        public string CodeFrom { get; set; }
        public string CodeTo { get; set; }
        public string CodeListFrom { get; set; }
        public string CodeListTo { get; set; }
        public CostUnitAllocationStateEnum State { get; set; }

        public CostingAreaTypeEnum AreaType
        {
            get { return mAreaType; }
            set { mAreaType = value; mHasAreaType = true; }
        }

        /// <summary>Lets every area pass.</summary>
        public void ClearAreaType()
        {
            mHasAreaType = false;
        }

        /// <summary>True when the run passes the filter.</summary>
        public bool Matches(CostUnitAllocationSession session)
        {
            CostUnitAllocationSessionData data = session.CostUnitAllocationSessionDataObject;
            // Unlike the other tests, an empty OidCompany is not a wildcard: it passes only runs
            // whose company oid is empty too.
            if (data.OidCompany != OidCompany)
                return false;
            // The run must lie wholly inside the filter: it may not start before PeriodFrom or end
            // after PeriodTo. Times are dropped on both sides.
            if (PeriodFrom.Length != 0 && data.PeriodFrom.Date < ToDate(PeriodFrom))
                return false;
            if (PeriodTo.Length != 0 && data.PeriodTo.Date > ToDate(PeriodTo))
                return false;
            if (mHasAreaType && data.CostingAreaType != mAreaType)
                return false;
            if (OidPlanVariant.Length != 0 && data.OidPlanVariant != OidPlanVariant)
                return false;
            // NONE stands for any state.
            if (State != CostUnitAllocationStateEnum.NONE && session.State != State)
                return false;
            return InRange(data.Code, CodeFrom, CodeTo) && InRange(data.ListCode, CodeListFrom, CodeListTo);
        }

        private static DateTime ToDate(string text)
        {
            // The text is parsed through a VDate, which is disposed right after its value has been
            // taken.
            using (VDate date = new VDate(text))
                return ((DateTime)date.ToDateTime()).Date;
        }

        private static bool InRange(string value, string from, string to)
        {
            // Null bounds count as empty and bounds are trimmed, but the value itself is compared
            // untrimmed.
            from = (from ?? "").Trim();
            to = (to ?? "").Trim();
            // The comparison is ordinal (case-sensitive, character by character, not numeric).
            // With the range "A10" to "A20", "A100" passes, but "A9" fails because '9' sorts after
            // '2'.
            return (from.Length == 0 || string.CompareOrdinal(value, from) >= 0) && (to.Length == 0 || string.CompareOrdinal(value, to) <= 0);
        }
    }
}
