using System;
using System.Globalization;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// The rate between a foreign currency and the base currency. A plain rate gives base = foreign * rate; an
	/// inverse rate gives base = foreign / rate.
	/// </summary>
	[Serializable]
	public class ConversionRate : IStoreValue, IDisposable
	{
		private decimal mRate = 1m;
		private bool mIsInverseRate;

		public ConversionRate()
		{
		}

		public ConversionRate(VFixed rate, bool isInverseRate)
		{
			mRate = (decimal)rate;
			mIsInverseRate = isInverseRate;
		}

		public ConversionRate(ConversionRate other)
		{
			if (other == null)
				return;
			mRate = other.mRate;
			mIsInverseRate = other.mIsInverseRate;
		}

		public VFixed GetRate()
		{
			return new VFixed(mRate);
		}

		public void SetRate(VFixed rate)
		{
			mRate = (decimal)rate;
		}

		public bool IsInverseRate()
		{
			return mIsInverseRate;
		}

		public void SetIsInverseRate(bool isInverseRate)
		{
			mIsInverseRate = isInverseRate;
		}

		/// <summary>The base-currency amount of a foreign amount (not rounded).</summary>
		public decimal ToBase(decimal foreignAmount)
		{
			if (mRate == 0m)
				return 0m;
			return mIsInverseRate ? foreignAmount / mRate : foreignAmount * mRate;
		}

		/// <summary>The foreign amount of a base-currency amount (not rounded).</summary>
		public decimal ToForeign(decimal baseAmount)
		{
			if (mRate == 0m)
				return 0m;
			return mIsInverseRate ? baseAmount * mRate : baseAmount / mRate;
		}

		public string ToStoreText()
		{
			return mRate.ToString(CultureInfo.InvariantCulture) + (mIsInverseRate ? "|1" : "|0");
		}

		public void FromStoreText(string text)
		{
			string[] parts = (text ?? "").Split('|');
			mRate = parts[0].Length == 0 ? 1m : decimal.Parse(parts[0], NumberStyles.Number, CultureInfo.InvariantCulture);
			mIsInverseRate = parts.Length > 1 && parts[1] == "1";
		}

		public void Dispose()
		{
		}
	}
}
