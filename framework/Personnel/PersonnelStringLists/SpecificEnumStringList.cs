using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the payroll peculiarities.</summary>
	public class SpecificEnumStringList : PEnumStringList<SpecificEnum>
	{
		public SpecificEnumStringList()
			: base(false, "Keine", "Baugewerbe", "Öffentlicher Dienst")
		{
		}
	}
}
