using System;
using BaseWrapper;
using NomledgerWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A new open item for what an allocation leaves unallocated (kept inline in the allocated item it
	/// belongs to); saving the allocation creates it.
	/// </summary>
	public class RemainderOpenItem : StoreRecord, IDisposable
	{
		private PersonalAccountEntryOpenItem mEntryOpenItem = new PersonalAccountEntryOpenItem();
		private string mOidTaxCode = "";
		private bool mNewCreatedObject = true;
		/// <summary>The open item created for it when the allocation was saved.</summary>
		private string mOidCreatedOpenItem = "";

		public RemainderOpenItem()
		{
		}

		public RemainderOpenItem(RemainderOpenItem other)
		{
			RecordCopy.CopyFields(other, this);
			if (other != null)
				mEntryOpenItem = new PersonalAccountEntryOpenItem(other.mEntryOpenItem);
		}

		public PersonalAccountEntryOpenItem GetPersonalAccountEntryOpenItem() { return new PersonalAccountEntryOpenItem(mEntryOpenItem); }
		public void SetPersonalAccountEntryOpenItem(PersonalAccountEntryOpenItem item) { mEntryOpenItem = new PersonalAccountEntryOpenItem(item); }
		public bool HasTaxCodeShort() { return TaxCode.GetTaxCode(mOidTaxCode) != null; }
		public TaxCodeShort GetTaxCodeShort() { TaxCode code = TaxCode.GetTaxCode(mOidTaxCode); return code == null ? null : new TaxCodeShort(code); }
		public void SetTaxCodeShort(TaxCodeShort code) { mOidTaxCode = code == null ? "" : code.GetObjectID().ToString(); }
		public void ClearTaxCodeShort() { mOidTaxCode = ""; }
		/// <summary>True until the remainder's editor has been left once with OK.</summary>
		public bool IsNewCreatedObject() { return mNewCreatedObject; }
		public void SetNewCreatedObject(bool value) { mNewCreatedObject = value; }
		internal string GetOidCreatedOpenItem() { return mOidCreatedOpenItem; }
		internal void SetOidCreatedOpenItem(string oid) { mOidCreatedOpenItem = oid ?? ""; }

		public void Dispose()
		{
		}
	}
}
