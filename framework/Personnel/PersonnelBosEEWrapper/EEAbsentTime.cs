using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;
using PersonnelWrapper;

namespace PersonnelBosEEWrapper
{
	/// <summary>
	/// An employee's absence as a list shows it: its root and one version. Saving keeps the history: the edited
	/// version becomes a new one effective from now and the version it corrects stays, effective until now.
	/// Deleting marks the absence deleted.
	/// </summary>
	public class EEAbsentTime
	{
		private const string DOMAIN = "EEAbsentTime";
		private EEAbsentTimeRoot mRoot = new EEAbsentTimeRoot();
		private EEAbsentTimeTP mHistory = new EEAbsentTimeTP();
		private VDate mInternalValidFrom = new VDate("");
		private VDate mValidFrom = new VDate("");
		private VDate mValidUntil = new VDate("");

		public EEAbsentTime()
		{
		}

		public bool IsNew()
		{
			return !mHistory.IsStored();
		}

		public EEAbsentTimeRoot GetRoot()
		{
			return mRoot;
		}

		public void SetRoot(EEAbsentTimeRoot root)
		{
			mRoot = new EEAbsentTimeRoot(root);
		}

		public EEAbsentTimeTP GetHistory()
		{
			return mHistory;
		}

		public void SetHistory(EEAbsentTimeTP history)
		{
			mHistory = new EEAbsentTimeTP(history);
		}

		/// <summary>The valid-from day as stored (as prefilled for a new absence).</summary>
		public VDate GetInternalValidFrom()
		{
			return new VDate(mInternalValidFrom);
		}

		/// <summary>Prefills the valid-from day of a new absence.</summary>
		public void SetInternalValidFrom(VDate validFrom)
		{
			mInternalValidFrom = new VDate(validFrom);
			mValidFrom = new VDate(validFrom);
		}

		public VDate GetValidFrom()
		{
			return new VDate(mValidFrom);
		}

		public void SetValidFrom(VDate validFrom)
		{
			mValidFrom = new VDate(validFrom);
		}

		public VDate GetValidUntil()
		{
			return new VDate(mValidUntil);
		}

		public void SetValidUntil(VDate validUntil)
		{
			mValidUntil = new VDate(validUntil);
		}

		/// <summary>The day the version was entered (empty while new).</summary>
		public VDate GetEffectiveFrom()
		{
			return IsNew() ? new VDate("") : new VDate(mHistory.GetEffectiveFromMoment());
		}

		/// <summary>The day the version was superseded, the latest day while it is current.</summary>
		public void GetEffectiveUntil(ref VDate effectiveUntil)
		{
			effectiveUntil = mHistory.IsCurrent() ? new VDate(VDate.MAXDATE) : new VDate(mHistory.GetEffectiveUntilMoment());
		}

		/// <summary>Drops the edits: a stored absence is read again, a new one keeps only its root.</summary>
		public void ResetBo()
		{
			EEAbsentTimeTP stored = mHistory.IsStored() ? ObjectStore.Get<EEAbsentTimeTP>(mHistory.GetStoreOid()) : null;
			if (stored != null)
			{
				mRoot = ObjectStore.Get<EEAbsentTimeRoot>(mRoot.GetStoreOid()) ?? mRoot;
				Load(stored);
			}
			else
			{
				mHistory = new EEAbsentTimeTP();
				mInternalValidFrom = new VDate("");
				mValidFrom = new VDate("");
				mValidUntil = new VDate("");
			}
		}

		/// <summary>
		/// Stores the absence: the root, and the version as a new one effective from now; the stored version it
		/// corrects ends being effective now. Refused without employee, absence type valid at the start or
		/// valid-from; for a period that ends before it starts, starts in a journalized month, overlaps another
		/// absence of the employee; for a half day the type does not allow; for a superseded or deleted version.
		/// </summary>
		public void Commit()
		{
			EmployeeShort employee = mRoot.GetEmployeeShort();
			if (!employee.IsStored())
				throw new VException(DOMAIN, "Please choose an employee.", 1);
			if (mValidFrom.IsEmpty())
				throw new VException(DOMAIN, "Please enter the valid-from date.", 2);
			if (mRoot.GetOidAbsentTime().Length == 0)
				throw new VException(DOMAIN, "Please choose an absence type.", 3);
			if (!mValidUntil.IsEmpty() && mValidUntil < mValidFrom)
				throw new VException(DOMAIN, "The valid-until date lies before the valid-from date.", 4);
			EEAbsentTimeTP stored = mHistory.IsStored() ? ObjectStore.Get<EEAbsentTimeTP>(mHistory.GetStoreOid()) : null;
			if (stored != null && !stored.IsCurrent())
				throw new VException(DOMAIN, "A superseded version of the history can't be changed.", 5);
			if (mRoot.GetIsDeleted())
				throw new VException(DOMAIN, "A deleted absence can't be changed.", 6);
			VDate journalizedUntil = employee.GetJournalizedUntil();
			if (!journalizedUntil.IsEmpty() && mValidFrom <= journalizedUntil && (stored == null || stored.GetValidFrom() != mValidFrom))
				throw new VException(DOMAIN, "The payroll is journalized until " + journalizedUntil + ": the absence must start later.", 7);
			AbsentTime type = AbsentTime.GetFullObjectFromObjectId(mRoot.GetOidAbsentTime(), VDate.Today(), mValidFrom);
			if (mHistory.GetHalfLeaveDay() && !type.GetHistory().GetHalfLeaveDayAllowed())
				throw new VException(DOMAIN, "The absence type " + type.GetRoot().GetAbsentTimeKey() + " allows no half day.", 8);
			VDate until = mValidUntil.IsEmpty() ? VDate.MAXDATE : mValidUntil;
			foreach (EEAbsentTime other in GetCurrent(r => r.GetOidEmployee() == employee.GetStoreOid() && !r.GetIsDeleted()))
			{
				VDate otherUntil = other.mValidUntil.IsEmpty() ? VDate.MAXDATE : other.mValidUntil;
				if (other.mRoot.GetStoreOid() != mRoot.GetStoreOid() && other.mValidFrom <= until && otherUntil >= mValidFrom)
					throw new VException(DOMAIN, "The employee is already absent from " + other.mValidFrom + " in that period.", 9);
			}
			DateTime now = DateTime.Now;
			now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
			ObjectStore.Commit(mRoot);
			var records = new List<StoreRecord>();
			if (stored != null)
			{
				stored.SetEffectiveUntil(now);
				records.Add(stored);
			}
			var version = new EEAbsentTimeTP(mHistory);
			version.SetNewVersion(mRoot.GetStoreOid(), mValidFrom, mValidUntil, now);
			records.Add(version);
			ObjectStore.Commit(records.ToArray());
			Load(version);
		}

		/// <summary>Marks the stored absence deleted (its history stays).</summary>
		public void Delete()
		{
			if (!mRoot.IsStored())
				return;
			EEAbsentTimeRoot root = ObjectStore.Get<EEAbsentTimeRoot>(mRoot.GetStoreOid());
			root.SetIsDeleted(true);
			ObjectStore.Commit(root);
			mRoot.SetIsDeleted(true);
		}

		/// <summary>
		/// The current versions of the absences that pass any of the filters, at most maxHits, by personnel
		/// number and valid-from unless the sort order says otherwise.
		/// </summary>
		public static EEAbsentTimeCallback GetActiveEEAbsentTimeCB(List<EEAbsentTimeFilter> filters, Sortierung sortierung, int maxHits)
		{
			List<EEAbsentTime> result = GetCurrent(r => true).Where(a => filters.Any(f => f.Matches(a))).ToList();
			result = result.OrderBy(a => a.mRoot.GetEmployeeShort().GetPersonnelNumber()).ThenBy(a => a.mValidFrom).ToList();
			if (sortierung != null)
				result = sortierung.Apply(result, SortValue);
			var callback = new EEAbsentTimeCallback();
			callback.AddRange(result.Take(maxHits > 0 ? maxHits : int.MaxValue));
			callback.Finish();
			return callback;
		}

		/// <summary>The current values: the versions of the absence no correction has superseded.</summary>
		public static List<EEAbsentTime> GetActiveEffectiveEEAbsentTimesHistory(string oid)
		{
			return GetCurrent(r => r.GetStoreOid() == oid);
		}

		/// <summary>The complete history: every version of the absence, by entry.</summary>
		public static List<EEAbsentTime> GetAllEEAbsentTimesHistory(string oid)
		{
			EEAbsentTimeRoot root = ObjectStore.Get<EEAbsentTimeRoot>(oid ?? "");
			if (root == null)
				return new List<EEAbsentTime>();
			return ObjectStore.GetAll<EEAbsentTimeTP>(t => t.GetOidRoot() == oid).OrderBy(t => t.GetEffectiveFromMoment())
				.Select(t => Make(root, t)).ToList();
		}

		/// <summary>
		/// New absences for the copy of an employee: the reference employee's absences not deleted and still
		/// running on that day, starting that day at the earliest. Refused when there is nothing to copy.
		/// </summary>
		public static List<EEAbsentTime> GetAbsentTimesForEmployeeCopy(string oidReferenceEmployee, DateTime day)
		{
			var result = new List<EEAbsentTime>();
			foreach (EEAbsentTime absence in GetCurrent(r => r.GetOidEmployee() == oidReferenceEmployee && !r.GetIsDeleted()))
			{
				if (!absence.mValidUntil.IsEmpty() && absence.mValidUntil < day)
					continue;
				var copy = new EEAbsentTime();
				copy.mRoot = new EEAbsentTimeRoot(absence.mRoot);
				copy.mRoot.ClearOid();
				copy.mHistory = new EEAbsentTimeTP(absence.mHistory);
				copy.mHistory.SetNewVersion("", absence.mValidFrom > day ? absence.mValidFrom : new VDate(day), absence.mValidUntil, DateTime.MinValue);
				copy.Load(copy.mHistory);
				result.Add(copy);
			}
			if (result.Count == 0)
				throw new VException(DOMAIN, "The reference employee has no absences to copy.", 10);
			return result;
		}

		private static List<EEAbsentTime> GetCurrent(Func<EEAbsentTimeRoot, bool> match)
		{
			var result = new List<EEAbsentTime>();
			List<EEAbsentTimeTP> versions = ObjectStore.GetAll<EEAbsentTimeTP>(t => t.IsCurrent());
			foreach (EEAbsentTimeRoot root in ObjectStore.GetAll<EEAbsentTimeRoot>().Where(match))
			{
				foreach (EEAbsentTimeTP version in versions.Where(t => t.GetOidRoot() == root.GetStoreOid()))
					result.Add(Make(root, version));
			}
			return result;
		}

		private static EEAbsentTime Make(EEAbsentTimeRoot root, EEAbsentTimeTP version)
		{
			var absence = new EEAbsentTime();
			absence.mRoot = new EEAbsentTimeRoot(root);
			absence.Load(version);
			return absence;
		}

		private void Load(EEAbsentTimeTP version)
		{
			mHistory = version;
			mInternalValidFrom = version.GetValidFrom();
			mValidFrom = version.GetValidFrom();
			mValidUntil = version.GetValidUntil();
		}

		private static IComparable SortValue(EEAbsentTime absence, string attribute)
		{
			EmployeeShort employee = absence.mRoot.GetEmployeeShort();
			switch (attribute)
			{
				case "PersonnelNumber":
					return employee.GetPersonnelNumber();
				case "Surname":
					return employee.GetSurname() + ", " + employee.GetFirstname();
				case "ValidFrom":
					return absence.mValidFrom;
				default:
					return null;
			}
		}
	}
}
