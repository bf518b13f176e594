using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using NomledgerPLWrapper;

namespace VInvoiceOrCreditNoteTransaction
{
	/// <summary>
	/// An invoice or credit note of a customer or supplier as a posting can be linked to it (Pura-IVA): its
	/// oid, reference, sequence number, document date, total and whether it is a credit note (a correction).
	/// </summary>
	public class InvoiceOrCreditNoteTransaction : IDisposable
	{
		private string mOid = "";
		private VString mReferenceNumber = new VString();
		private VString mSequenceNumber = new VString();
		private DateTime mDocumentDate;
		private VFixed mTotal = new VFixed();
		private bool mCreditNote;

		public InvoiceOrCreditNoteTransaction()
		{
		}

		public InvoiceOrCreditNoteTransaction(InvoiceOrCreditNoteTransaction other)
		{
			op_Assign(other);
		}

		public InvoiceOrCreditNoteTransaction(InvoiceTransaction invoice)
		{
			mOid = invoice.GetObjectID();
			mReferenceNumber = new VString(invoice.GetReferenceNumber());
			mSequenceNumber = new VString(invoice.GetSequenceNumber());
			mDocumentDate = invoice.GetDocumentDate();
			mTotal = new VFixed(invoice.GetTotal());
			mCreditNote = invoice.IsCorrection();
		}

		/// <summary>The company's invoices and credit notes, by document date.</summary>
		public static List<InvoiceOrCreditNoteTransaction> GetInvoiceOrCreditNoteTransactions(CompanyShort company)
		{
			return ObjectStore.GetAll<InvoiceTransaction>(i => company != null && i.GetOidCompany() == company.ObjectID)
				.OrderBy(i => i.GetDocumentDate()).Select(i => new InvoiceOrCreditNoteTransaction(i)).ToList();
		}

		/// <summary>The invoice or credit note of that oid; a VException when there is none.</summary>
		public static InvoiceOrCreditNoteTransaction GetInvoiceOrCreditNoteTransaction(string oid)
		{
			InvoiceTransaction invoice = ObjectStore.Get<InvoiceTransaction>(oid);
			if (invoice == null)
				throw new VException("InvoiceOrCreditNoteTransaction", "The invoice or credit note doesn't exist.", 1);
			return new InvoiceOrCreditNoteTransaction(invoice);
		}

		public void op_Assign(InvoiceOrCreditNoteTransaction other)
		{
			mOid = other.mOid;
			mReferenceNumber = new VString(other.mReferenceNumber);
			mSequenceNumber = new VString(other.mSequenceNumber);
			mDocumentDate = other.mDocumentDate;
			mTotal = new VFixed(other.mTotal);
			mCreditNote = other.mCreditNote;
		}

		public string GetObjectID()
		{
			return mOid;
		}

		public VString GetReferenceNumber()
		{
			return mReferenceNumber;
		}

		public VString GetSequenceNumber()
		{
			return mSequenceNumber;
		}

		public DateTime GetDocumentDate()
		{
			return mDocumentDate;
		}

		public VFixed GetTotal()
		{
			return mTotal;
		}

		public bool IsCreditNote()
		{
			return mCreditNote;
		}

		public void Dispose()
		{
		}
	}
}
