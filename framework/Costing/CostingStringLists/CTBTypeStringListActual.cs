using BaseWrapper;
using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The uses of cost types that can carry actual values: with onlyUsed just the posted use.
    /// </summary>
    public class CTBTypeStringListActual : CostingEnumStringList<CTBTypeEnum>
    {
        public CTBTypeStringListActual(bool onlyUsed)
        {
            AddEnum("In use", CTBTypeEnum.ctbtUse);
            if (!onlyUsed)
                AddEnum("Statistical", CTBTypeEnum.ctbtStatistic);
        }
    }
}
