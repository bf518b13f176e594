using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// Selects the presets of one company (all presets while no company is set).
	/// </summary>
	public class TransactionPresetFilter : IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();

		public void SetCompanyShort(CompanyShort company)
		{
			mOidCompany = new ObjectID(company.ObjectID);
		}

		public ObjectID GetOidCompany()
		{
			return mOidCompany;
		}

		public void Dispose()
		{
		}
	}
}
