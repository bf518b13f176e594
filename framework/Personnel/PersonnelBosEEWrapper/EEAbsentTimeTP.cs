/*
 * A stored version of an absence: its validity period, the moments it was entered and superseded,
 * and its payroll fields. Assign takes every field from another version, oid and root link
 * included, so a copy still names the version it came from. EEAbsentTime.Commit copies the edited
 * version, turns the copy into a new version with SetNewVersion, and closes the stored version it
 * corrects with SetEffectiveUntil. IsCurrent tells the two apart by comparing effective-until with
 * the open sentinel.
 */
using System;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// A version of an absence: its period (valid from/until) and payroll data, as entered at one moment
	/// (effective from) until a correction superseded it (effective until). Copies keep its oid.
	/// </summary>
	public class EEAbsentTimeTP : StoreRecord, IDisposable
	{
		/// <summary>The effective-until moment of a version no correction has superseded.</summary>
		private static readonly DateTime OPEN = new DateTime(9999, 12, 31);
		private string mOidRoot = "";
		private VDate mValidFrom = new VDate("");
		private VDate mValidUntil = new VDate("");
		private DateTime mEffectiveFrom;
		/// <summary>
		/// A fresh version starts open, so IsCurrent holds until SetEffectiveUntil records the
		/// moment it was superseded.
		/// </summary>
		private DateTime mEffectiveUntil = OPEN;
		private bool mPrintOnStatementOfEarnings;
		private VFixed mComparisonNet = new VFixed();
		private VFixed mStickPay = new VFixed();
		private bool mHalfLeaveDay;
		private VDate mDueDate = new VDate("");
		private VFixed mNumberOfHours = new VFixed();
		private VFixed mNumberOfWorkingHours = new VFixed();
		private TypeOfBirthEnum mTypeOfBirth;
		private string mAdditionalInfo = "";

		public EEAbsentTimeTP()
		{
		}

		public EEAbsentTimeTP(EEAbsentTimeTP other)
		{
			Assign(other);
		}

		public void Assign(EEAbsentTimeTP other)
		{
			// The oid is taken over, so a copy made for editing still points at the stored
			// version; Commit and ResetBo look that version up through it.
			mOid = other.mOid;
			mOidRoot = other.mOidRoot;
			mValidFrom = new VDate(other.mValidFrom);
			mValidUntil = new VDate(other.mValidUntil);
			mEffectiveFrom = other.mEffectiveFrom;
			mEffectiveUntil = other.mEffectiveUntil;
			mPrintOnStatementOfEarnings = other.mPrintOnStatementOfEarnings;
			mComparisonNet = new VFixed(other.mComparisonNet);
			mStickPay = new VFixed(other.mStickPay);
			mHalfLeaveDay = other.mHalfLeaveDay;
			mDueDate = new VDate(other.mDueDate);
			mNumberOfHours = new VFixed(other.mNumberOfHours);
			mNumberOfWorkingHours = new VFixed(other.mNumberOfWorkingHours);
			mTypeOfBirth = other.mTypeOfBirth;
			mAdditionalInfo = other.mAdditionalInfo;
		}

		internal string GetOidRoot()
		{
			return mOidRoot;
		}

		internal VDate GetValidFrom()
		{
			return new VDate(mValidFrom);
		}

		internal VDate GetValidUntil()
		{
			return new VDate(mValidUntil);
		}

		internal DateTime GetEffectiveFromMoment()
		{
			return mEffectiveFrom;
		}

		internal DateTime GetEffectiveUntilMoment()
		{
			return mEffectiveUntil;
		}

		/// <summary>True while no correction has superseded the version.</summary>
		internal bool IsCurrent()
		{
			// This is an exact comparison: any effective-until other than the sentinel counts as
			// superseded, even a moment later than it.
			return mEffectiveUntil == OPEN;
		}

		/// <summary>
		/// EEAbsentTime.Commit passes the same second-truncated moment it gives the new version as
		/// effective-from, so the old version ends exactly where the new one begins.
		/// </summary>
		internal void SetEffectiveUntil(DateTime moment)
		{
			mEffectiveUntil = moment;
		}

		/// <summary>Makes the copy a new version of the root for that period, effective from that moment.</summary>
		internal void SetNewVersion(string oidRoot, VDate validFrom, VDate validUntil, DateTime effectiveFrom)
		{
			// Clearing the oid detaches the copy from the version it was made from, while the
			// payroll fields taken over by Assign stay unchanged.
			mOid = "";
			mOidRoot = oidRoot;
			mValidFrom = new VDate(validFrom);
			mValidUntil = new VDate(validUntil);
			mEffectiveFrom = effectiveFrom;
			// Reopened here so the new version counts as current even when its source had a set
			// effective-until.
			mEffectiveUntil = OPEN;
		}

		public bool GetPrintOnStatementOfEarnings()
		{
			return mPrintOnStatementOfEarnings;
		}

		public void SetPrintOnStatementOfEarnings(bool value)
		{
			mPrintOnStatementOfEarnings = value;
		}

		public VFixed GetComparisonNet()
		{
			return new VFixed(mComparisonNet);
		}

		public void SetComparisonNet(VFixed value)
		{
			mComparisonNet = new VFixed(value);
		}

		/// <summary>The net sick pay per calendar day.</summary>
		public VFixed GetStickPay()
		{
			return new VFixed(mStickPay);
		}

		public void SetStickPay(VFixed value)
		{
			mStickPay = new VFixed(value);
		}

		public bool GetHalfLeaveDay()
		{
			return mHalfLeaveDay;
		}

		/// <summary>
		/// Commit refuses a true value when the absence type valid at the start allows no half day.
		/// </summary>
		public void SetHalfLeaveDay(bool value)
		{
			mHalfLeaveDay = value;
		}

		public VDate GetDueDate()
		{
			return new VDate(mDueDate);
		}

		public void SetDueDate(VDate value)
		{
			mDueDate = new VDate(value);
		}

		public VFixed GetNumberOfHours()
		{
			return new VFixed(mNumberOfHours);
		}

		public void SetNumberOfHours(VFixed value)
		{
			mNumberOfHours = new VFixed(value);
		}

		public VFixed GetNumberOfWorkingHours()
		{
			return new VFixed(mNumberOfWorkingHours);
		}

		public void SetNumberOfWorkingHours(VFixed value)
		{
			mNumberOfWorkingHours = new VFixed(value);
		}

		public TypeOfBirthEnum GetTypeOfBirth()
		{
			return mTypeOfBirth;
		}

		public void SetTypeOfBirth(TypeOfBirthEnum value)
		{
			mTypeOfBirth = value;
		}

		/// <summary>The child's name for an absence for a sick child.</summary>
		public string GetAdditionalInfo()
		{
			return mAdditionalInfo;
		}

		public void SetAdditionalInfo(string value)
		{
			// Null is stored as an empty string.
			mAdditionalInfo = value ?? "";
		}

		public void Dispose()
		{
		}
	}
}
