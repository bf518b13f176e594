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

		public AdjustmentTaxCodeWithAccountStringList(bool inputTax, VDate date, ObjectID oidLedger)
			: base(FromStore(oidLedger, inputTax, date))
		{
			SetInputTax(inputTax);
		}
	}
}
