using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the contact roles.</summary>
	public class TypeOfContactEnumStringList : PEnumStringList<TypeOfContactEnum>
	{
		public TypeOfContactEnumStringList()
			: base(false, "Geschäftsführung", "Lohnbuchhaltung", "Finanzbuchhaltung", "Sonstige")
		{
		}
	}
}
