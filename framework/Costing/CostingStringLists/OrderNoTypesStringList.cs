using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The kinds of order numbers as "code name", optionally after an empty entry.
    /// </summary>
    public class OrderNoTypesStringList : CostingObjectStringList<OrderNoTypes>
    {
        public OrderNoTypesStringList(bool withEmptyEntry) : base(t => t.ObjectID)
        {
            if (withEmptyEntry)
                AddItem("", null, "");
            foreach (OrderNoTypes type in OrderNoTypes.GetAllOrderNoTypes())
                AddItem(type.Code + " " + type.Names.GetString(), type, type.ObjectID);
        }
    }
}
