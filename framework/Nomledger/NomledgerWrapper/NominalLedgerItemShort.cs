using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// An account of a nominal ledger: code, description and account class (profit-and-loss or balance sheet).
	/// </summary>
	public class NominalLedgerItemShort : StoreRecord, IDisposable
	{
		protected ObjectID mOidLedger = new ObjectID();
		protected VString mCode = new VString();
		protected VString mDescription = new VString();
		protected VString mShortName = new VString();
		protected bool mProfit;
		protected bool mOpenItemManagement;
		protected string mOidQuantityUnit = "";

		public NominalLedgerItemShort()
		{
		}

		public NominalLedgerItemShort(NominalLedgerItemShort other)
		{
			mOid = other.GetStoreOid();
			mOidLedger = new ObjectID(other.mOidLedger);
			mCode = new VString(other.mCode);
			mDescription = new VString(other.mDescription);
			mShortName = new VString(other.mShortName);
			mProfit = other.mProfit;
			mOpenItemManagement = other.mOpenItemManagement;
			mOidQuantityUnit = other.mOidQuantityUnit;
		}

		/// <summary>The ledger's accounts of the given class, by code.</summary>
		public static List<NominalLedgerItemShort> GetNominalAccounts(ObjectID oidLedger, ProfitEnum profit)
		{
			return ObjectStore.GetAll<NominalLedgerItemShort>(a => a.mOidLedger == oidLedger
				&& (profit == ProfitEnum.EVERYONE || a.mProfit == (profit == ProfitEnum.PROFIT)))
				.OrderBy(a => (string)a.mCode, StringComparer.Ordinal).ToList();
		}

		/// <summary>The ledger's account of that code; a VException when the ledger has none.</summary>
		public static NominalLedgerItemShort GetNominalAccountByCode(NominalLedger ledger, VString code)
		{
			string text = code;
			NominalLedgerItemShort account = GetNominalAccounts(ledger.GetObjectID(), ProfitEnum.EVERYONE)
				.FirstOrDefault(a => string.Equals(a.mCode, text, StringComparison.OrdinalIgnoreCase));
			if (account == null)
				throw new VException("NominalLedger", "The account '" + text + "' doesn't exist.", 2);
			return account;
		}

		/// <summary>The stored account of that oid, or null.</summary>
		public static NominalLedgerItemShort GetNominalLedgerItemShort(string oid)
		{
			return ObjectStore.Get<NominalLedgerItemShort>(oid);
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(GetStoreOid());
		}

		public ObjectID GetOidLedger()
		{
			return mOidLedger;
		}

		public VString GetCode()
		{
			return mCode;
		}

		public VString GetDescription()
		{
			return mDescription;
		}

		/// <summary>The account's short name (its description when it has none).</summary>
		public VString GetShortname()
		{
			return mShortName.IsEmpty() ? mDescription : mShortName;
		}

		public LocalizedString GetLocalizedDescription()
		{
			return new LocalizedString(mDescription);
		}

		/// <summary>True for the same stored account.</summary>
		public bool IsEqual(NominalLedgerItemShort other)
		{
			return other != null && other.GetStoreOid() == GetStoreOid();
		}

		public bool IsProfit()
		{
			return mProfit;
		}

		/// <summary>True when postings on the account carry a quantity (a unit is set for it).</summary>
		public bool HasQuantity()
		{
			return GetQuantity().GetQuantityUnit() != null;
		}

		/// <summary>The quantity the account's postings carry (its unit).</summary>
		public NominalLedgerItemQuantity GetQuantity()
		{
			return new NominalLedgerItemQuantity(FrameworkWrapper.QuantityUnit.GetQuantityUnit(mOidQuantityUnit));
		}

		/// <summary>True when the account keeps open items (its debit and credit lines are allocated against each other).</summary>
		public bool IsOpenItemManagement()
		{
			return mOpenItemManagement;
		}

		public void Dispose()
		{
		}
	}
}
