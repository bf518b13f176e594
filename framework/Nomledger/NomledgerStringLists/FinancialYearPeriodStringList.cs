using System;
using BaseWrapper;
using NomledgerWrapper;
using VarCom10;

namespace NomledgerStringLists
{
	/// <summary>
	/// The periods of a financial year ("number: first day - last day", the period as object), after an empty
	/// first entry ("no period") when asked for.
	/// </summary>
	public class FinancialYearPeriodStringList : VNewObjectStringList<FinancialPeriod>
	{
		public FinancialYearPeriodStringList(FinancialYear financialYear, bool withEmpty)
			: base(p => p.GetStoreOid())
		{
			if (withEmpty)
				AddItem("", null);
			foreach (FinancialPeriod period in FinancialPeriod.GetFinancialPeriods(financialYear))
				AddItem(period.GetNumber().ToString("00") + ": " + period.GetStartDate() + " - " + period.GetEndDate(), period);
		}
	}
}
