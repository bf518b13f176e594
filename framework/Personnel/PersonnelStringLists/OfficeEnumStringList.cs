using PersonnelWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the offices that issue a proof of disability.</summary>
	public class OfficeEnumStringList : PEnumStringList<OfficeEnum>
	{
		public OfficeEnumStringList()
			: this(false)
		{
		}

		/// <summary>withEmptyEntry: a blank first entry for "no restriction" (filters).</summary>
		public OfficeEnumStringList(bool withEmptyEntry)
			: base(withEmptyEntry, "Versorgungsamt", "Agentur für Arbeit", "Sonstige Stelle")
		{
		}
	}
}
