using PersonnelWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the employee selections of a payroll list.</summary>
	public class ListDisplayOfEmployeeEnumStringList : PEnumStringList<ListDisplayOfEmployeeEnum>
	{
		public ListDisplayOfEmployeeEnumStringList()
			: base(false, "Aktive Mitarbeiter", "Alle Mitarbeiter")
		{
		}
	}
}
