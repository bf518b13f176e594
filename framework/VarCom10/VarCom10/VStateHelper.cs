using System;
using BaseWrapper;

namespace VarCom10
{
	/// <summary>
	/// Remembers the company a state built its company-dependent lists for, so they are rebuilt only when
	/// another company is selected.
	/// </summary>
	public class VStateHelper : IDisposable
	{
		private CompanyShort mCompany;

		/// <summary>True when the company is set and is not the one the lists were built for.</summary>
		public bool CheckCompany(CompanyShort company)
		{
			return company != null && (mCompany == null || mCompany.ObjectID != company.ObjectID);
		}

		/// <summary>The company the lists are now built for.</summary>
		public void SetCompanyShort(CompanyShort company)
		{
			mCompany = company;
		}

		public void Dispose()
		{
			mCompany = null;
		}
	}
}
