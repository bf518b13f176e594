using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The search of the cost-unit dialog: code range, external order number, short name, state and kind
    /// (NONE = all), validity (with IsOnlyValid), analysis codes, carry-over, description (with
    /// IsWithDescription), customer (with IsWithDebitor), only with values, only open as of EndDate.
    /// </summary>
    public class CostUnitFilter
    {
        public string OidFirma = "";
        public string FromCode = "";
        public string UntilCode = "";
        public string ExtOrder = "";
        public string ShortName = "";
        public KtrStateEnum State = KtrStateEnum.NONE;
        public KtrTypEnum Type = KtrTypEnum.NONE;
        public ValidityPeriod ValidPeriod = new ValidityPeriod();
        public List<string> AnalysisCodes = new List<string>();
        public OptionalCostUnitCarryOverFilterEnum OptionalCostUnitCarryoverFilter = OptionalCostUnitCarryOverFilterEnum.OCUCOF_NONE;
        public LocalizedString Description;
        public string OidCustomer = "";
        public bool IsWithDebitor;
        public bool IsWithDescription;
        public bool IsOnlyValid;
        public bool IsOnlyWithValues;
        public bool IsOnlyOpenCostUnits;
        public DateTime EndDate = DateTime.MinValue;

        /// <summary>True when the cost unit passes every field of the filter.</summary>
        public bool Matches(CostUnitShort cu)
        {
            return cu.OidCompany == OidFirma
                && CostingText.InCodeRange(cu.Code, FromCode, UntilCode)
                && CostingText.Matches(cu.Order, ExtOrder)
                && CostingText.Matches(cu.ShortName, ShortName)
                && (State == KtrStateEnum.NONE || cu.State == State)
                && (Type == KtrTypEnum.NONE || cu.Type == Type)
                && (!IsOnlyValid || cu.ValidPeriod.Overlaps(ValidPeriod))
                && AnalysisCodes.TrueForAll(code => cu.AnalysisCodes.Contains(code))
                && (OptionalCostUnitCarryoverFilter == OptionalCostUnitCarryOverFilterEnum.OCUCOF_NONE
                    || cu.IsCarryOver == (OptionalCostUnitCarryoverFilter == OptionalCostUnitCarryOverFilterEnum.OCUCOF_ONLY))
                && (!IsWithDescription || Description == null || CostingText.Matches(cu.Description.GetString(), Description.GetString()))
                && (!IsWithDebitor || string.IsNullOrEmpty(OidCustomer) || cu.OidCustomer == OidCustomer)
                && (!IsOnlyWithValues || ObjectStore.GetAll<BudgetRow>(r => r.OidCostUnit == cu.ObjectID && r.Amount != 0).Count > 0)
                && (!IsOnlyOpenCostUnits || cu.IsOpenOn(EndDate));
        }
    }
}
