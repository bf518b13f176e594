using System.Collections.Generic;

namespace BasicCostingWrapper
{
    /// <summary>
    /// Selects the quantities of a company: code prefix, type (NotDefined: any), quantity unit and analysis codes the quantity must all carry
    /// (an empty value does not filter); the two flags ask for the value summary and the state display with the result.
    /// </summary>
    public class CostingQuantityFilter
    {
        public string OidCompany = "";
        public string Code = "";
        public CostingQuantityTypeEnum Type;
        public string OidQuantityUnit = "";
        public List<string> AnalysisCodes = new List<string>();
        public bool IsWithValueSummary;
        public bool IsWithStateDisplay;

        /// <summary>True when the stored quantity passes every set criterion.</summary>
        public bool Matches(CostingQuantity quantity)
        {
            CostingQuantityShort s = quantity.CostingQuantityShort;
            if (s.OidCompany != OidCompany || (Type != CostingQuantityTypeEnum.NotDefined && s.Type != Type))
                return false;
            if (!string.IsNullOrEmpty(Code) && !s.Code.StartsWith(Code, System.StringComparison.OrdinalIgnoreCase))
                return false;
            if (!string.IsNullOrEmpty(OidQuantityUnit) && s.OidQuantityUnit != OidQuantityUnit)
                return false;
            for (int i = 0; AnalysisCodes != null && i < AnalysisCodes.Count; i++)
                if (!string.IsNullOrEmpty(AnalysisCodes[i]) && !quantity.AnalysisCodes.Contains(AnalysisCodes[i]))
                    return false;
            return true;
        }
    }
}
