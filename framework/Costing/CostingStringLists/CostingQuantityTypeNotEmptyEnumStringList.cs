namespace CostingStringLists
{
    /// <summary>
    /// The kinds of costing measures without an empty entry, in enum order (what a quantity's type combo offers).
    /// </summary>
    public class CostingQuantityTypeNotEmptyEnumStringList : CostingQuantityTypeEnumStringList
    {
        public CostingQuantityTypeNotEmptyEnumStringList() : base(false)
        {
        }
    }
}
