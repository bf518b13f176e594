using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonnelGlobalWrapper
{
	/// <summary>A state (country). Master data (seed); the record holds the values of its one history slice.</summary>
	public class State : StoreRecord, IDisposable
	{
		private VDate mValidFrom = new VDate(VDate.MINDATE);
		private VDate mValidUntil = new VDate(VDate.MAXDATE);
		private string mKey = "";
		private string mLongDescription = "";

		public State()
		{
		}

		public State(State other)
		{
			mOid = other.mOid;
			mValidFrom = new VDate(other.mValidFrom);
			mValidUntil = new VDate(other.mValidUntil);
			mKey = other.mKey;
			mLongDescription = other.mLongDescription;
		}

		public string GetObjectID()
		{
			return mOid;
		}

		/// <summary>The values of the history slice.</summary>
		public State GetHistory()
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

		/// <summary>True when the record is valid on that day.</summary>
		public bool IsValidOn(VDate day)
		{
			return mValidFrom <= day && day <= mValidUntil;
		}

		/// <summary>The records valid on validDay, by key.</summary>
		public static List<State> GetValids(VDate validDay)
		{
			List<State> result = ObjectStore.GetAll<State>(r => r.IsValidOn(validDay));
			result.Sort((a, b) => string.CompareOrdinal(a.mKey, b.mKey));
			return result;
		}

		/// <summary>The record with that oid; refused when there is none or it is not valid on validDay.</summary>
		public static State GetObjectFromObjectId(string oid, VDate effectiveDay, VDate validDay)
		{
			State found = ObjectStore.Get<State>(oid);
			if (found == null || !found.IsValidOn(validDay))
				throw new VException("PersonnelGlobalWrapper", "State " + oid + " is not valid on " + validDay + ".", 0);
			return found;
		}

		public void Dispose()
		{
		}
	}
}
