using System;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	/// <summary>The company's financial years (code, the year as object), after an empty first entry ("all years") when asked for.</summary>
	public class FinancialYearStringList : VNewObjectStringList<FinancialYear>
	{
		public FinancialYearStringList(CompanyShort company, bool withEmpty)
			: base(y => y.GetStoreOid())
		{
			if (withEmpty)
				AddItem("", null);
			foreach (FinancialYear year in FinancialYear.GetFinancialYears(new ObjectID(company.ObjectID)))
				AddItem(year.GetCode(), year);
		}
	}
}
