using System;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A company's finance setup: the nominal ledger it posts into and its base currency.
	/// </summary>
	public class FinanceSetupShort : StoreRecord, IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();
		private ObjectID mOidLedger = new ObjectID();
		private string mBaseCurrency = "";

		/// <summary>The company's finance setup; a VException when the company has none.</summary>
		public static FinanceSetupShort GetFinanceSetupShort(CompanyShort company)
		{
			ObjectID oid = new ObjectID(company.ObjectID);
			FinanceSetupShort setup = ObjectStore.GetAll<FinanceSetupShort>(f => f.mOidCompany == oid).FirstOrDefault();
			if (setup == null)
				throw new VException("FinanceSetup", "There is no finance setup for company '" + company.Code + "'.", 1);
			return setup;
		}

		public ObjectID GetOidCompany()
		{
			return mOidCompany;
		}

		public NominalLedger GetLedger()
		{
			return NominalLedger.GetNominalLedger(mOidLedger);
		}

		/// <summary>The code of the company's base currency.</summary>
		public string GetBaseCurrencyCode()
		{
			return mBaseCurrency;
		}

		public void Dispose()
		{
		}
	}
}
