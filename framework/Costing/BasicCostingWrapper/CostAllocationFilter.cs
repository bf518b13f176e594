/*
 * Decides which allocation runs a list shows by comparing each run's data with the filter's
 * fields. Matches tests company, costing-year range, period, area, plan variant and state in turn,
 * and stops at the first mismatch. The costing-year range is checked by loading the years from the
 * store and comparing their start dates.
 */
using System;
using System.Globalization;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// Which allocation runs a list shows: company, costing years and period days from..to (dates as the
    /// current culture writes them), area (none = every area), plan variant ("" = any) and state (NONE = any).
    /// </summary>
    public class CostAllocationFilter
    {
        /// <summary>
        /// Tells an unset area from a set one, since the enum always holds some value; the setter
        /// raises the flag and ClearAreaType lowers it.
        /// </summary>
        private bool mHasAreaType;
        private CostingAreaTypeEnum mAreaType;

        public CostAllocationFilter()
        {
            OidCompany = "";
            OidCostingYearFrom = "";
            OidCostingYearTo = "";
            PeriodFrom = "";
            PeriodTo = "";
            OidPlanVariant = "";
        }

        public string OidCompany { get; set; }
        public string OidCostingYearFrom { get; set; }
        public string OidCostingYearTo { get; set; }
        public string PeriodFrom { get; set; }
        public string PeriodTo { get; set; }
        public string OidPlanVariant { get; set; }
        public CostUnitAllocationStateEnum State { get; set; }
        public CostingAreaTypeEnum AreaType { get { return mAreaType; } set { mAreaType = value; mHasAreaType = true; } }

        public void ClearAreaType()
        {
            mHasAreaType = false;
        }

        /// <summary>True when the run passes the filter.</summary>
        public bool Matches(CostAllocationSession session)
        {
            CostAllocationSessionData data = session.CostAllocationSessionData;
            // The company is compared exactly, so an empty filter company matches only runs whose
            // company is empty.
            if (data.OidCompany != OidCompany)
                return false;
            if (!InYears(data.OidCostingYear))
                return false;
            // The run's whole period must lie inside the bounds. Text that DateTime.Parse cannot
            // read in the current culture throws FormatException here.
            if (PeriodFrom.Length > 0 && data.PeriodFrom.Date < DateTime.Parse(PeriodFrom, CultureInfo.CurrentCulture).Date)
                return false;
            if (PeriodTo.Length > 0 && data.PeriodTo.Date > DateTime.Parse(PeriodTo, CultureInfo.CurrentCulture).Date)
                return false;
            if (mHasAreaType && data.CostingAreaType != mAreaType)
                return false;
            if (OidPlanVariant.Length > 0 && data.OidPlanVariant != OidPlanVariant)
                return false;
            return State == CostUnitAllocationStateEnum.NONE || session.State == State;
        }

        private bool InYears(string oidCostingYear)
        {
            CostingYear year = ObjectStore.Get<CostingYear>(oidCostingYear);
            CostingYear from = ObjectStore.Get<CostingYear>(OidCostingYearFrom);
            CostingYear to = ObjectStore.Get<CostingYear>(OidCostingYearTo);
            if (year == null)
                return false;
            // A bound that cannot be loaded leaves that side open, while a run whose own year
            // cannot be loaded never matches.
            return (from == null || from.StartDate <= year.StartDate) && (to == null || year.StartDate <= to.StartDate);
        }
    }
}
