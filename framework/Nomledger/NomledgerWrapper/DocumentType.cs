using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A document type of a company's postings (e.g. general journal, bank, cash): code and description.
	/// A new (empty) document type stands for "none".
	/// </summary>
	public class DocumentType : StoreRecord, IDisposable
	{
		private ObjectID mOidCompany = new ObjectID();
		private VString mCode = new VString();
		private VString mDescription = new VString();

		public DocumentType()
		{
		}

		public DocumentType(DocumentType other)
		{
			mOid = other.GetStoreOid();
			mOidCompany = new ObjectID(other.mOidCompany);
			mCode = new VString(other.mCode);
			mDescription = new VString(other.mDescription);
		}

		/// <summary>The company's document types, by code.</summary>
		public static List<DocumentType> GetDocumentTypes(ObjectID oidCompany)
		{
			return ObjectStore.GetAll<DocumentType>(d => d.mOidCompany == oidCompany).OrderBy(d => (string)d.mCode, StringComparer.Ordinal).ToList();
		}

		/// <summary>Becomes a copy of the other document type.</summary>
		public void Assign(DocumentType other)
		{
			DocumentType source = other ?? new DocumentType();
			mOid = source.GetStoreOid();
			mOidCompany = new ObjectID(source.mOidCompany);
			mCode = new VString(source.mCode);
			mDescription = new VString(source.mDescription);
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(GetStoreOid());
		}

		public VString GetCode()
		{
			return mCode;
		}

		public VString GetDescription()
		{
			return mDescription;
		}

		public void Dispose()
		{
		}
	}
}
