using System;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The numbering of a document type in a financial year and category: a prefix, the next number, its
	/// width, and whether the numbers are assigned automatically (complete) or typed by the user.
	/// </summary>
	public class SequenceNoMapping : StoreRecord, IDisposable
	{
		private ObjectID mOidFinancialYear = new ObjectID();
		private ObjectID mOidDocumentType = new ObjectID();
		private DocumentCategoryEnum mCategory = DocumentCategoryEnum.NOMINAL_LEDGER;
		private string mPrefix = "";
		private int mNextNumber = 1;
		private int mWidth;
		private bool mComplete;

		/// <summary>
		/// The mapping of the year, document type and category, or null; a default (unstored) document type finds the
		/// category's own numbering (a mapping with no document type).
		/// </summary>
		public static SequenceNoMapping Find(ObjectID oidFinancialYear, DocumentType documentType, DocumentCategoryEnum category)
		{
			if (documentType == null)
				return null;
			string oidDocumentType = documentType.IsStored() ? documentType.GetStoreOid() : "";
			return ObjectStore.GetAll<SequenceNoMapping>(m => m.mOidFinancialYear == oidFinancialYear
				&& m.mOidDocumentType == oidDocumentType && m.mCategory == category).FirstOrDefault();
		}

		/// <summary>
		/// The next sequence number of the document type in the financial year and category (on the date); a
		/// VException when the document type has no numbering there.
		/// </summary>
		public static string GetNextSequenceNumber(FinancialYear financialYear, DocumentType documentType, DocumentCategoryEnum category, VDate date)
		{
			SequenceNoMapping mapping = financialYear == null ? null : Find(financialYear.GetObjectID(), documentType, category);
			if (mapping == null)
				throw new VException("SequenceNoMapping", "The document type has no sequence numbers in this financial year.", 1);
			return mapping.GetNextNumber(date);
		}

		/// <summary>Whether the document type's numbers are assigned automatically in the year and category.</summary>
		public static CompleteType IsNumberComplete(ObjectID oidFinancialYear, DocumentType documentType, DocumentCategoryEnum category)
		{
			SequenceNoMapping mapping = Find(oidFinancialYear, documentType, category);
			return mapping != null && mapping.mComplete ? CompleteType.PS_COMPLETE : CompleteType.PS_NOTCOMPLETE;
		}

		/// <summary>The number the next document gets (the prefix, then the number padded to the width).</summary>
		public string GetNextNumber(VDate date)
		{
			return mPrefix + mNextNumber.ToString().PadLeft(mWidth, '0');
		}

		/// <summary>The next number was used: the mapping moves on (the caller commits it).</summary>
		public void TakeNumber()
		{
			mNextNumber++;
		}

		public void Dispose()
		{
		}
	}
}
