using System;
using BaseWrapper;

namespace NomledgerStringLists
{
	/// <summary>
	/// The input or output tax codes valid on a date that a nominal-ledger posting may use (of one ledger, or of all).
	/// </summary>
	public class NLTaxCodeWithAccountStringList : ValidTaxCodeWithAccountStringList
	{
		public NLTaxCodeWithAccountStringList(bool inputTax, VDate date)
			: this(inputTax, date, new ObjectID())
		{
		}

		public NLTaxCodeWithAccountStringList(bool inputTax, VDate date, ObjectID oidLedger)
			: base(FromStore(oidLedger, inputTax, date))
		{
			SetInputTax(inputTax);
		}

		/// <summary>The given codes (those of a posting's tax lines) on one side.</summary>
		public NLTaxCodeWithAccountStringList(bool inputTax, System.Collections.Generic.List<NomledgerWrapper.TaxCodeWithAccount> taxCodes)
			: base(taxCodes)
		{
			SetInputTax(inputTax);
		}
	}
}
