using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonnelGlobalWrapper
{
	/// <summary>A region of a federal state (holiday calendar, church tax). Master data (seed); the record holds the values of its one history slice.</summary>
	public class Region : StoreRecord, IDisposable
	{
		private VDate mValidFrom = new VDate(VDate.MINDATE);
		private VDate mValidUntil = new VDate(VDate.MAXDATE);
		private string mKey = "";
		private string mLongDescription = "";
		private string mOidFederalState = "";

		public Region()
		{
		}

		public Region(Region other)
		{
			mOid = other.mOid;
			mValidFrom = new VDate(other.mValidFrom);
			mValidUntil = new VDate(other.mValidUntil);
			mKey = other.mKey;
			mLongDescription = other.mLongDescription;
			mOidFederalState = other.mOidFederalState;
		}

		public string GetObjectid()
		{
			return mOid;
		}

		/// <summary>The values of the history slice.</summary>
		public Region GetHistory()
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

		public string GetOidFederalState()
		{
			return mOidFederalState;
		}

		/// <summary>True when the record is valid on that day.</summary>
		public bool IsValidOn(VDate day)
		{
			return mValidFrom <= day && day <= mValidUntil;
		}

		/// <summary>The records valid on validDay, by key.</summary>
		public static List<Region> GetValids(VDate validDay)
		{
			List<Region> result = ObjectStore.GetAll<Region>(r => r.IsValidOn(validDay));
			result.Sort((a, b) => string.CompareOrdinal(a.mKey, b.mKey));
			return result;
		}

		/// <summary>The record with that oid; refused when there is none or it is not valid on validDay.</summary>
		public static Region GetObjectFromObjectId(string oid, VDate effectiveDay, VDate validDay)
		{
			Region found = ObjectStore.Get<Region>(oid);
			if (found == null || !found.IsValidOn(validDay))
				throw new VException("PersonnelGlobalWrapper", "Region " + oid + " is not valid on " + validDay + ".", 0);
			return found;
		}

		public void Dispose()
		{
		}
	}
}
