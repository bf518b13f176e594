/*
 * Holds a company's fixed-asset accounting setup and checks it before storing. Complex parts are
 * copied both when read and when set, so a caller changes the setup only by setting a property.
 * Offset accounts are kept as store oid strings and resolved through ObjectStore on every read.
 * Commit ties the setup to a company, refuses a second setup for that company, runs every check
 * and only then commits. Reload and the copy constructor both fill the fields through CopyFrom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using FrameworkWrapper;
using NomledgerWrapper;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// A company's setup of fixed-asset accounting (at most one per company): currencies and ledger
	/// (<see cref="AssetaccountingSetupShort"/>), offset accounts for acquisitions and disposals (each list with
	/// one standard account), the asset transfer account, the asset number allocation, depreciation options and
	/// the other settings of the asset views.
	/// </summary>
	public class AssetaccountingSetup : StoreRecord, IDisposable
	{
		/// <summary>
		/// Set only by Commit, from the company passed to it.
		/// </summary>
		private ObjectID mOidCompany = new ObjectID();
		private string mNote = "";
		private AssetaccountingSetupShort mShort = new AssetaccountingSetupShort();
		private bool mIndirDeprValuationAcc;
		private bool mSpecialDepr;
		private bool mPerformRelatedDepr;
		private bool mImputedInterests;
		private bool mCheckCostCentre;
		private bool mAssetCodeChangable;
		private bool mScannerInventory;
		private decimal mInventoryCompany;
		private bool mAnalysisCodeSplit;
		private AnalysisCodeTable mAnalysisCodeSplitTable;
		private CostCentreValidationEnum mCCValidation;
		private bool mSearchCaseInsensitive;
		private bool mPostTextToAsset;
		private bool mNewAdditionOffsetAccount;
		/// <summary>
		/// The acquisition offset accounts, kept as store oids; the list order is kept.
		/// </summary>
		private List<string> mNewAddOffsetAccounts = new List<string>();
		/// <summary>
		/// The store oid of the standard acquisition account; empty means there is none.
		/// </summary>
		private string mNewAdditionOffsAcc = "";
		private bool mDisposalOffsetAccount;
		private List<string> mDisposalOffsetAccounts = new List<string>();
		private string mDisposalOffsAcc = "";
		/// <summary>
		/// The asset transfer account's oid; it has no list and therefore no standard rule.
		/// </summary>
		private string mAssetTransferOffsAcc = "";
		private OverallNumberAllocationEnum mNumberAllocation;
		/// <summary>
		/// Commit clears this unless number allocation is automatic.
		/// </summary>
		private AutomaticNumber mAutomaticNumber;

		public AssetaccountingSetup()
		{
		}

		public AssetaccountingSetup(AssetaccountingSetup other)
		{
			CopyFrom(other);
		}

		private void CopyFrom(AssetaccountingSetup other)
		{
			// Keeps the store oid, so the copy and the original return the same GetStoreOid.
			mOid = other.GetStoreOid();
			mOidCompany = new ObjectID(other.mOidCompany);
			mNote = other.mNote;
			mShort = new AssetaccountingSetupShort(other.mShort);
			mIndirDeprValuationAcc = other.mIndirDeprValuationAcc;
			mSpecialDepr = other.mSpecialDepr;
			mPerformRelatedDepr = other.mPerformRelatedDepr;
			mImputedInterests = other.mImputedInterests;
			mCheckCostCentre = other.mCheckCostCentre;
			mAssetCodeChangable = other.mAssetCodeChangable;
			mScannerInventory = other.mScannerInventory;
			mInventoryCompany = other.mInventoryCompany;
			mAnalysisCodeSplit = other.mAnalysisCodeSplit;
			// The table and the number range are copied only when present; a null value stays
			// null.
			mAnalysisCodeSplitTable = other.mAnalysisCodeSplitTable == null ? null : new AnalysisCodeTable(other.mAnalysisCodeSplitTable);
			mCCValidation = other.mCCValidation;
			mSearchCaseInsensitive = other.mSearchCaseInsensitive;
			mPostTextToAsset = other.mPostTextToAsset;
			mNewAdditionOffsetAccount = other.mNewAdditionOffsetAccount;
			// New lists keep later edits on one object from reaching the other.
			mNewAddOffsetAccounts = new List<string>(other.mNewAddOffsetAccounts);
			mNewAdditionOffsAcc = other.mNewAdditionOffsAcc;
			mDisposalOffsetAccount = other.mDisposalOffsetAccount;
			mDisposalOffsetAccounts = new List<string>(other.mDisposalOffsetAccounts);
			mDisposalOffsAcc = other.mDisposalOffsAcc;
			mAssetTransferOffsAcc = other.mAssetTransferOffsAcc;
			mNumberAllocation = other.mNumberAllocation;
			mAutomaticNumber = other.mAutomaticNumber == null ? null : new AutomaticNumber(other.mAutomaticNumber);
		}

		/// <summary>The company's setups (none or one).</summary>
		public static List<AssetaccountingSetup> GetAssetaccountingSetups(CompanyShort company)
		{
			ObjectID oid = new ObjectID(company.ObjectID);
			// Returns every stored setup of the company; Commit keeps that to at most one.
			return ObjectStore.GetAll<AssetaccountingSetup>(s => s.mOidCompany == oid);
		}

		/// <summary>The company's setup valid at that date; a VException when the company has none.</summary>
		public static AssetaccountingSetup GetAssetaccountingSetup(CompanyShort company, DateTime date)
		{
			// Takes the first setup found, and no setup at all throws code 1.
			AssetaccountingSetup setup = GetAssetaccountingSetups(company).FirstOrDefault();
			if (setup == null)
				throw new VException("AssetaccountingSetup", "There is no asset accounting setup for company '" + company.Code + "'.", 1);
			return setup;
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		/// <summary>Reads the stored setup again (a VException when it was deleted meanwhile).</summary>
		public void Reload()
		{
			// CopyFrom overwrites every field, so changes not yet committed are lost.
			AssetaccountingSetup stored = ObjectStore.Get<AssetaccountingSetup>(GetStoreOid());
			if (stored == null)
				throw new VException("AssetaccountingSetup", "The asset accounting setup doesn't exist any more.", 2);
			CopyFrom(stored);
		}

		/// <summary>Checks the setup and stores it as the company's one setup.</summary>
		public void Commit(CompanyShort company)
		{
			// The company is set before the uniqueness check so that the predicate compares
			// against this company; it stays set even when a later check throws.
			mOidCompany = new ObjectID(company.ObjectID);
			string oid = GetStoreOid();
			// The setup's own oid is left out, so committing it again succeeds, while a second
			// setup for the same company throws code 3.
			if (ObjectStore.GetAll<AssetaccountingSetup>(s => s.mOidCompany == mOidCompany && s.GetStoreOid() != oid).Count > 0)
				throw new VException("AssetaccountingSetup", "Company '" + company.Code + "' already has an asset accounting setup.", 3);
			// The short part is checked first because CheckAccounts compares each account with its
			// ledger.
			mShort.Check();
			CheckAccounts(mNewAddOffsetAccounts, mNewAdditionOffsAcc, "acquisitions");
			CheckAccounts(mDisposalOffsetAccounts, mDisposalOffsAcc, "disposals");
			// An empty list means only the ledger rule applies to the transfer account.
			CheckAccounts(new List<string>(), mAssetTransferOffsAcc, "asset transfers");
			// A non-automatic allocation drops the number range, while an automatic one needs a
			// range that passes its own Check (code 7 when missing).
			if (mNumberAllocation != OverallNumberAllocationEnum.AUTOMATIC)
				mAutomaticNumber = null;
			else if (mAutomaticNumber == null)
				throw new VException("AssetaccountingSetup", "Please enter the automatic number range.", 7);
			else
				mAutomaticNumber.Check();
			// Reached only when every check above has passed.
			ObjectStore.Commit(this);
		}

		/// <summary>
		/// Every account must be a balance-sheet account of the setup's ledger and stand once in its list; a
		/// list with accounts has its standard account among them.
		/// </summary>
		private void CheckAccounts(List<string> accounts, string standard, string purpose)
		{
			// Empty oids are skipped, so an empty standard passes this loop.
			foreach (string oid in accounts.Concat(new[] { standard }).Where(a => a.Length != 0))
			{
				NominalLedgerItemShort account = ObjectStore.Get<NominalLedgerItemShort>(oid);
				// Code 4 is thrown for an account that isn't found, a profit account, or an
				// account from another ledger.
				if (account == null || account.IsProfit() || account.GetOidLedger() != mShort.GetOidLedger())
					throw new VException("AssetaccountingSetup", "The offset accounts for " + purpose + " must be balance sheet accounts of the nominal ledger.", 4);
			}
			// Only the list is checked for duplicates; for example, [A, B, A] gives 2 distinct
			// against 3 and throws code 5.
			if (accounts.Distinct().Count() != accounts.Count)
				throw new VException("AssetaccountingSetup", "An offset account for " + purpose + " is listed twice.", 5);
			// A non-empty list needs its standard among its entries, otherwise code 6 follows, and
			// an empty standard fails as well; an empty list accepts any standard.
			if (accounts.Count > 0 && !accounts.Contains(standard))
				throw new VException("AssetaccountingSetup", "Please mark one of the offset accounts for " + purpose + " as standard.", 6);
		}

		/// <summary>Deletes the company's stored setup.</summary>
		public void Delete(CompanyShort company)
		{
			// The company's ObjectID must equal the stored company oid as text, otherwise code 8
			// is thrown.
			if (company.ObjectID != mOidCompany.ToString())
				throw new VException("AssetaccountingSetup", "The asset accounting setup belongs to another company.", 8);
			ObjectStore.Delete(this);
		}

		public string Note
		{
			get { return mNote; }
			// Null is stored as an empty string.
			set { mNote = value ?? ""; }
		}

		/// <summary>The currencies and the ledger (a copy; set it back to change them).</summary>
		public AssetaccountingSetupShort AssetaccountingSetupShort
		{
			get { return new AssetaccountingSetupShort(mShort); }
			// The value is copied on set too, so later edits to the caller's object are not
			// applied.
			set { mShort = new AssetaccountingSetupShort(value); }
		}

		public bool IsIndirDeprValuationAcc
		{
			get { return mIndirDeprValuationAcc; }
			set { mIndirDeprValuationAcc = value; }
		}

		public bool IsSpecialDepr
		{
			get { return mSpecialDepr; }
			set { mSpecialDepr = value; }
		}

		public bool IsPerformRelatedDepr
		{
			get { return mPerformRelatedDepr; }
			set { mPerformRelatedDepr = value; }
		}

		public bool IsImputedInterests
		{
			get { return mImputedInterests; }
			set { mImputedInterests = value; }
		}

		public bool CheckCostCentre
		{
			get { return mCheckCostCentre; }
			set { mCheckCostCentre = value; }
		}

		public bool AssetCodeChangable
		{
			get { return mAssetCodeChangable; }
			set { mAssetCodeChangable = value; }
		}

		public bool ScannerInventory
		{
			get { return mScannerInventory; }
			set { mScannerInventory = value; }
		}

		public decimal InventoryCompany
		{
			get { return mInventoryCompany; }
			set { mInventoryCompany = value; }
		}

		public bool AnalysisCodeSplit
		{
			get { return mAnalysisCodeSplit; }
			set { mAnalysisCodeSplit = value; }
		}

		public bool HasAnalysisCodeSplitTable
		{
			get { return mAnalysisCodeSplitTable != null; }
		}

		/// <summary>The analysis code table assets are split by, or null; setting null removes it.</summary>
		public AnalysisCodeTable AnalysisCodeSplitTable
		{
			get { return mAnalysisCodeSplitTable == null ? null : new AnalysisCodeTable(mAnalysisCodeSplitTable); }
			// Both directions copy, and null is passed through as null.
			set { mAnalysisCodeSplitTable = value == null ? null : new AnalysisCodeTable(value); }
		}

		public CostCentreValidationEnum CCValidation
		{
			get { return mCCValidation; }
			set { mCCValidation = value; }
		}

		public bool SearchCaseInsensitive
		{
			get { return mSearchCaseInsensitive; }
			set { mSearchCaseInsensitive = value; }
		}

		public bool IsPostTextToAsset
		{
			get { return mPostTextToAsset; }
			set { mPostTextToAsset = value; }
		}

		public bool IsNewAdditionOffsetAccount
		{
			get { return mNewAdditionOffsetAccount; }
			set { mNewAdditionOffsetAccount = value; }
		}

		/// <summary>The offset accounts for acquisitions (a new list each time).</summary>
		public List<NominalLedgerItemShort> NewAddOffsetAccounts
		{
			get { return Accounts(mNewAddOffsetAccounts); }
			// Keeps the store oid of each account in list order, and a null list becomes an empty
			// one.
			set { mNewAddOffsetAccounts = Oids(value); }
		}

		public bool HasNewAdditionOffsAcc
		{
			// True only when the oid is non-empty and the account is still found in the store.
			get { return Account(mNewAdditionOffsAcc) != null; }
		}

		/// <summary>The standard offset account for acquisitions, or null.</summary>
		public NominalLedgerItemShort NewAdditionOffsAcc
		{
			get { return Account(mNewAdditionOffsAcc); }
			// Null clears the account, just like ClearNewAdditionOffsAcc.
			set { mNewAdditionOffsAcc = value == null ? "" : value.GetStoreOid(); }
		}

		public void ClearNewAdditionOffsAcc()
		{
			mNewAdditionOffsAcc = "";
		}

		public bool IsDisposalOffsetAccount
		{
			get { return mDisposalOffsetAccount; }
			set { mDisposalOffsetAccount = value; }
		}

		/// <summary>The offset accounts for disposals (a new list each time).</summary>
		public List<NominalLedgerItemShort> DisposalOffsetAccounts
		{
			get { return Accounts(mDisposalOffsetAccounts); }
			set { mDisposalOffsetAccounts = Oids(value); }
		}

		public bool HasDisposalOffsAcc
		{
			get { return Account(mDisposalOffsAcc) != null; }
		}

		/// <summary>The standard offset account for disposals, or null.</summary>
		public NominalLedgerItemShort DisposalOffsAcc
		{
			get { return Account(mDisposalOffsAcc); }
			// Null clears the account, just like ClearDisposalOffsAcc.
			set { mDisposalOffsAcc = value == null ? "" : value.GetStoreOid(); }
		}

		public void ClearDisposalOffsAcc()
		{
			mDisposalOffsAcc = "";
		}

		public bool HasAssetTransferOffsAcc
		{
			get { return Account(mAssetTransferOffsAcc) != null; }
		}

		/// <summary>The intermediate account of asset transfers, or null.</summary>
		public NominalLedgerItemShort AssetTransferOffsAcc
		{
			get { return Account(mAssetTransferOffsAcc); }
			// Null clears the account, just like ClearAssetTransferOffsAcc.
			set { mAssetTransferOffsAcc = value == null ? "" : value.GetStoreOid(); }
		}

		public void ClearAssetTransferOffsAcc()
		{
			mAssetTransferOffsAcc = "";
		}

		public OverallNumberAllocationEnum NumberAllocation
		{
			get { return mNumberAllocation; }
			set { mNumberAllocation = value; }
		}

		public bool HasAutomaticNumber
		{
			get { return mAutomaticNumber != null; }
		}

		/// <summary>The automatic number range (a copy), or null; setting null removes it.</summary>
		public AutomaticNumber AutomaticNumber
		{
			get { return mAutomaticNumber == null ? null : new AutomaticNumber(mAutomaticNumber); }
			// A range set here is still dropped by Commit unless NumberAllocation is AUTOMATIC.
			set { mAutomaticNumber = value == null ? null : new AutomaticNumber(value); }
		}

		private static NominalLedgerItemShort Account(string oid)
		{
			// An empty oid gives null without a store lookup.
			return oid.Length == 0 ? null : ObjectStore.Get<NominalLedgerItemShort>(oid);
		}

		private static List<NominalLedgerItemShort> Accounts(List<string> oids)
		{
			// Accounts no longer in the store are dropped, so the result can be shorter than the
			// stored oid list.
			return oids.Select(Account).Where(a => a != null).ToList();
		}

		private static List<string> Oids(List<NominalLedgerItemShort> accounts)
		{
			return accounts == null ? new List<string>() : accounts.Select(a => a.GetStoreOid()).ToList();
		}

		/// <summary>
		/// Empty; it lets callers use the setup in a using block.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
