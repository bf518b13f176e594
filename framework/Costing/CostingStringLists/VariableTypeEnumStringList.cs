/*
 * Offers the two variable kinds as texts to pick from, with cost type listed before constant.
 */
using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The kinds of formula variables.
    /// </summary>
    public class VariableTypeEnumStringList : CostingEnumStringList<VariableTypeEnum>
    {
        public VariableTypeEnumStringList()
        {
            AddEnum("Cost type", VariableTypeEnum.CostType);
            AddEnum("Constant", VariableTypeEnum.Constant);
        }
    }
}
