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

		/// <summary>Whether the list offers the codes of EC purchases, EC sales and manual tax (kept for the
		/// caller; the ledger's codes of the invoice's side are listed either way).</summary>
		public void SetWithECPurchase(bool withECPurchase)
		{
			mWithECPurchase = withECPurchase;
		}

		public void SetWithECSale(bool withECSale)
		{
			mWithECSale = withECSale;
		}

		public void SetWithManual(bool withManual)
		{
			mWithManual = withManual;
		}

		/// <summary>The text of the entry at that index.</summary>
		public string GetString(ref int index)
		{
			return index >= 0 && index < Strings.Count ? Strings[index] : "";
		}

		/// <summary>The index of the entry of that text (-1: none).</summary>
		public int GetIndex(string text)
		{
			return Strings.IndexOf(text);
		}

		/// <summary>The index of the entry of that tax code (-1 for null).</summary>
		public int GetIndexOf(TaxCode taxCode)
		{
			return taxCode == null ? -1 : IndexOfTaxCode(taxCode.GetObjectID());
		}

		public int GetIndexOf(TaxCodeShort taxCode)
		{
			return taxCode == null ? -1 : IndexOfTaxCode(taxCode.GetObjectID());
		}

		private bool mWithECPurchase;
		private bool mWithECSale;
		private bool mWithManual;
	}
}
