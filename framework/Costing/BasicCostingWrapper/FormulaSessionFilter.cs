using System;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The filter of the session list; an empty field lets every session pass.
    /// </summary>
    public class FormulaSessionFilter
    {
        public string OidCompany { get; set; }
        public string OidCostingYearFrom { get; set; }
        public string OidCostingYearTo { get; set; }
        public string PeriodFrom { get; set; }
        public string PeriodUntil { get; set; }
        public CostingAreaTypeEnum CostingAreaType { get; set; } = CostingAreaTypeEnum.All;
        public string OidPlanVariant { get; set; }
        public string OidFormulaVariant { get; set; }
        public string CodeFormulaName { get; set; }
        public CostUnitAllocationStateEnum CostUnitStateEnum { get; set; } = CostUnitAllocationStateEnum.NONE;

        /// <summary>
        /// Whether the session passes: same company, its year inside the year range (by the years' start dates),
        /// its periods inside the period range, same area and plan variant, same state, one of its formulas the
        /// formula asked for, and its code starting with the name asked for.
        /// </summary>
        public bool Matches(FormulaSession session)
        {
            if (session.OidCompany != OidCompany)
                return false;
            CostingYear year = CostingYear.GetCostingYear(session.OidCostingYear);
            DateTime start = year == null ? DateTime.MinValue : year.StartDate;
            if (!string.IsNullOrEmpty(OidCostingYearFrom) && CostingYear.GetCostingYear(OidCostingYearFrom) != null
                && start < CostingYear.GetCostingYear(OidCostingYearFrom).StartDate)
                return false;
            if (!string.IsNullOrEmpty(OidCostingYearTo) && CostingYear.GetCostingYear(OidCostingYearTo) != null
                && start > CostingYear.GetCostingYear(OidCostingYearTo).StartDate)
                return false;
            if (!string.IsNullOrEmpty(PeriodFrom) && session.GetDateFrom() < FormulaSession.GetPeriodStart(PeriodFrom))
                return false;
            if (!string.IsNullOrEmpty(PeriodUntil) && session.GetDateTo() > FormulaSession.GetPeriodEnd(PeriodUntil))
                return false;
            if (CostingAreaType != CostingAreaTypeEnum.All && session.CostingAreaType != CostingAreaType)
                return false;
            if (!string.IsNullOrEmpty(OidPlanVariant) && session.OidPlanVariant != OidPlanVariant)
                return false;
            if (CostUnitStateEnum != CostUnitAllocationStateEnum.NONE && session.CostUnitStateEnum != CostUnitStateEnum)
                return false;
            if (!string.IsNullOrEmpty(OidFormulaVariant) && !session.FormulaSessionResultOrder.Exists(o => o.OidFormulaList == OidFormulaVariant))
                return false;
            return string.IsNullOrEmpty(CodeFormulaName) || session.CodeSession.StartsWith(CodeFormulaName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
