using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the insolvency states.</summary>
	public class StatusByInsolvencyEnumStringList : PEnumStringList<StatusByInsolvencyEnum>
	{
		public StatusByInsolvencyEnumStringList()
			: base(false, "Solvent", "Insolvenz beantragt", "Insolvent")
		{
		}
	}
}
