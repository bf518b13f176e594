/*
 * Flattens a cost centre into plain string and enum properties for a search grid. The default
 * constructor sets every string to empty rather than null, and the copy constructor copies field
 * by field. The constructor that takes a CostCentreBase turns its localized description and
 * validity dates into text. Both queries read the matching cost centres from ObjectStore, sort
 * them ordinally by code and convert each one, and the second also drops the centres whose groups
 * the hierarchy already holds.
 */
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost centre as one row of a search list (the grid binds its properties by name).
    /// </summary>
    public class TinyCostCentre
    {
        public TinyCostCentre()
        {
            // Type is left at the enum's default value.
            OidCostCentre = "";
            OidCompany = "";
            Code = "";
            ShortName = "";
            Description = "";
            Manager = "";
            DBValidDates = "";
        }

        public TinyCostCentre(TinyCostCentre other)
        {
            OidCostCentre = other.OidCostCentre;
            OidCompany = other.OidCompany;
            Code = other.Code;
            ShortName = other.ShortName;
            Description = other.Description;
            Type = other.Type;
            Manager = other.Manager;
            DBValidDates = other.DBValidDates;
        }

        public TinyCostCentre(CostCentreBase cc)
        {
            OidCostCentre = cc.ObjectID;
            OidCompany = cc.OidCompany;
            Code = cc.Code;
            ShortName = cc.Shortname;
            Description = cc.Description.GetString();
            Type = cc.CCBType;
            Manager = cc.EMailManager;
            // Validity is kept only as the text that CostingText.ValidDates builds from the two
            // dates.
            DBValidDates = CostingText.ValidDates(cc.ValidFrom, cc.ValidUntil);
        }

        /// <summary>The cost centres passing the filter, by code.</summary>
        public static List<TinyCostCentre> GetTinyCostCentresWithFilter(CostCentreBaseFilter filter)
        {
            List<CostCentreBase> ccs = ObjectStore.GetAll<CostCentreBase>(filter.Matches);
            // Ordinal comparison sorts by character code, which is case-sensitive and not numeric,
            // so "CC10" comes before "CC9".
            ccs.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
            return ccs.ConvertAll(cc => new TinyCostCentre(cc));
        }

        /// <summary>As <see cref="GetTinyCostCentresWithFilter"/>, leaving out the cost centres already placed in the hierarchy.</summary>
        public static List<TinyCostCentre> GetTinyCostCentresWithoutGroups(CostCentreBaseFilter filter, string oidHierarchy)
        {
            // Thanks to short-circuit evaluation, HoldsOneOf is called only for cost centres the
            // filter accepts.
            List<CostCentreBase> ccs = ObjectStore.GetAll<CostCentreBase>(cc => filter.Matches(cc) && !CostingHierarchy.HoldsOneOf(oidHierarchy, cc.OidCostingGroups));
            ccs.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
            return ccs.ConvertAll(cc => new TinyCostCentre(cc));
        }

        public string OidCostCentre { get; set; }
        public string OidCompany { get; set; }
        public string Code { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public CCBTypeEnum Type { get; set; }
        public string Manager { get; set; }
        public string DBValidDates { get; set; }
    }
}
