using BasicCostingWrapper;

namespace CostingStringLists
{
    /// <summary>
    /// The states of cost units; the first entry (none) stands for every state.
    /// </summary>
    public class KtrStateStringList : CostingEnumStringList<KtrStateEnum>
    {
        public KtrStateStringList()
        {
            AddEnum("", KtrStateEnum.NONE);
            AddEnum("Planned", KtrStateEnum.Planned);
            AddEnum("Open", KtrStateEnum.Open);
            AddEnum("Finished", KtrStateEnum.Finished);
            AddEnum("Carried over", KtrStateEnum.CarriedOver);
            AddEnum("Closed", KtrStateEnum.Closed);
        }
    }
}
