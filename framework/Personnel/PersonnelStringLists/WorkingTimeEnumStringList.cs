using PersonnelWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the working times of the statutory return.</summary>
	public class WorkingTimeEnumStringList : PEnumStringList<WorkingTimeEnum>
	{
		public WorkingTimeEnumStringList()
			: base(false, "Vollzeit", "Teilzeit ab 18 Stunden", "Teilzeit unter 18 Stunden")
		{
		}
	}
}
