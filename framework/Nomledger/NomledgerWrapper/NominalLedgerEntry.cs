using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A line of a posting: account, description, debit, credit, tax code and the customer's or supplier's
	/// account it concerns (if any).
	/// </summary>
	public class NominalLedgerEntry : StoreRecord, IDisposable
	{
		private ObjectID mOidAccount = new ObjectID();
		private VString mDescription = new VString();
		private VFixed mDebit = new VFixed();
		private VFixed mCredit = new VFixed();
		private ObjectID mOidTaxCode = new ObjectID();
		private ObjectID mOidPersonalAccount = new ObjectID();
		private VFixed mQuantity = new VFixed();

		public NominalLedgerEntry()
		{
		}

		public NominalLedgerEntry(NominalLedgerEntry other)
		{
			mOidAccount = new ObjectID(other.mOidAccount);
			mDescription = new VString(other.mDescription);
			mDebit = new VFixed(other.mDebit);
			mCredit = new VFixed(other.mCredit);
			mOidTaxCode = new ObjectID(other.mOidTaxCode);
			mOidPersonalAccount = new ObjectID(other.mOidPersonalAccount);
			mQuantity = new VFixed(other.mQuantity ?? new VFixed());
		}

		/// <summary>A line of a posting taken from a preset line (account, description, amounts, tax code).</summary>
		public NominalLedgerEntry(NominalEntryPreset preset)
		{
			mOidAccount = new ObjectID(preset.GetOidAccount());
			mDescription = new VString(preset.GetDescription());
			mDebit = new VFixed(preset.GetDebit());
			mCredit = new VFixed(preset.GetCredit());
			mOidTaxCode = new ObjectID(preset.GetOidTaxCode());
		}

		public ObjectID GetOidAccount()
		{
			return mOidAccount;
		}

		public void SetOidAccount(ObjectID oidAccount)
		{
			mOidAccount = new ObjectID(oidAccount);
		}

		/// <summary>The code of the line's account, empty when the account doesn't exist.</summary>
		public VString GetAccountCode()
		{
			NominalLedgerItemShort account = mOidAccount.IsEmpty() ? null : ObjectStore.Get<NominalLedgerItemShort>(mOidAccount);
			return account == null ? new VString() : new VString(account.GetCode());
		}

		public void SetDescription(VString description)
		{
			mDescription = new VString(description);
		}

		public void SetDebit(VFixed debit)
		{
			mDebit = new VFixed(debit);
		}

		public void SetCredit(VFixed credit)
		{
			mCredit = new VFixed(credit);
		}

		public void SetOidTaxCode(ObjectID oidTaxCode)
		{
			mOidTaxCode = new ObjectID(oidTaxCode);
		}

		/// <summary>The line as a preset line (for the split grid).</summary>
		public NominalEntryPreset ToEntryPreset()
		{
			NominalEntryPreset preset = new NominalEntryPreset();
			preset.SetOidAccount(mOidAccount);
			preset.SetDescription(mDescription);
			preset.SetDebit(mDebit);
			preset.SetCredit(mCredit);
			preset.SetOidTaxCode(mOidTaxCode);
			return preset;
		}

		public VString GetDescription()
		{
			return mDescription;
		}

		public VFixed GetDebit()
		{
			return mDebit;
		}

		public VFixed GetCredit()
		{
			return mCredit;
		}

		public ObjectID GetOidTaxCode()
		{
			return mOidTaxCode;
		}

		public VFixed GetQuantity()
		{
			return new VFixed(mQuantity ?? new VFixed());
		}

		/// <summary>True for a debit line (a debit amount and no credit one).</summary>
		public bool IsDebit()
		{
			return mDebit != null && mDebit.ToDecimal() != 0m;
		}

		public bool HasTaxCode()
		{
			return TaxCode.GetTaxCode(mOidTaxCode) != null;
		}

		/// <summary>The line's tax code, or null.</summary>
		public TaxCode GetTaxCode()
		{
			return TaxCode.GetTaxCode(mOidTaxCode);
		}

		/// <summary>The line's account, or null.</summary>
		public NominalLedgerItemShort GetAccount()
		{
			return mOidAccount.IsEmpty() ? null : ObjectStore.Get<NominalLedgerItemShort>(mOidAccount);
		}

		public ObjectID GetOidPersonalAccount()
		{
			return mOidPersonalAccount;
		}

		public void SetOidPersonalAccount(ObjectID oidPersonalAccount)
		{
			mOidPersonalAccount = new ObjectID(oidPersonalAccount);
		}

		public void Dispose()
		{
		}
	}
}
