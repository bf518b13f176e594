using BaseWrapper;
using VarCom10;

namespace PersonnelStringLists
{
	/// <summary>
	/// The finance companies a payroll company can be prefilled from, by code; the first entry is blank and
	/// stands for "no company".
	/// </summary>
	public class PersonnelCompanyStringList : VNewObjectStringList<CompanyShort>
	{
		public PersonnelCompanyStringList()
			: base(c => c.ObjectID)
		{
			Add("");
			System.Collections.Generic.List<CompanyShort> companies = CompanyShort.GetCompanyShorts();
			companies.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
			foreach (CompanyShort company in companies)
				AddItem(company.Code + " " + company.ShortName, company);
		}
	}
}
