using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;

namespace NomledgerPLWrapper
{
	/// <summary>
	/// One invoice tax line of a company whose tax code needs a confirmation, with its invoice, the
	/// customer or supplier and the confirmation edited for it. A correction's line is linked to the
	/// confirmation of the corrected invoice's line with the same tax code.
	/// </summary>
	public class TaxConfirmationEntry : BWBoInterface, IDisposable
	{
		private CompanyShort mCompany;
		private InvoiceTransaction mTransaction;
		private int mEntryIndex;
		private PersonalAccountShort mCompanyAccount;
		private TaxConfirmation mConfirmation;
		private TaxConfirmation mLinkedConfirmation;

		private TaxConfirmationEntry(CompanyShort company, InvoiceTransaction transaction, int entryIndex)
		{
			mCompany = company;
			mTransaction = transaction;
			mEntryIndex = entryIndex;
			mCompanyAccount = PersonalAccountShort.GetPersonalAccountShort(transaction.GetOidPersonalAccount());
			TaxConfirmation stored = Entry.GetConfirmation();
			mConfirmation = stored == null ? null : new TaxConfirmation(stored);
			InvoiceTransaction corrected = transaction.IsCorrection() ? transaction.GetCorrectedInvoice() : null;
			if (corrected != null) {
				InvoiceTaxEntry line = corrected.GetTaxEntries().FirstOrDefault(e => e.GetOidTaxCode() == Entry.GetOidTaxCode() && e.GetConfirmation() != null);
				mLinkedConfirmation = line == null ? null : line.GetConfirmation();
			}
		}

		public InvoiceTransaction Transaction
		{
			get { return mTransaction; }
		}

		/// <summary>The invoice's tax line.</summary>
		public InvoiceTaxEntry Entry
		{
			get { return mTransaction.GetTaxEntries()[mEntryIndex]; }
		}

		public bool HasCompanyAccount
		{
			get { return mCompanyAccount != null; }
		}

		/// <summary>The customer or supplier of the invoice.</summary>
		public PersonalAccountShort CompanyAccount
		{
			get { return mCompanyAccount; }
		}

		/// <summary>True when the customer or supplier is based in the company's country.</summary>
		public bool IsInland
		{
			get { return mCompanyAccount != null && mCompanyAccount.IsInland(mCompany); }
		}

		public bool HasConfirmation
		{
			get { return mConfirmation != null; }
		}

		/// <summary>The confirmation as edited (stored by <see cref="Commit"/>).</summary>
		public TaxConfirmation Confirmation
		{
			get { return mConfirmation; }
			set { mConfirmation = value; }
		}

		/// <summary>Creates an empty confirmation if the entry has none.</summary>
		public void InitConfirmationIf()
		{
			if (mConfirmation == null)
				mConfirmation = new TaxConfirmation();
		}

		/// <summary>True when the entry is confirmed by a date.</summary>
		public bool IsConfirmed
		{
			get { return mConfirmation != null && mConfirmation.IsConfirmed(); }
		}

		public bool HasLinkedConfirmation
		{
			get { return mLinkedConfirmation != null; }
		}

		/// <summary>The confirmation of the corrected invoice's line, which a correction follows.</summary>
		public TaxConfirmation LinkedConfirmation
		{
			get { return mLinkedConfirmation; }
		}

		/// <summary>
		/// Stores the confirmation with the invoice's tax line; an empty confirmation removes the stored one.
		/// </summary>
		public void Commit(CompanyShort company)
		{
			if (company == null || company.ObjectID != mTransaction.GetOidCompany())
				throw new VException("TaxConfirmation", "The invoice does not belong to the company.", 1);
			InvoiceTransaction stored = ObjectStore.Get<InvoiceTransaction>(mTransaction.GetStoreOid());
			if (stored == null)
				throw new VException("TaxConfirmation", "The invoice no longer exists.", 2);
			InvoiceTaxEntry line = stored.GetTaxEntries()[mEntryIndex];
			line.SetConfirmation(mConfirmation == null || mConfirmation.IsEmpty() ? null : new TaxConfirmation(mConfirmation));
			ObjectStore.Commit(stored);
			mTransaction = stored;
		}

		/// <summary>
		/// The company's invoice tax lines whose tax code needs a confirmation and that pass the filter,
		/// ordered by document date, reference and sequence number; maxHits 0 lists all.
		/// </summary>
		public static TaxConfirmationEntryCallback GetTaxConfirmationEntries(CompanyShort company, TaxConfirmationEntryFilter filter, int maxHits)
		{
			var entries = new List<TaxConfirmationEntry>();
			var codes = new Dictionary<string, TaxCode>();
			List<InvoiceTransaction> transactions = ObjectStore.GetAll<InvoiceTransaction>(t => company != null && t.GetOidCompany() == company.ObjectID && filter.Matches(t))
				.OrderBy(t => t.GetDocumentDate()).ThenBy(t => (string)t.GetReferenceNumber(), StringComparer.Ordinal)
				.ThenBy(t => (string)t.GetSequenceNumber(), StringComparer.Ordinal).ToList();
			foreach (InvoiceTransaction transaction in transactions) {
				for (int i = 0; i < transaction.GetTaxEntries().Count; i++) {
					string oidTaxCode = transaction.GetTaxEntries()[i].GetOidTaxCode();
					TaxCode code;
					if (!codes.TryGetValue(oidTaxCode, out code))
						codes[oidTaxCode] = code = TaxCode.GetTaxCode(oidTaxCode);
					if (code == null || !code.NeedsConfirmation() || !filter.MatchesTaxCode(code.GetCode()))
						continue;
					if (maxHits > 0 && entries.Count >= maxHits)
						break;
					entries.Add(new TaxConfirmationEntry(company, transaction, i));
				}
			}
			return new TaxConfirmationEntryCallback(entries);
		}

		public void Dispose()
		{
		}
	}
}
