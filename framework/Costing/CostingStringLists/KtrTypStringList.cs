using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The kinds of cost units; the first entry (none) stands for every kind.
    /// </summary>
    public class KtrTypStringList : CostingEnumStringList<KtrTypEnum>
    {
        public KtrTypStringList()
        {
            AddEnum("", KtrTypEnum.NONE);
            AddEnum("Order", KtrTypEnum.Order);
            AddEnum("Project", KtrTypEnum.Project);
            AddEnum("Internal", KtrTypEnum.Internal);
        }
    }
}
