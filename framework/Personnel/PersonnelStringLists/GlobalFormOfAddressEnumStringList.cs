using PersonnelGlobalWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the forms of address.</summary>
	public class GlobalFormOfAddressEnumStringList : PEnumStringList<GlobalFormOfAddressEnum>
	{
		public GlobalFormOfAddressEnumStringList()
			: base(false, "Herr", "Frau", "Firma")
		{
		}
	}
}
