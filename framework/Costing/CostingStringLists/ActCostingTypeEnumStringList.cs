/*
 * Pairs each activity booking origin with the text a selection list shows for it.
 */
using BasicCostingWrapper;
using VarCom10;

namespace CostingStringLists
{
    /// <summary>
    /// The origins of activity bookings, in enum order.
    /// </summary>
    public class ActCostingTypeEnumStringList : VEnumStringList<ActCostingTypeEnum>
    {
        public ActCostingTypeEnumStringList()
        {
            // The empty text stands for an undefined origin; the small list starts with the same
            // two entries, so indexes 0 and 1 mean the same origin in both lists.
            Add("", ActCostingTypeEnum.NotDefined);
            Add("Manual", ActCostingTypeEnum.Manual);
            Add("Imported", ActCostingTypeEnum.Imported);
            Add("Calculated", ActCostingTypeEnum.Calculated);
        }
    }
}
