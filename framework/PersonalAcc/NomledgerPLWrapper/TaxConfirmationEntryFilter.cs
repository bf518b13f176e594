using System;

namespace NomledgerPLWrapper
{
	/// <summary>
	/// Selects the tax confirmation entries listed: document date range, reference number range (an empty
	/// bound or DateTime.MinValue is open), correction documents or ordinary invoices, and the tax code
	/// (" " for every code that needs a confirmation).
	/// </summary>
	public class TaxConfirmationEntryFilter : IDisposable
	{
		public DateTime FromDocumentDate { get; set; }

		public DateTime ToDocumentDate { get; set; }

		public string FromReferenceNo { get; set; }

		public string ToReferenceNo { get; set; }

		/// <summary>True lists the correction documents (credit notes), false the ordinary invoices.</summary>
		public bool Correction { get; set; }

		/// <summary>The code of the tax code listed; " " or empty lists all.</summary>
		public string ChosenTaxCode { get; set; }

		public TaxConfirmationEntryFilter()
		{
			FromDocumentDate = DateTime.MinValue;
			ToDocumentDate = DateTime.MinValue;
			FromReferenceNo = "";
			ToReferenceNo = "";
			ChosenTaxCode = " ";
		}

		/// <summary>True when the invoice passes the date, reference and correction criteria.</summary>
		public bool Matches(InvoiceTransaction transaction)
		{
			DateTime date = transaction.GetDocumentDate();
			string reference = transaction.GetReferenceNumber();
			if (FromDocumentDate != DateTime.MinValue && date < FromDocumentDate)
				return false;
			if (ToDocumentDate != DateTime.MinValue && date > ToDocumentDate)
				return false;
			if (!string.IsNullOrEmpty(FromReferenceNo) && string.CompareOrdinal(reference, FromReferenceNo) < 0)
				return false;
			if (!string.IsNullOrEmpty(ToReferenceNo) && string.CompareOrdinal(reference, ToReferenceNo) > 0)
				return false;
			return transaction.IsCorrection() == Correction;
		}

		/// <summary>True when the tax code's code is the one chosen, or all are chosen.</summary>
		public bool MatchesTaxCode(string code)
		{
			return string.IsNullOrWhiteSpace(ChosenTaxCode) || ChosenTaxCode == code;
		}

		public void Dispose()
		{
		}
	}
}
