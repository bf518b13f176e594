using System;
using System.Collections.Generic;
using BaseWrapper;
using NomledgerWrapper;

namespace NomledgerStringLists
{
	/// <summary>
	/// The tax codes an adjustment may use: given ones (those its lines already carry) or those of a ledger.
	/// </summary>
	public class AdjustmentTaxCodeWithAccountStringList : ValidTaxCodeWithAccountStringList
	{
		public AdjustmentTaxCodeWithAccountStringList(List<TaxCodeWithAccount> taxCodes)
			: base(taxCodes)
		{
		}

		/// <summary>The given codes after an empty first entry (no tax) when withEmptyEntry.</summary>
		public AdjustmentTaxCodeWithAccountStringList(List<TaxCodeWithAccount> taxCodes, bool withEmptyEntry)
			: base(WithEmpty(taxCodes, withEmptyEntry))
		{
		}

		private static IEnumerable<TaxCodeWithAccount> WithEmpty(List<TaxCodeWithAccount> taxCodes, bool withEmptyEntry)
		{
			List<TaxCodeWithAccount> result = new List<TaxCodeWithAccount>();
			if (withEmptyEntry)
				result.Add(new TaxCodeWithAccount(new TaxCode()));
			result.AddRange(taxCodes);
			return result;
		}

		/// <summary>Whether manual tax lines and stopped codes may be chosen (kept for the split grid).</summary>
		public void SetWithManual(bool withManual)
		{
			mWithManual = withManual;
		}

		public void SetWithStopped(bool withStopped)
		{
			mWithStopped = withStopped;
		}

		public bool IsWithManual()
		{
			return mWithManual;
		}

		public bool IsWithStopped()
		{
			return mWithStopped;
		}

		private bool mWithManual;
		private bool mWithStopped;

		public AdjustmentTaxCodeWithAccountStringList(bool inputTax, VDate date, ObjectID oidLedger)
			: base(FromStore(oidLedger, inputTax, date))
		{
			SetInputTax(inputTax);
		}
	}
}
