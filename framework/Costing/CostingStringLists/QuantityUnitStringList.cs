using FrameworkWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The quantity units as "code description", by code, optionally after an empty entry (a blank unit: no unit).
    /// </summary>
    public class QuantityUnitStringList : CostingObjectStringList<QuantityUnit>
    {
        public QuantityUnitStringList(bool withEmptyEntry) : base(u => u.ObjectID)
        {
            if (withEmptyEntry)
                AddItem("", new QuantityUnit(), "");
            System.Collections.Generic.List<QuantityUnit> units = QuantityUnit.GetQuantityUnits();
            units.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
            foreach (QuantityUnit unit in units)
                AddItem(unit.Code + " " + unit.Description, unit, unit.ObjectID);
        }
    }
}
