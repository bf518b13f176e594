using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The search of the cost-centre dialog. WithAmount, WithAdvisor (manager filter on) and
    /// WithAdmissibleCostTypes are flags of the search; OidAdvisor and OidUser narrow nothing when empty.
    /// </summary>
    public class CostCentreBaseFilter
    {
        public string FromCode = "";
        public string OidCompany = "";
        public string Shortname = "";
        public LocalizedString LocalizedString;
        public bool ShowDescriptions;
        public CCBTypeEnum CCBType = CCBTypeEnum.NONE;
        public List<string> AnalysisCodes = new List<string>();
        public string Manager = "";
        public DateTime Date = DateTime.Today;
        public string OidAdvisor = "";
        public string OidUser = "";
        public bool OnlyValid;
        public bool OnlyWithValues;
        public bool WithAmount;
        public bool WithAdvisor;
        public bool WithAdmissibleCostTypes;

        /// <summary>True when the cost centre passes every field of the filter.</summary>
        public bool Matches(CostCentreBase cc)
        {
            return cc.OidCompany == OidCompany
                && CostingText.InCodeRange(cc.Code, FromCode, "")
                && CostingText.Matches(cc.Shortname, Shortname)
                && (!ShowDescriptions || LocalizedString == null || CostingText.Matches(cc.Description.GetString(), LocalizedString.GetString()))
                && (CCBType == CCBTypeEnum.NONE || cc.CCBType == CCBType)
                && (!WithAdvisor || CostingText.Matches(cc.EMailManager, Manager))
                && (!OnlyValid || cc.IsValidOn(Date))
                && (!OnlyWithValues || BudgetRowsExist(cc.ObjectID));
        }

        private static bool BudgetRowsExist(string oidCostCentre)
        {
            return ObjectStore.GetAll<BudgetRow>(r => r.OidCostCentre == oidCostCentre && r.Amount != 0).Count > 0;
        }
    }
}
