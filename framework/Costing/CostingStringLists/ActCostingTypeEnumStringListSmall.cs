using BasicCostingWrapper;
using VarCom10;

namespace CostingStringLists
{
    /// <summary>
    /// The origins a booking entered in the view can have: index 1 is the manual booking.
    /// </summary>
    public class ActCostingTypeEnumStringListSmall : VEnumStringList<ActCostingTypeEnum>
    {
        public ActCostingTypeEnumStringListSmall()
        {
            Add("", ActCostingTypeEnum.NotDefined);
            Add("Manual", ActCostingTypeEnum.Manual);
        }
    }
}
