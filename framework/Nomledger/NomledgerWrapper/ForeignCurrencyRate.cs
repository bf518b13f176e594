using System;
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The currency a posting or invoice is in (stored inline in its record).
	/// </summary>
	public class ForeignCurrencyRate : StoreRecord, IDisposable
	{
		private ObjectID mOidCurrency = new ObjectID();

		public ForeignCurrencyRate()
		{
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
