using PersonnelGlobalWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the sexes of a person.</summary>
	public class SexStringList : PEnumStringList<SexEnum>
	{
		public SexStringList()
			: base(false, "männlich", "weiblich", "divers")
		{
		}
	}
}
