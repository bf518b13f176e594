namespace BasicCostingWrapper
{
    /// <summary>
    /// The search of cost types: FromCode is matched against the start of the full code ("4000" finds
    /// "4000-10" and "4000-20"), CodeSub against the start of the sub code; Type null means every use.
    /// </summary>
    public class CostTypeBaseFilter
    {
        public string FromCode = "";
        public string CodeSub = "";
        public string OidCompany = "";
        public CTBTypeEnum? Type;

        /// <summary>True when the cost type passes every field of the filter.</summary>
        public bool Matches(CostTypeBaseShort ct)
        {
            return ct.OidCompany == OidCompany
                && CostingText.InCodeRange(ct.CatCode, FromCode, "")
                && CostingText.InCodeRange(ct.Code, CodeSub, "")
                && (Type == null || ct.CTBType == Type.Value);
        }
    }
}
