using VarCom10;

namespace PersonnelStringLists
{
	/// <summary>The economic sectors a payroll company can belong to; a company keeps the index of its sector.</summary>
	public class EconomicSectorStringList : TTntStringList
	{
		public EconomicSectorStringList()
			: base(new[] { "", "Land- und Forstwirtschaft", "Produzierendes Gewerbe", "Baugewerbe", "Handel und Verkehr", "Dienstleistungen", "Öffentliche Verwaltung" })
		{
		}
	}
}
