using PersonnelCompassignmentWrapper;

namespace PersonnelStringLists
{
	/// <summary>The display texts of the financial-accounting programs.</summary>
	public class FinancialAccountingProgramEnumStringList : PEnumStringList<FinancialAccountingProgramEnum>
	{
		public FinancialAccountingProgramEnumStringList()
			: base(false, "Keine", "Eigene", "Beneo DATEV")
		{
		}
	}
}
