using System;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A rate of a conversion table: from a currency into another, valid from a date (until the next rate of
	/// the pair), possibly given inverse.
	/// </summary>
	public class ExchangeRate : StoreRecord, IDisposable
	{
		private ObjectID mOidConversionTable = new ObjectID();
		private string mFromCurrency = "";
		private string mToCurrency = "";
		private VDate mValidFrom = new VDate("");
		private decimal mRate;
		private bool mInverse;

		/// <summary>
		/// The rate of the table from one currency into another on the date (the latest one valid then); 1 for
		/// the same currency; a VException when the table has none.
		/// </summary>
		public static ConversionRate GetConversionRateStruct(ConversionTable table, VCurrency from, VCurrency to, VDate date)
		{
			if (from == null || to == null || from.Code == to.Code)
				return new ConversionRate(new VFixed(1), false);
			string oidTable = table == null ? "" : table.GetStoreOid();
			ExchangeRate rate = ObjectStore.GetAll<ExchangeRate>(r => r.mOidConversionTable == oidTable && r.mFromCurrency == from.Code
				&& r.mToCurrency == to.Code && r.mValidFrom <= date).OrderBy(r => r.mValidFrom).LastOrDefault();
			if (rate == null)
				throw new VException("ExchangeRate", "There is no exchange rate from " + from.Code + " to " + to.Code + " on " + date + ".", 1);
			return new ConversionRate(new VFixed(rate.mRate), rate.mInverse);
		}

		public void Dispose()
		{
		}
	}
}
