using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// One line of a preset: account, description, debit and credit (amounts or percentages, after the
	/// preset's split type) and an optional tax code.
	/// </summary>
	public class NominalEntryPreset : StoreRecord, IDisposable
	{
		private ObjectID mOidAccount = new ObjectID();
		private VString mDescription = new VString();
		private VFixed mDebit = new VFixed();
		private VFixed mCredit = new VFixed();
		private ObjectID mOidTaxCode = new ObjectID();

		public NominalEntryPreset()
		{
		}

		public NominalEntryPreset(NominalEntryPreset other)
		{
			mOidAccount = new ObjectID(other.mOidAccount);
			mDescription = new VString(other.mDescription);
			mDebit = new VFixed(other.mDebit);
			mCredit = new VFixed(other.mCredit);
			mOidTaxCode = new ObjectID(other.mOidTaxCode);
		}

		public ObjectID GetOidAccount()
		{
			return mOidAccount;
		}

		public void SetOidAccount(ObjectID oid)
		{
			mOidAccount = new ObjectID(oid);
		}

		/// <summary>The line's account, or null while none is set.</summary>
		public NominalLedgerItemShort GetAccount()
		{
			return ObjectStore.Get<NominalLedgerItemShort>(mOidAccount);
		}

		public VString GetDescription()
		{
			return mDescription;
		}

		public void SetDescription(VString description)
		{
			mDescription = new VString(description);
		}

		public VFixed GetDebit()
		{
			return mDebit;
		}

		public void SetDebit(VFixed debit)
		{
			mDebit = new VFixed(debit);
		}

		public VFixed GetCredit()
		{
			return mCredit;
		}

		public void SetCredit(VFixed credit)
		{
			mCredit = new VFixed(credit);
		}

		public ObjectID GetOidTaxCode()
		{
			return mOidTaxCode;
		}

		public void SetOidTaxCode(ObjectID oid)
		{
			mOidTaxCode = new ObjectID(oid);
		}

		public void Dispose()
		{
		}
	}
}
