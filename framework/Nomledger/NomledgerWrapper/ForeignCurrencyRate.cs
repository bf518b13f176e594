using System;
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The currency a posting or invoice is in (stored inline in its record), its rate to the base currency and
	/// the posting's total in the base currency.
	/// </summary>
	public class ForeignCurrencyRate : StoreRecord, IDisposable
	{
		private ObjectID mOidCurrency = new ObjectID();
		private ConversionRate mConversionRate = new ConversionRate(new VFixed(1), false);
		private VFixed mBaseTotal = new VFixed();

		public ForeignCurrencyRate()
		{
		}

		public ForeignCurrencyRate(ForeignCurrencyRate other)
		{
			mOidCurrency = new ObjectID(other.mOidCurrency);
			mConversionRate = new ConversionRate(other.mConversionRate);
			mBaseTotal = new VFixed(other.mBaseTotal);
		}

		public void SetCurrency(VCurrency currency)
		{
			mOidCurrency = currency == null ? new ObjectID() : new ObjectID(currency.ObjectID);
		}

		public ConversionRate GetConversionRate()
		{
			return mConversionRate;
		}

		public void SetConversionRate(ConversionRate rate)
		{
			mConversionRate = new ConversionRate(rate);
		}

		/// <summary>The total in the base currency (set when the posting is stored).</summary>
		public VFixed GetBaseTotal()
		{
			return mBaseTotal;
		}

		/// <summary>Sets the base total from a total in the currency, by the rate, rounded to cents.</summary>
		public void SetBaseTotalOf(VFixed total)
		{
			mBaseTotal = new VFixed(Math.Round(mConversionRate.ToBase((decimal)total), 2, MidpointRounding.AwayFromZero));
		}

		/// <summary>The currency, or null when none is set.</summary>
		public VCurrency GetCurrency()
		{
			return VCurrency.GetCurrency(mOidCurrency);
		}

		public void Dispose()
		{
		}
	}
}
