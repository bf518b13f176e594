using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonnelGlobalWrapper
{
	/// <summary>A federal state. Master data (seed); the record holds the values of its one history slice.</summary>
	public class FederalState : StoreRecord, IDisposable
	{
		private VDate mValidFrom = new VDate(VDate.MINDATE);
		private VDate mValidUntil = new VDate(VDate.MAXDATE);
		private string mKey = "";
		private string mLongDescription = "";

		public FederalState()
		{
		}

		public FederalState(FederalState other)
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
		public FederalState GetHistory()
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
		public static List<FederalState> GetValids(VDate validDay)
		{
			List<FederalState> result = ObjectStore.GetAll<FederalState>(r => r.IsValidOn(validDay));
			result.Sort((a, b) => string.CompareOrdinal(a.mKey, b.mKey));
			return result;
		}

		/// <summary>The record with that oid; refused when there is none or it is not valid on validDay.</summary>
		public static FederalState GetObjectFromObjectId(string oid, VDate effectiveDay, VDate validDay)
		{
			FederalState found = ObjectStore.Get<FederalState>(oid);
			if (found == null || !found.IsValidOn(validDay))
				throw new VException("PersonnelGlobalWrapper", "FederalState " + oid + " is not valid on " + validDay + ".", 0);
			return found;
		}

		public void Dispose()
		{
		}
	}
}
