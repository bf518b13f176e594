using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;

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
		/// <summary>The codes of the currencies the company keeps amounts in besides its base currency.</summary>
		private List<string> mSecondaryCurrencies = new List<string>();
		private ObjectID mOidConversionTable = new ObjectID();
		/// <summary>Whether the company reconciles its bank statements (payments then change open items' status).</summary>
		private bool mBankReconciliation;
		/// <summary>The accounts invoice allocations post settlement discounts (allowed, received) and realised
		/// currency gains and losses to.</summary>
		private string mOidDiscountAllowedAccount = "", mOidDiscountReceivedAccount = "", mOidCurrencyGainAccount = "", mOidCurrencyLossAccount = "";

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

		/// <summary>The secondary currencies (a new list each call; codes without a currency record are left out).</summary>
		public List<VCurrency> GetSecondaryCurrencies()
		{
			return mSecondaryCurrencies.Select(c => VCurrency.GetCurrencyByCode(c)).Where(c => c != null).ToList();
		}

		public bool HasConversionTable()
		{
			return !mOidConversionTable.IsEmpty();
		}

		public ConversionTable GetConversionTable()
		{
			return ConversionTable.GetConversionTable(mOidConversionTable);
		}

		/// <summary>The conversion table the rates of nominal-ledger postings come from (the setup's table).</summary>
		public ConversionTable GetNLTransactionRatesTable()
		{
			return GetConversionTable();
		}

		public bool GetBankReconciliation()
		{
			return mBankReconciliation;
		}

		public string GetOidDiscountAllowedAccount() { return mOidDiscountAllowedAccount; }
		public string GetOidDiscountReceivedAccount() { return mOidDiscountReceivedAccount; }
		public string GetOidCurrencyGainAccount() { return mOidCurrencyGainAccount; }
		public string GetOidCurrencyLossAccount() { return mOidCurrencyLossAccount; }

		/// <summary>This finance setup (its short form).</summary>
		public FinanceSetupShort GetFinanceSetupShort()
		{
			return this;
		}

		/// <summary>The other companies of the group this finance setup settles for (intercompany).</summary>
		public List<FinanceSetupIntercompany> GetCompanies()
		{
			List<FinanceSetupIntercompany> result = new List<FinanceSetupIntercompany>();
			foreach (CompanyShort company in CompanyShort.GetConsolidatedCompaniesOfCompany(GetOidCompany().ToString()))
				result.Add(new FinanceSetupIntercompany(company));
			return result;
		}

		public void Dispose()
		{
		}
	}
}
