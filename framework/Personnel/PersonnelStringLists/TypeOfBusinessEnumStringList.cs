using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the kinds of business.</summary>
	public class TypeOfBusinessEnumStringList : PEnumStringList<TypeOfBusinessEnum>
	{
		public TypeOfBusinessEnumStringList()
			: base(false, "Industrie", "Handel", "Handwerk", "Dienstleistung")
		{
		}
	}
}
