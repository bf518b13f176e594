using System;
using System.Collections.Generic;
using System.Drawing;
using BaseWrapper;
using BasicCostingWrapper;

namespace VCostingHelper
{
    /// <summary>
    /// Costing rules the costing views share: direct costing per year, the standard plan variant, the
    /// placeholder dates and the series colours of the charts.
    /// </summary>
    public static class CostingHelper
    {
        private static readonly Color[] mColors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Chocolate, Color.Teal, Color.SlateGray };

        /// <summary>True when the company's costing year of that oid uses direct costing.</summary>
        public static bool IsDirectCostingEnabled(string oidCompany, string oidCostingYear)
        {
            CostingYear year = ObjectStore.Get<CostingYear>(oidCostingYear);
            return year != null && year.OidCompany == oidCompany && year.IsDirectCosting;
        }

        /// <summary>
        /// The standard plan variant of the company's current costing year (the one named after this year, else
        /// the latest); null when there is none.
        /// </summary>
        public static PlanVariant GetStdPlanVariant(string oidCompany)
        {
            List<CostingYear> years = CostingYear.GetCostingYears(oidCompany);
            if (years.Count == 0)
                return null;
            CostingYear current = years.Find(y => y.Code == DateTime.Today.Year.ToString()) ?? years[years.Count - 1];
            return PlanVariant.GetPlanVariants(oidCompany, current.ObjectID).Find(v => v.IsStandard);
        }

        /// <summary>True for the placeholder dates that stand for "no date" (the empty date and the open ends).</summary>
        public static bool OneOfDefines(DateTime date)
        {
            return date.Year <= 1900 || date.Year >= 9999;
        }

        /// <summary>The colour of the chart series at that position; the palette repeats.</summary>
        public static Color GetColor(int index)
        {
            return mColors[Math.Abs(index) % mColors.Length];
        }
    }
}
