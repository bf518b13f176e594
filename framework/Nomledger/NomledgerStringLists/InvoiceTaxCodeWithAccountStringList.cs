using System;
using BaseWrapper;
using NomledgerWrapper;

namespace NomledgerStringLists
{
	/// <summary>
	/// The tax codes of a company's ledger that an invoice may use: output (sales) tax codes for a receivable
	/// invoice, input (purchase) tax codes for a payable one.
	/// </summary>
	public class InvoiceTaxCodeWithAccountStringList : ValidTaxCodeWithAccountStringList
	{
		/// <param name="receivable">true: a sales invoice (output tax); false: a purchase invoice (input tax).</param>
		/// <param name="onlyValid">true: only the codes valid on the date; false: the codes of any date.</param>
		public InvoiceTaxCodeWithAccountStringList(bool receivable, VDate date, ObjectID oidCompany, ObjectID oidLedger, bool onlyValid)
			: base(FromStore(oidLedger, !receivable, onlyValid ? date : new VDate("")))
		{
			SetInputTax(!receivable);
		}
	}
}
