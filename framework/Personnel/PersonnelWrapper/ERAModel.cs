using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>A pay-framework (ERA) model. Master data (seed); the record holds the values of its one history slice.</summary>
	public class ERAModel : StoreRecord, IDisposable
	{
		private VDate mValidFrom = new VDate(VDate.MINDATE);
		private VDate mValidUntil = new VDate(VDate.MAXDATE);
		private string mKey = "";
		private string mLongDescription = "";

		public ERAModel()
		{
		}

		public ERAModel(ERAModel other)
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
		public ERAModel GetHistory()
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
		public static List<ERAModel> GetValids(VDate validDay)
		{
			List<ERAModel> result = ObjectStore.GetAll<ERAModel>(r => r.IsValidOn(validDay));
			result.Sort((a, b) => string.CompareOrdinal(a.mKey, b.mKey));
			return result;
		}

		/// <summary>The record with that oid; refused when there is none or it is not valid on validDay.</summary>
		public static ERAModel GetObjectFromObjectId(string oid, VDate effectiveDay, VDate validDay)
		{
			ERAModel found = ObjectStore.Get<ERAModel>(oid);
			if (found == null || !found.IsValidOn(validDay))
				throw new VException("PersonnelWrapper", "ERAModel " + oid + " is not valid on " + validDay + ".", 0);
			return found;
		}

		public void Dispose()
		{
		}
	}
}
