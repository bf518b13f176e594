using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>A working-time model with its target hours. Master data (seed); the record holds the values of its one history slice.</summary>
	public class WorkingTime : StoreRecord, IDisposable
	{
		private VDate mValidFrom = new VDate(VDate.MINDATE);
		private VDate mValidUntil = new VDate(VDate.MAXDATE);
		private string mKey = "";
		private string mLongDescription = "";
		private VFixed mDailyTargetHours = new VFixed(0);
		private VFixed mWeeklyWorkingTime = new VFixed(0);
		private VFixed mMonthlyTargetHours = new VFixed(0);

		public WorkingTime()
		{
		}

		public WorkingTime(WorkingTime other)
		{
			mOid = other.mOid;
			mValidFrom = new VDate(other.mValidFrom);
			mValidUntil = new VDate(other.mValidUntil);
			mKey = other.mKey;
			mLongDescription = other.mLongDescription;
			mDailyTargetHours = other.mDailyTargetHours;
			mWeeklyWorkingTime = other.mWeeklyWorkingTime;
			mMonthlyTargetHours = other.mMonthlyTargetHours;
		}

		public string GetObjectID()
		{
			return mOid;
		}

		/// <summary>The values of the history slice.</summary>
		public WorkingTime GetHistory()
		{
			return this;
		}

		public string GetKey()
		{
			return mKey;
		}

		public string GetLongDescription()
		{
			return mLongDescription;
		}

		public VFixed GetDailyTargetHours()
		{
			return mDailyTargetHours;
		}

		public VFixed GetWeeklyWorkingTime()
		{
			return mWeeklyWorkingTime;
		}

		public VFixed GetMonthlyTargetHours()
		{
			return mMonthlyTargetHours;
		}

		/// <summary>True when the record is valid on that day.</summary>
		public bool IsValidOn(VDate day)
		{
			return mValidFrom <= day && day <= mValidUntil;
		}

		/// <summary>The records valid on validDay, by key.</summary>
		public static List<WorkingTime> GetValids(VDate validDay)
		{
			List<WorkingTime> result = ObjectStore.GetAll<WorkingTime>(r => r.IsValidOn(validDay));
			result.Sort((a, b) => string.CompareOrdinal(a.mKey, b.mKey));
			return result;
		}

		/// <summary>The record with that oid; refused when there is none or it is not valid on validDay.</summary>
		public static WorkingTime GetObjectFromObjectId(string oid, VDate effectiveDay, VDate validDay)
		{
			WorkingTime found = ObjectStore.Get<WorkingTime>(oid);
			if (found == null || !found.IsValidOn(validDay))
				throw new VException("PersonnelWrapper", "WorkingTime " + oid + " is not valid on " + validDay + ".", 0);
			return found;
		}

		public void Dispose()
		{
		}
	}
}
