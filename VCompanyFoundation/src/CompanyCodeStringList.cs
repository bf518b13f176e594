using VarCom10;

namespace VCompanyFoundation
{
	/// <summary>The keys of the payroll companies (the detail page keeps one; it has no combo box using it).</summary>
	public class CompanyCodeStringList : TTntStringList
	{
	}
}
