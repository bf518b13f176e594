using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The texts of the problems an allocation step can meet.
    /// </summary>
    public class ErrorTextStringList : CostingEnumStringList<ErrorTextEnum>
    {
        public ErrorTextStringList()
        {
            AddEnum("", ErrorTextEnum.NoError);
            AddEnum("No amount to allocate", ErrorTextEnum.NoAmount);
            AddEnum("No receiver quantity", ErrorTextEnum.NoQuantity);
        }
    }
}
