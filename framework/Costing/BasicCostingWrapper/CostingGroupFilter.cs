namespace BasicCostingWrapper
{
    /// <summary>
    /// The search of costing groups: company, kind (NotDefined = all), hierarchy ("" = all), start of the code,
    /// depth ("" = all) and, with IsWithDescriptions, part of the description. Texts are kept in one language,
    /// so OidClientLanguage narrows nothing.
    /// </summary>
    public class CostingGroupFilter
    {
        public string CodeOfGroup = "";
        public string OidCostingCompany = "";
        public HierarchyTypeEnum Type = HierarchyTypeEnum.NotDefined;
        public string OidCostingHierarchy = "";
        public string OidClientLanguage = "";
        public bool IsWithDescriptions;
        public string Depth = "";
        public string Description = "";

        /// <summary>True when the group (of that hierarchy) passes every field of the filter.</summary>
        public bool Matches(CostingGroup group, CostingHierarchy hierarchy)
        {
            return hierarchy != null && hierarchy.OidCompany == OidCostingCompany
                && (Type == HierarchyTypeEnum.NotDefined || hierarchy.Type == Type)
                && (string.IsNullOrEmpty(OidCostingHierarchy) || hierarchy.ObjectID == OidCostingHierarchy)
                && CostingText.InCodeRange(group.Code, CodeOfGroup, "")
                && (string.IsNullOrEmpty((Depth ?? "").Trim()) || Depth.Trim() == group.Depth.ToString())
                && (!IsWithDescriptions || CostingText.Matches(group.Description.GetString(), Description));
        }
    }
}
