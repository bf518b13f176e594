using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A company of the group that a finance setup settles intercompany postings with.
	/// </summary>
	public class FinanceSetupIntercompany : IDisposable
	{
		private readonly CompanyShort mCompany;

		public FinanceSetupIntercompany(CompanyShort company)
		{
			mCompany = company;
		}

		public CompanyShort GetCompanyShort()
		{
			return mCompany;
		}

		public void Dispose()
		{
		}
	}
}
