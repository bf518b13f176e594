using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// The currency and ledger part of a company's asset accounting setup: base currency, up to 4 secondary
	/// currencies, the conversion table and the nominal ledger. Kept inside its <see cref="AssetaccountingSetup"/>.
	/// </summary>
	public class AssetaccountingSetupShort : StoreRecord, IDisposable
	{
		private string mBaseCurrency = "";
		private List<string> mSecondaryCurrencies = new List<string>();
		private ObjectID mOidConversionTable = new ObjectID();
		private ObjectID mOidLedger = new ObjectID();

		public AssetaccountingSetupShort()
		{
		}

		public AssetaccountingSetupShort(AssetaccountingSetupShort other)
		{
			mBaseCurrency = other.mBaseCurrency;
			mSecondaryCurrencies = new List<string>(other.mSecondaryCurrencies);
			mOidConversionTable = new ObjectID(other.mOidConversionTable);
			mOidLedger = new ObjectID(other.mOidLedger);
		}

		/// <summary>The short setup of the company's asset accounting setup valid at that date.</summary>
		public static AssetaccountingSetupShort GetAssetaccountingSetupShort(CompanyShort company, DateTime date)
		{
			return AssetaccountingSetup.GetAssetaccountingSetup(company, date).AssetaccountingSetupShort;
		}

		/// <summary>The base currency (an empty currency while none is set).</summary>
		public VCurrency BaseCurrency
		{
			get { return VCurrency.GetCurrencyByCode(mBaseCurrency) ?? new VCurrency(); }
			set { mBaseCurrency = value == null ? "" : value.Code; }
		}

		public bool HasBaseCurrency
		{
			get { return VCurrency.GetCurrencyByCode(mBaseCurrency) != null; }
		}

		/// <summary>The secondary currencies in their order (a new list each time).</summary>
		public List<VCurrency> SecondaryCurrencies
		{
			get { return mSecondaryCurrencies.Select(c => VCurrency.GetCurrencyByCode(c)).Where(c => c != null).ToList(); }
			set { mSecondaryCurrencies = value == null ? new List<string>() : value.Select(c => c.Code).ToList(); }
		}

		public bool HasConversionTable
		{
			get { return ConversionTable.GetConversionTable(mOidConversionTable) != null; }
		}

		/// <summary>The conversion table, or null; setting null removes it.</summary>
		public ConversionTable ConversionTable
		{
			get { return ConversionTable.GetConversionTable(mOidConversionTable); }
			set { mOidConversionTable = new ObjectID(value == null ? "" : value.GetStoreOid()); }
		}

		public bool HasLedger
		{
			get { return !mOidLedger.IsEmpty() && ObjectStore.Get<NominalLedger>(mOidLedger.ToString()) != null; }
		}

		/// <summary>The nominal ledger (an empty ledger while none is set).</summary>
		public NominalLedger Ledger
		{
			get { return HasLedger ? NominalLedger.GetNominalLedger(mOidLedger) : new NominalLedger(); }
			set { mOidLedger = new ObjectID(value == null ? "" : value.GetStoreOid()); }
		}

		public ObjectID GetOidLedger()
		{
			return mOidLedger;
		}

		/// <summary>Throws a VException when the currencies or the ledger break a rule.</summary>
		public void Check()
		{
			if (!HasLedger)
				throw new VException("AssetaccountingSetup", "Please choose the nominal ledger.", 10);
			if (!HasBaseCurrency)
				throw new VException("AssetaccountingSetup", "Please choose the base currency.", 11);
			if (mSecondaryCurrencies.Count > 4)
				throw new VException("AssetaccountingSetup", "At most 4 secondary currencies are allowed.", 12);
			if (mSecondaryCurrencies.Contains(mBaseCurrency) || mSecondaryCurrencies.Distinct().Count() != mSecondaryCurrencies.Count)
				throw new VException("AssetaccountingSetup", "A secondary currency must differ from the base currency and from the other secondary currencies.", 13);
		}

		public void Dispose()
		{
		}
	}
}
