using System.Collections.Generic;
using BaseWrapper;

namespace BasicCostingWrapper
{
    /// <summary>
    /// The choices of the costing report presets: the managers a report can be limited to.
    /// </summary>
    public static class CostingReportPreset
    {
        /// <summary>The distinct managers of the company's cost centres, or with isGroupManager of its cost-centre groups, sorted.</summary>
        public static List<string> GetAllCostCentreManagers(string oidCompany, bool isGroupManager)
        {
            if (isGroupManager)
                return GetGroupManagers(oidCompany, HierarchyTypeEnum.CostCentre);
            var names = new List<string>();
            foreach (CostCentreBase cc in ObjectStore.GetAll<CostCentreBase>(c => c.OidCompany == oidCompany))
                names.Add(cc.EMailManager);
            return Distinct(names);
        }

        /// <summary>The distinct managers of the company's cost units, or with isGroupManager of its cost-unit groups, sorted.</summary>
        public static List<string> GetAllCostUnitManagers(string oidCompany, bool isGroupManager)
        {
            if (isGroupManager)
                return GetGroupManagers(oidCompany, HierarchyTypeEnum.CostUnit);
            var names = new List<string>();
            foreach (CostUnit cu in ObjectStore.GetAll<CostUnit>(c => c.OidCompany == oidCompany))
                names.Add(cu.Manager);
            return Distinct(names);
        }

        private static List<string> GetGroupManagers(string oidCompany, HierarchyTypeEnum type)
        {
            var names = new List<string>();
            foreach (CostingHierarchy hierarchy in CostingHierarchy.GetCostingHierarchies(type, oidCompany))
                foreach (CostingGroup group in ObjectStore.GetAll<CostingGroup>(g => g.OidHierarchy == hierarchy.ObjectID))
                    names.Add(group.EMailManager);
            return Distinct(names);
        }

        private static List<string> Distinct(List<string> names)
        {
            var result = new List<string>();
            foreach (string name in names)
                if (!string.IsNullOrEmpty(name) && !result.Contains(name))
                    result.Add(name);
            result.Sort(string.CompareOrdinal);
            return result;
        }
    }
}
