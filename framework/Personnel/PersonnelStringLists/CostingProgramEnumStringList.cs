using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the costing programs.</summary>
	public class CostingProgramEnumStringList : PEnumStringList<CostingProgramEnum>
	{
		public CostingProgramEnumStringList()
			: base(false, "Keine", "Eigene")
		{
		}
	}
}
