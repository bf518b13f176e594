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

		public ObjectID GetOidAccount()
		{
			return mOidAccount;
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

		public ObjectID GetOidPersonalAccount()
		{
			return mOidPersonalAccount;
		}

		public void Dispose()
		{
		}
	}
}
