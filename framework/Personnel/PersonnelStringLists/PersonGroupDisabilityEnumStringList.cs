using PersonnelWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the person groups of a disability.</summary>
	public class PersonGroupDisabilityEnumStringList : PEnumStringList<PersonGroupDisabilityEnum>
	{
		public PersonGroupDisabilityEnumStringList()
			: this(false)
		{
		}

		/// <summary>withEmptyEntry: a blank first entry for "no restriction" (filters).</summary>
		public PersonGroupDisabilityEnumStringList(bool withEmptyEntry)
			: base(withEmptyEntry, "kein Schwerbehinderter (nicht anrechenbar)", "Schwerbehinderter Mensch", "Gleichgestellter behinderter Mensch", "Sonstige anrechnungsfähige Person")
		{
		}
	}
}
