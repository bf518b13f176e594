using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the kinds of employer.</summary>
	public class TypeOfEmployerEnumStringList : PEnumStringList<TypeOfEmployerEnum>
	{
		public TypeOfEmployerEnumStringList()
			: base(false, "Privater Arbeitgeber", "Öffentlicher Arbeitgeber", "Kirche")
		{
		}
	}
}
