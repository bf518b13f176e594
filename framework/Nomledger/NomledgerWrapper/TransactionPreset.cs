/*
 * Holds a company's posting template in memory and stores it through ObjectStore.
 * GetTransactionPresets reads every stored preset of the filter's company, or of all companies
 * when the filter's company id is empty, and sorts them by preset type and then by code ignoring
 * case. Callers fill the fields through the setters and add lines with AddEntry. They then call
 * Commit with the company for a new preset, or plain Commit for a preset already tied to a
 * company. Commit refuses an empty code, and a code that another preset of the same company
 * already uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// A posting template of a company: code, description, changeable flag, split type (amounts or
	/// percentages), preset type, tax type and its lines. The code is required and unique in the company.
	/// </summary>
	public class TransactionPreset : StoreRecord, IDisposable
	{
		/// <summary>
		/// The owning company. It stays empty until Commit(CompanyShort) sets it, and Commit's
		/// duplicate-code search compares other presets against it.
		/// </summary>
		private ObjectID mOidCompany = new ObjectID();
		private VString mCode = new VString();
		private VString mDescription = new VString();
		private bool mChangeable;
		private TransactionPresetSplitTypeEnum mSplitType;
		private TransactionPresetTypeEnum mTransactionPresetType;
		private TransactionPresetTaxTypeEnum mTaxType;
		/// <summary>
		/// The preset's lines. AddEntry puts a new NominalEntryPreset built from its argument into
		/// this list, not the argument itself.
		/// </summary>
		private List<NominalEntryPreset> mEntries = new List<NominalEntryPreset>();

		/// <summary>The presets the filter selects, by preset type and code.</summary>
		public static List<TransactionPreset> GetTransactionPresets(TransactionPresetFilter filter)
		{
			// An empty company id puts no limit on the query, so every company's presets are
			// returned.
			ObjectID company = filter.GetOidCompany();
			// Presets are ordered by type first, then by code ordinally ignoring case; for
			// example, codes "b", "A" and "C" of one type come out as A, b, C.
			return ObjectStore.GetAll<TransactionPreset>(p => company.IsEmpty() || p.mOidCompany == company)
				.OrderBy(p => p.mTransactionPresetType).ThenBy(p => (string)p.mCode, StringComparer.OrdinalIgnoreCase).ToList();
		}

		public bool IsNew()
		{
			return !IsStored();
		}

		public ObjectID GetOidCompany()
		{
			return mOidCompany;
		}

		public VString GetCode()
		{
			return mCode;
		}

		public void SetCode(VString code)
		{
			mCode = new VString(code);
		}

		public VString GetDescription()
		{
			return mDescription;
		}

		public void SetDescription(VString description)
		{
			mDescription = new VString(description);
		}

		public bool IsChangeable()
		{
			return mChangeable;
		}

		public void SetChangeable(bool changeable)
		{
			mChangeable = changeable;
		}

		public TransactionPresetSplitTypeEnum GetSplitType()
		{
			return mSplitType;
		}

		public void SetSplitType(TransactionPresetSplitTypeEnum splitType)
		{
			mSplitType = splitType;
		}

		public TransactionPresetTypeEnum GetTransactionPresetType()
		{
			return mTransactionPresetType;
		}

		public void SetTransactionPresetType(TransactionPresetTypeEnum presetType)
		{
			mTransactionPresetType = presetType;
		}

		public TransactionPresetTaxTypeEnum GetTaxType()
		{
			return mTaxType;
		}

		public void SetTaxType(TransactionPresetTaxTypeEnum taxType)
		{
			mTaxType = taxType;
		}

		public List<NominalEntryPreset> GetEntries()
		{
			// Returns the live list, so a caller that adds or removes items changes the preset's
			// lines directly.
			return mEntries;
		}

		public void RemoveAllEntries()
		{
			mEntries.Clear();
		}

		public void AddEntry(NominalEntryPreset entry)
		{
			mEntries.Add(new NominalEntryPreset(entry));
		}

		/// <summary>Stores a new preset as one of the company's.</summary>
		public void Commit(CompanyShort company)
		{
			// The company is set before the checks in Commit run, so the duplicate-code search
			// looks within this company.
			mOidCompany = new ObjectID(company.ObjectID);
			Commit();
		}

		/// <summary>Checks and stores the preset.</summary>
		public void Commit()
		{
			// An empty code is rejected with error number 1 before anything is looked up or
			// stored.
			if (mCode.IsEmpty())
				throw new VException("TransactionPreset", "Please enter a code for the preset.", 1);
			// The preset's own store id is left out of the search, so re-committing a stored
			// preset does not clash with itself.
			string oid = GetStoreOid();
			string code = mCode;
			// Codes compare ordinally ignoring case, so "CASH" clashes with "cash" in the same
			// company (error 2), while the same code in another company is allowed.
			if (ObjectStore.GetAll<TransactionPreset>(p => p.mOidCompany == mOidCompany && p.GetStoreOid() != oid
				&& string.Equals(p.mCode, code, StringComparison.OrdinalIgnoreCase)).Count > 0)
				throw new VException("TransactionPreset", "The code '" + code + "' is already used by another preset of this company.", 2);
			// The preset is stored only after both checks pass, so a thrown VException leaves the
			// store untouched.
			ObjectStore.Commit(this);
		}

		public void Delete()
		{
			ObjectStore.Delete(this);
		}

		public void Dispose()
		{
		}
	}
}
