using System;
using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// A cost unit as one row of a search list (the grid binds its properties by name).
    /// </summary>
    public class TinyCostUnit
    {
        public TinyCostUnit()
        {
            OidCostUnit = "";
            Code = "";
            ShortName = "";
            Description = "";
            OrderNumber = "";
            CodeDebitor = "";
            ValidFrom = DateTime.MinValue;
            ValidTo = DateTime.MaxValue;
        }

        public TinyCostUnit(TinyCostUnit other)
        {
            OidCostUnit = other.OidCostUnit;
            Code = other.Code;
            ShortName = other.ShortName;
            Description = other.Description;
            OrderNumber = other.OrderNumber;
            CodeDebitor = other.CodeDebitor;
            State = other.State;
            Type = other.Type;
            ValidFrom = other.ValidFrom;
            ValidTo = other.ValidTo;
        }

        public TinyCostUnit(CostUnitShort cu)
        {
            OidCostUnit = cu.ObjectID;
            Code = cu.Code;
            ShortName = cu.ShortName;
            Description = cu.Description.GetString();
            OrderNumber = cu.Order;
            CodeDebitor = cu.Customer.Code;
            State = cu.State;
            Type = cu.Type;
            ValidFrom = cu.ValidPeriod.ValidFrom;
            ValidTo = cu.ValidPeriod.ValidUntil;
        }

        /// <summary>The cost unit of that oid as a row; a VException when there is none (the flag is not used).</summary>
        public static TinyCostUnit GetTinyCostUnit(string oid, bool withDescription)
        {
            return new TinyCostUnit(CostUnitShort.GetCostUnitShort(oid));
        }

        /// <summary>The cost units passing the filter, by code.</summary>
        public static List<TinyCostUnit> GetTinyCostUnitsWithFilter(CostUnitFilter filter)
        {
            List<CostUnit> cus = ObjectStore.GetAll<CostUnit>(filter.Matches);
            cus.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
            return cus.ConvertAll(cu => new TinyCostUnit(cu));
        }

        /// <summary>As <see cref="GetTinyCostUnitsWithFilter"/>, leaving out the cost units already placed in the hierarchy.</summary>
        public static List<TinyCostUnit> GetTinyCostUnitsWithoutGroups(CostUnitFilter filter, string oidHierarchy)
        {
            List<CostUnit> cus = ObjectStore.GetAll<CostUnit>(cu => filter.Matches(cu) && !CostingHierarchy.HoldsOneOf(oidHierarchy, cu.OidCostingGroups));
            cus.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
            return cus.ConvertAll(cu => new TinyCostUnit(cu));
        }

        public string OidCostUnit { get; set; }
        public string Code { get; set; }
        public string ShortName { get; set; }
        public string Description { get; set; }
        public string OrderNumber { get; set; }
        public string CodeDebitor { get; set; }
        public KtrStateEnum State { get; set; }
        public KtrTypEnum Type { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
        public string DBValidDates { get { return CostingText.ValidDates(ValidFrom, ValidTo); } }
    }
}
