/*
 * Represents one stored ledger record with a code, description and short name. Its identity is the
 * store oid it inherits. GetNominalLedger loads it by oid, and IsEqual compares store oids, not
 * field values.
 */
using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A nominal ledger (chart of accounts) that companies post into through their finance setup.
	/// </summary>
	public class NominalLedger : StoreRecord, IDisposable
	{
		private VString mCode = new VString();
		private VString mDescription = new VString();
		private VString mShortName = new VString();

		public NominalLedger()
		{
		}

		/// <summary>
		/// The copy takes over the other ledger's store oid, so it counts as the same ledger for
		/// IsEqual and GetObjectID.
		/// </summary>
		public NominalLedger(NominalLedger other)
		{
			mOid = other.GetStoreOid();
			mCode = new VString(other.mCode);
			mDescription = new VString(other.mDescription);
			mShortName = new VString(other.mShortName);
		}

		public static NominalLedger GetNominalLedger(ObjectID oid)
		{
			// A missing record is turned into a VException with code 1 instead of a null return.
			NominalLedger ledger = ObjectStore.Get<NominalLedger>(oid);
			if (ledger == null)
				throw new VException("NominalLedger", "The nominal ledger doesn't exist.", 1);
			return ledger;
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

		public VString GetShortName()
		{
			return mShortName;
		}

		/// <summary>True for the same stored ledger.</summary>
		public bool IsEqual(NominalLedger other)
		{
			// Two ledgers are equal when their store oids match, whatever their codes or
			// descriptions hold; null is never equal.
			return other != null && other.GetStoreOid() == GetStoreOid();
		}

		public void Dispose()
		{
		}
	}
}
