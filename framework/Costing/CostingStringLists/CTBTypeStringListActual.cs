using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The uses of cost types that carry actual values, in the order of the enum; without withStatistic only
    /// the posted use.
    /// </summary>
    public class CTBTypeStringListActual : CostingEnumStringList<CTBTypeEnum>
    {
        public CTBTypeStringListActual(bool withStatistic)
        {
            AddEnum("In use", CTBTypeEnum.ctbtUse);
            if (withStatistic)
                AddEnum("Statistical", CTBTypeEnum.ctbtStatistic);
        }
    }
}
