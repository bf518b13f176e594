using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The kinds of cost centres; the first entry (none) stands for every kind.
    /// </summary>
    public class CCBTypeStringList : CostingEnumStringList<CCBTypeEnum>
    {
        public CCBTypeStringList()
        {
            AddEnum("", CCBTypeEnum.NONE);
            AddEnum("Direct cost centre", CCBTypeEnum.Direct);
            AddEnum("Indirect cost centre", CCBTypeEnum.Indirect);
        }
    }
}
