using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelWrapper;
using VarCom10;

namespace PersonnelStringLists
{
	/// <summary>
	/// The company foundations to choose a payroll run's company from, by code: those payrolled as a group of
	/// companies (multiCompany) and those other companies consolidate into (consolidation), each condition as
	/// ThreeStatusEnum (Zero = either). The objects are the companies' oids.
	/// </summary>
	public class CCompanyFoundationNewStringList : TTntStringList
	{
		public CCompanyFoundationNewStringList(ThreeStatusEnum multiCompany, ThreeStatusEnum consolidation, bool payrollOnly)
		{
			List<Company> companies = ObjectStore.GetAll<Company>();
			companies.Sort((a, b) => string.CompareOrdinal(a.Code, b.Code));
			foreach (Company company in companies)
			{
				bool consolidating = CompanyShort.GetConsolidatedCompaniesOfCompany(company.ObjectID).Count > 0;
				if ((payrollOnly && !company.IsPayrollCompany) || !Fits(multiCompany, company.HasGroup) || !Fits(consolidation, consolidating))
					continue;
				AddObject(company.Code + " " + company.ShortName, company.ObjectID);
			}
		}

		private static bool Fits(ThreeStatusEnum status, bool value)
		{
			return status == ThreeStatusEnum.Zero || value == (status == ThreeStatusEnum.One);
		}
	}
}
