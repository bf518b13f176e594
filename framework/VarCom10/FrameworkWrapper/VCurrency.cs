using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// A currency of the master data (seed data): code, name and the decimal places its amounts are rounded to.
	/// </summary>
	public class VCurrency : StoreRecord, IDisposable
	{
		private string mCode = "";
		private string mName = "";
		/// <summary>The power of ten of the currency's smallest unit: -2 for cents, 0 for whole units.</summary>
		private int mDecimalPlaces = -2;

		public VCurrency()
		{
		}

		public VCurrency(VCurrency other)
		{
			if (other == null)
				return;
			mOid = other.mOid;
			mCode = other.mCode;
			mName = other.mName;
			mDecimalPlaces = other.mDecimalPlaces;
		}

		/// <summary>The currency of that oid, or null.</summary>
		public static VCurrency GetCurrency(string oid)
		{
			VCurrency currency = ObjectStore.Get<VCurrency>(oid);
			return currency == null ? null : new VCurrency(currency);
		}

		/// <summary>The currency of that code, or null.</summary>
		public static VCurrency GetCurrencyByCode(string code)
		{
			return ObjectStore.GetAll<VCurrency>(c => c.mCode == code).FirstOrDefault();
		}

		/// <summary>All currencies, ordered by code.</summary>
		public static List<VCurrency> GetCurrencies()
		{
			return ObjectStore.GetAll<VCurrency>().OrderBy(c => c.mCode, StringComparer.Ordinal).ToList();
		}

		public string ObjectID
		{
			get { return mOid; }
		}

		public string Code
		{
			get { return mCode; }
			set { mCode = value ?? ""; }
		}

		public string Name
		{
			get { return mName; }
		}

		/// <summary>The power of ten of the smallest unit (-2: amounts have 2 decimals).</summary>
		public int DecimalPlaces
		{
			get { return mDecimalPlaces; }
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public bool IsEqual(VCurrency other)
		{
			return other != null && other.mOid == mOid;
		}

		/// <summary>The amount rounded to the currency's decimal places (half away from zero).</summary>
		public decimal RoundAmount(decimal amount)
		{
			return Math.Round(amount, GetDecimals(), MidpointRounding.AwayFromZero);
		}

		/// <summary>The amount rounded as <see cref="RoundAmount"/>, on the client side.</summary>
		public decimal RoundAmountClient(decimal amount)
		{
			return RoundAmount(amount);
		}

		/// <summary>The amount rounded to the currency's decimal places, showing exactly that many places.</summary>
		public decimal Format(decimal amount)
		{
			return decimal.Round(RoundAmount(amount) + new decimal(0, 0, 0, false, (byte)GetDecimals()), GetDecimals());
		}

		/// <summary>The number of decimals of the currency's amounts.</summary>
		private int GetDecimals()
		{
			return Math.Max(0, -mDecimalPlaces);
		}

		public override string ToString()
		{
			return mCode;
		}

		public void Dispose()
		{
		}
	}
}
