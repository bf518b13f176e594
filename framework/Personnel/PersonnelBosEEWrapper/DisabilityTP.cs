/*
 * Keeps one time slice of a severe-disability record in the object store, tracked on two axes: the
 * day it is valid from, and the span of moments during which it was the entered state.
 * SetNewVersion turns a copy into a fresh, open slice of the same root, and SetEffectiveUntil
 * closes the slice it supersedes. IsCurrent and IsEffectiveAt answer questions against that span.
 * The employee's master data fields are filled by FillMasterData. Date getters and setters pass
 * new VDate objects rather than the fields themselves.
 */
using System;
using BaseWrapper;
using PersonnelGlobalWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// One history slice of a severe-disability record: the proof and counting data valid from a day, as entered
	/// at one moment (effective from) until a later correction superseded it (effective until). The employee's
	/// master data beside it is read from the employee's records when the slice is loaded, not stored with it.
	/// Copies keep its oid.
	/// </summary>
	public class DisabilityTP : StoreRecord
	{
		/// <summary>The effective-until moment of a slice no correction has superseded.</summary>
		private static readonly DateTime OPEN = new DateTime(9999, 12, 31);
		/// <summary>
		/// Oid shared by all slices of one record; SetNewVersion sets it on each new slice.
		/// </summary>
		private string mOidRoot = "";
		private VDate mValidFrom = new VDate("");
		/// <summary>
		/// Together with mEffectiveUntil this forms a half-open span: the slice is effective from
		/// this moment up to, but not including, the until moment.
		/// </summary>
		private DateTime mEffectiveFrom;
		/// <summary>
		/// Starts open, so a new slice counts as current until something closes it.
		/// </summary>
		private DateTime mEffectiveUntil = OPEN;
		private string mIdCardNumber = "";
		private PersonGroupDisabilityEnum mPersonGroupDisability;
		private OfficeEnum mIssueOfficeOfProof;
		private string mLevelOfDisability = "";
		private string mDomicileOffice = "";
		private VDate mProofValidFrom = new VDate("");
		private VDate mProofValidUntil = new VDate("");
		private VDate mDiccontinuationHeS = new VDate("");
		private VDate mStartOfEducation = new VDate("");
		private VDate mEndOfEducation = new VDate("");
		private bool mWorkingPlaceCollective;
		private bool mWorkingPlaceOfApprentice;
		private bool mWorkingPlaceOfParagraph73;
		private WorkingTimeEnum mWorkingTime;
		private string mNoticeOfAdmission = "";
		/// <summary>
		/// These master data fields are not written to the store; they hold only what
		/// FillMasterData or the copy constructor put in.
		/// </summary>
		[NonSerialized]
		private string mStdCompanyNumber = "";
		[NonSerialized]
		private SexEnum mSex;
		[NonSerialized]
		private VDate mDateOfBirth = new VDate("");
		[NonSerialized]
		private string mDomicile = "";
		[NonSerialized]
		private VDate mDateOfEntry = new VDate("");
		[NonSerialized]
		private VDate mDateOfWithDrawal = new VDate("");
		[NonSerialized]
		private string mOccupationKey = "";
		[NonSerialized]
		private string mOccupationDesignation = "";

		public DisabilityTP()
		{
		}

		public DisabilityTP(DisabilityTP other)
		{
			// The copy keeps the oid and the root, so stored unchanged it would stand for the same
			// slice; SetNewVersion is the step that detaches it.
			mOid = other.mOid;
			mOidRoot = other.mOidRoot;
			mValidFrom = new VDate(other.mValidFrom);
			mEffectiveFrom = other.mEffectiveFrom;
			mEffectiveUntil = other.mEffectiveUntil;
			mIdCardNumber = other.mIdCardNumber;
			mPersonGroupDisability = other.mPersonGroupDisability;
			mIssueOfficeOfProof = other.mIssueOfficeOfProof;
			mLevelOfDisability = other.mLevelOfDisability;
			mDomicileOffice = other.mDomicileOffice;
			mProofValidFrom = new VDate(other.mProofValidFrom);
			mProofValidUntil = new VDate(other.mProofValidUntil);
			mDiccontinuationHeS = new VDate(other.mDiccontinuationHeS);
			mStartOfEducation = new VDate(other.mStartOfEducation);
			mEndOfEducation = new VDate(other.mEndOfEducation);
			mWorkingPlaceCollective = other.mWorkingPlaceCollective;
			mWorkingPlaceOfApprentice = other.mWorkingPlaceOfApprentice;
			mWorkingPlaceOfParagraph73 = other.mWorkingPlaceOfParagraph73;
			mWorkingTime = other.mWorkingTime;
			mNoticeOfAdmission = other.mNoticeOfAdmission;
			// The unstored master data is copied too, so a copy of a filled slice keeps those
			// values.
			mStdCompanyNumber = other.mStdCompanyNumber;
			mSex = other.mSex;
			mDateOfBirth = new VDate(other.mDateOfBirth);
			mDomicile = other.mDomicile;
			mDateOfEntry = new VDate(other.mDateOfEntry);
			mDateOfWithDrawal = new VDate(other.mDateOfWithDrawal);
			mOccupationKey = other.mOccupationKey;
			mOccupationDesignation = other.mOccupationDesignation;
		}

		/// <summary>
		/// Makes this copy the new version of the record: a new slice of the root, valid from that day and
		/// effective from that moment on.
		/// </summary>
		internal void SetNewVersion(string oidRoot, VDate validFrom, DateTime now)
		{
			// Drops the oid the copy constructor took over, so the copy no longer names the slice
			// it came from.
			mOid = "";
			mOidRoot = oidRoot;
			mValidFrom = new VDate(validFrom);
			mEffectiveFrom = now;
			// The new slice is open; the slice it replaces must be closed separately through
			// SetEffectiveUntil.
			mEffectiveUntil = OPEN;
		}

		/// <summary>Ends the slice's effectiveness (a correction superseded it).</summary>
		internal void SetEffectiveUntil(DateTime moment)
		{
			// Given the moment the replacing slice starts, the two spans meet without gap or
			// overlap, since IsEffectiveAt excludes the until moment.
			mEffectiveUntil = moment;
		}

		/// <summary>Takes the employee's master data of that employment slice.</summary>
		internal void FillMasterData(EmployeeShort employee, Employment employment)
		{
			// Entry and withdrawal come from the employee and are taken even when no employment is
			// given.
			mDateOfEntry = employee.GetDateOfEntry();
			mDateOfWithDrawal = employee.GetDateOfWithDrawal();
			// Without an employment, the remaining master data fields keep whatever they held
			// before.
			if (employment == null)
				return;
			mStdCompanyNumber = employment.GetStdCompanyNumber();
			mSex = employment.GetSex();
			mDateOfBirth = employment.GetDateOfBirth();
			mDomicile = employment.GetDomicile();
			mOccupationKey = employment.GetOccupationKey();
			mOccupationDesignation = employment.GetOccupationDesignation();
		}

		internal string GetOidRoot()
		{
			return mOidRoot;
		}

		internal VDate GetValidFrom()
		{
			// Returns a new VDate, not the field itself, like the other date getters.
			return new VDate(mValidFrom);
		}

		internal DateTime GetEffectiveFromMoment()
		{
			return mEffectiveFrom;
		}

		internal DateTime GetEffectiveUntilMoment()
		{
			return mEffectiveUntil;
		}

		/// <summary>True while no correction has superseded the slice.</summary>
		internal bool IsCurrent()
		{
			// Only the OPEN value, or a later one, counts as current; any earlier until moment
			// means the slice was superseded.
			return mEffectiveUntil >= OPEN;
		}

		/// <summary>True when the slice was the entered state at that moment.</summary>
		internal bool IsEffectiveAt(DateTime moment)
		{
			// Take a slice effective from 1 March 08:00 until 5 March 10:00. At 5 March 09:59 this
			// is true, at 5 March 10:00 false, and the slice that replaced it is true from that
			// moment.
			return mEffectiveFrom <= moment && moment < mEffectiveUntil;
		}

		public string GetIdCardNumber()
		{
			return mIdCardNumber;
		}

		public void SetIdCardNumber(string value)
		{
			// Null becomes an empty string, as in the other text setters.
			mIdCardNumber = value ?? "";
		}

		public PersonGroupDisabilityEnum GetPersonGroupDisability()
		{
			return mPersonGroupDisability;
		}

		public void SetPersonGroupDisability(PersonGroupDisabilityEnum value)
		{
			mPersonGroupDisability = value;
		}

		public OfficeEnum GetIssueOfficeOfProof()
		{
			return mIssueOfficeOfProof;
		}

		public void SetIssueOfficeOfProof(OfficeEnum value)
		{
			mIssueOfficeOfProof = value;
		}

		public string GetLevelOfDisability()
		{
			return mLevelOfDisability;
		}

		public void SetLevelOfDisability(string value)
		{
			mLevelOfDisability = value ?? "";
		}

		public string GetDomicileOffice()
		{
			return mDomicileOffice;
		}

		public void SetDomicileOffice(string value)
		{
			mDomicileOffice = value ?? "";
		}

		public VDate GetProofValidFrom()
		{
			return new VDate(mProofValidFrom);
		}

		public void SetProofValidFrom(VDate value)
		{
			// Stores a new VDate built from the argument rather than the caller's object.
			mProofValidFrom = new VDate(value);
		}

		public VDate GetProofValidUntil()
		{
			return new VDate(mProofValidUntil);
		}

		public void SetProofValidUntil(VDate value)
		{
			mProofValidUntil = new VDate(value);
		}

		public VDate GetDiccontinuationHeS()
		{
			return new VDate(mDiccontinuationHeS);
		}

		public void SetDiccontinuationHeS(VDate value)
		{
			mDiccontinuationHeS = new VDate(value);
		}

		public VDate GetStartOfEducation()
		{
			return new VDate(mStartOfEducation);
		}

		public void SetStartOfEducation(VDate value)
		{
			mStartOfEducation = new VDate(value);
		}

		public VDate GetEndOfEducation()
		{
			return new VDate(mEndOfEducation);
		}

		public void SetEndOfEducation(VDate value)
		{
			mEndOfEducation = new VDate(value);
		}

		public bool GetWorkingPlaceCollective()
		{
			return mWorkingPlaceCollective;
		}

		public void SetWorkingPlaceCollective(bool value)
		{
			mWorkingPlaceCollective = value;
		}

		public bool GetWorkingPlaceOfApprentice()
		{
			return mWorkingPlaceOfApprentice;
		}

		public void SetWorkingPlaceOfApprentice(bool value)
		{
			mWorkingPlaceOfApprentice = value;
		}

		public bool GetWorkingPlaceOfParagraph73()
		{
			return mWorkingPlaceOfParagraph73;
		}

		public void SetWorkingPlaceOfParagraph73(bool value)
		{
			mWorkingPlaceOfParagraph73 = value;
		}

		public WorkingTimeEnum GetWorkingTime()
		{
			return mWorkingTime;
		}

		public void SetWorkingTime(WorkingTimeEnum value)
		{
			mWorkingTime = value;
		}

		public string GetNoticeOfAdmission()
		{
			return mNoticeOfAdmission;
		}

		public void SetNoticeOfAdmission(string value)
		{
			mNoticeOfAdmission = value ?? "";
		}

		/// <summary>
		/// The master data getters return only what FillMasterData or the copy constructor set.
		/// </summary>
		public string GetStdCompanyNumber()
		{
			return mStdCompanyNumber;
		}

		public SexEnum GetSex()
		{
			return mSex;
		}

		public VDate GetDateOfBirth()
		{
			return new VDate(mDateOfBirth);
		}

		public string GetDomicile()
		{
			return mDomicile;
		}

		public VDate GetDateOfEntry()
		{
			return new VDate(mDateOfEntry);
		}

		public VDate GetDateOfWithDrawal()
		{
			return new VDate(mDateOfWithDrawal);
		}

		public string GetOccupationKey()
		{
			return mOccupationKey;
		}

		public string GetOccupationDesignation()
		{
			return mOccupationDesignation;
		}
	}
}
