using System;
using System.Collections.Generic;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelCompassignmentWrapper
{
	/// <summary>
	/// One history slice of a payroll company: the company's root (<see cref="PCompanyRoot"/>, no history) and
	/// its data valid from a day, entered on a day (effective from). Saving a slice again keeps the old one as
	/// replaced, so the complete history shows every entry; the current values are the slices not replaced.
	/// </summary>
	public class CCompanyFoundation : StoreRecord, IDisposable
	{
		private string mOidPCompanyRoot = "";
		private VDate mValidFrom = new VDate("");
		private VDate mEffectiveFrom = new VDate("");
		private bool mReplaced;
		private CompanyFoundation mCompanyFoundation = new CompanyFoundation();
		private List<CompanyContact> mContacts = new List<CompanyContact>();
		private List<Note> mNotes = new List<Note>();
		private List<AttributiveCompany> mAttributiveCompanys = new List<AttributiveCompany>();
		[NonSerialized]
		private PCompanyRoot mPCompanyRoot;

		public CCompanyFoundation()
		{
		}

		public CCompanyFoundation(CCompanyFoundation other)
		{
			mOid = other.mOid;
			mOidPCompanyRoot = other.mOidPCompanyRoot;
			mValidFrom = new VDate(other.mValidFrom);
			mEffectiveFrom = new VDate(other.mEffectiveFrom);
			mReplaced = other.mReplaced;
			mCompanyFoundation = new CompanyFoundation(other.mCompanyFoundation);
			mContacts = other.mContacts.ConvertAll(c => new CompanyContact(c));
			mNotes = other.mNotes.ConvertAll(n => new Note(n));
			mAttributiveCompanys = other.mAttributiveCompanys.ConvertAll(a => new AttributiveCompany(a));
			mPCompanyRoot = other.mPCompanyRoot == null ? null : new PCompanyRoot(other.mPCompanyRoot);
		}

		/// <summary>True while the company is not stored yet.</summary>
		public bool IsNew()
		{
			return mOidPCompanyRoot.Length == 0;
		}

		public VDate GetValidFrom()
		{
			return mValidFrom;
		}

		public void SetValidFrom(VDate validFrom)
		{
			mValidFrom = new VDate(validFrom);
		}

		/// <summary>The valid-from day as entered (the same day: slices are kept by day).</summary>
		public VDate GetInternalValidFrom()
		{
			return mValidFrom;
		}

		/// <summary>The day the slice was entered.</summary>
		public VDate GetEffectiveFrom()
		{
			return mEffectiveFrom;
		}

		/// <summary>True when a later entry replaced this slice.</summary>
		public bool IsReplaced()
		{
			return mReplaced;
		}

		public CompanyFoundation GetCompanyFoundation()
		{
			return mCompanyFoundation;
		}

		public void SetCompanyFoundation(CompanyFoundation companyFoundation)
		{
			mCompanyFoundation = new CompanyFoundation(companyFoundation);
		}

		/// <summary>The company's root (a new one for a new company).</summary>
		public PCompanyRoot GetPCompanyRoot()
		{
			if (mPCompanyRoot == null)
				mPCompanyRoot = (mOidPCompanyRoot.Length > 0 ? ObjectStore.Get<PCompanyRoot>(mOidPCompanyRoot) : null) ?? new PCompanyRoot();
			return mPCompanyRoot;
		}

		public void SetPCompanyRoot(PCompanyRoot root)
		{
			mPCompanyRoot = new PCompanyRoot(root);
		}

		public List<CompanyContact> GetContacts()
		{
			return mContacts;
		}

		public void SetContacts(List<CompanyContact> contacts)
		{
			mContacts = new List<CompanyContact>(contacts);
		}

		public List<Note> GetNotes()
		{
			return mNotes;
		}

		public void SetNotes(List<Note> notes)
		{
			mNotes = new List<Note>(notes);
		}

		public List<AttributiveCompany> GetAttributiveCompanys()
		{
			return mAttributiveCompanys;
		}

		public void SetAttributiveCompanys(List<AttributiveCompany> attributiveCompanys)
		{
			mAttributiveCompanys = new List<AttributiveCompany>(attributiveCompanys);
		}

		/// <summary>
		/// The slice of the company (root oid) valid on validDay among those entered up to effectiveDay:
		/// the latest valid-from day not after validDay, of that day the latest entry.
		/// </summary>
		public static CCompanyFoundation GetObjectFromObjectId(string oidRoot, VDate effectiveDay, VDate validDay)
		{
			CCompanyFoundation found = null;
			foreach (CCompanyFoundation slice in ObjectStore.GetAll<CCompanyFoundation>(s => s.mOidPCompanyRoot == oidRoot))
			{
				if (slice.mEffectiveFrom > effectiveDay || slice.mValidFrom > validDay)
					continue;
				if (found == null || slice.mValidFrom > found.mValidFrom
					|| (slice.mValidFrom == found.mValidFrom && (slice.mEffectiveFrom > found.mEffectiveFrom
						|| (slice.mEffectiveFrom == found.mEffectiveFrom && found.mReplaced))))
					found = slice;
			}
			if (found == null)
				throw new VException("PersonnelCompassignmentWrapper", "The company is not valid on " + validDay + ".", 0);
			return found;
		}

		/// <summary>The slice of the company with that key (see <see cref="GetObjectFromObjectId"/>).</summary>
		public static CCompanyFoundation GetObjectByKey(string key, VDate effectiveDay, VDate validDay)
		{
			PCompanyRoot root = ObjectStore.GetAll<PCompanyRoot>(r => r.GetPCompanyKey() == key).Find(r => true);
			if (root == null)
				throw new VException("PersonnelCompassignmentWrapper", "There is no company with the key " + key + ".", 0);
			return GetObjectFromObjectId(root.GetObjectID(), effectiveDay, validDay);
		}

		/// <summary>The slice of every company valid today (companies not yet valid are left out).</summary>
		public static List<CCompanyFoundation> GetCurrents()
		{
			List<CCompanyFoundation> result = new List<CCompanyFoundation>();
			foreach (PCompanyRoot root in ObjectStore.GetAll<PCompanyRoot>())
			{
				try
				{
					result.Add(GetObjectFromObjectId(root.GetObjectID(), VDate.MAXDATE, VDate.Today()));
				}
				catch (VException)
				{
				}
			}
			result.Sort((a, b) => string.CompareOrdinal(a.GetPCompanyRoot().GetPCompanyKey(), b.GetPCompanyRoot().GetPCompanyKey()));
			return result;
		}

		/// <summary>The company's slices by valid-from day: the current values only, or every entry (complete).</summary>
		public static List<CCompanyFoundation> GetHistory(string oidRoot, bool complete)
		{
			List<CCompanyFoundation> result = ObjectStore.GetAll<CCompanyFoundation>(s => s.mOidPCompanyRoot == oidRoot && (complete || !s.mReplaced));
			result.Sort((a, b) => a.mValidFrom != b.mValidFrom ? a.mValidFrom.CompareTo(b.mValidFrom) : a.mEffectiveFrom.CompareTo(b.mEffectiveFrom));
			return result;
		}

		/// <summary>
		/// Stores the company: the key is required and unique; the root is stored, the slice is stored as a new
		/// entry of today, and the current slice of the same valid-from day becomes replaced.
		/// </summary>
		public void Commit()
		{
			PCompanyRoot root = GetPCompanyRoot();
			if (root.GetPCompanyKey().Trim().Length == 0)
				throw new VException("PersonnelCompassignmentWrapper", "Please enter the company key.", 1);
			if (mValidFrom.IsEmpty())
				throw new VException("PersonnelCompassignmentWrapper", "Please enter the valid-from day.", 1);
			if (ObjectStore.GetAll<PCompanyRoot>(r => r.GetPCompanyKey() == root.GetPCompanyKey() && r.GetObjectID() != root.GetObjectID()).Count > 0)
				throw new VException("PersonnelCompassignmentWrapper", "The company key " + root.GetPCompanyKey() + " is already used.", 1);
			ObjectStore.Commit(root);
			List<StoreRecord> records = new List<StoreRecord>();
			foreach (CCompanyFoundation old in ObjectStore.GetAll<CCompanyFoundation>(s => s.mOidPCompanyRoot == root.GetObjectID() && !s.mReplaced && s.mValidFrom == mValidFrom))
			{
				old.mReplaced = true;
				records.Add(old);
			}
			mOidPCompanyRoot = root.GetObjectID();
			mOid = "";
			mReplaced = false;
			mEffectiveFrom = VDate.Today();
			records.Add(this);
			ObjectStore.Commit(records.ToArray());
		}

		/// <summary>Deletes the company: its root and every slice.</summary>
		public void Delete()
		{
			List<StoreRecord> records = new List<StoreRecord>(ObjectStore.GetAll<CCompanyFoundation>(s => s.mOidPCompanyRoot == mOidPCompanyRoot));
			records.Add(GetPCompanyRoot());
			ObjectStore.Delete(records.ToArray());
		}

		public void Dispose()
		{
		}
	}
}
