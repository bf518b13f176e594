using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The uses of cost types.
    /// </summary>
    public class CTBTypeStringList : CostingEnumStringList<CTBTypeEnum>
    {
        public CTBTypeStringList()
        {
            AddEnum("In use", CTBTypeEnum.ctbtUse);
            AddEnum("Statistical", CTBTypeEnum.ctbtStatistic);
        }
    }
}
