using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the legal forms.</summary>
	public class LegalFormEnumStringList : PEnumStringList<LegalFormEnum>
	{
		public LegalFormEnumStringList()
			: base(false, "Einzelunternehmen", "Personengesellschaft", "GmbH", "AG")
		{
		}
	}
}
