using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>An absence type of the tax table with the version valid on a day.</summary>
	public class AbsentTime : IDisposable
	{
		private AbsentTimeRoot mRoot = new AbsentTimeRoot();
		private AbsentTimeTP mHistory = new AbsentTimeTP();

		public AbsentTime()
		{
		}

		public AbsentTime(AbsentTime other)
		{
			mRoot = new AbsentTimeRoot(other.mRoot);
			mHistory = new AbsentTimeTP(other.mHistory);
		}

		public AbsentTimeRoot GetRoot()
		{
			return mRoot;
		}

		public AbsentTimeTP GetHistory()
		{
			return mHistory;
		}

		/// <summary>
		/// The absence type of that oid with its version valid on the day validOn (an empty day: the latest
		/// version). The tax table keeps no corrections, so every version was in force at the moment effectiveFrom.
		/// Refused for an unknown type or a day before its first version.
		/// </summary>
		public static AbsentTime GetFullObjectFromObjectId(string oid, VDate effectiveFrom, VDate validOn)
		{
			AbsentTimeRoot root = ObjectStore.Get<AbsentTimeRoot>(oid ?? "");
			if (root == null)
				throw new VException("AbsentTime", "The absence type does not exist.", 1);
			AbsentTimeTP version = GetVersion(root, validOn);
			if (version == null)
				throw new VException("AbsentTime", "The absence type " + root.GetAbsentTimeKey() + " is not valid on " + validOn + ".", 2);
			return new AbsentTime { mRoot = root, mHistory = version };
		}

		/// <summary>The absence types with a version valid on that day, by key.</summary>
		public static List<AbsentTime> GetAbsentTimes(VDate day)
		{
			var result = new List<AbsentTime>();
			foreach (AbsentTimeRoot root in ObjectStore.GetAll<AbsentTimeRoot>().OrderBy(r => r.GetAbsentTimeKey()))
			{
				AbsentTimeTP version = GetVersion(root, day);
				if (version != null)
					result.Add(new AbsentTime { mRoot = root, mHistory = version });
			}
			return result;
		}

		private static AbsentTimeTP GetVersion(AbsentTimeRoot root, VDate day)
		{
			List<AbsentTimeTP> versions = ObjectStore.GetAll<AbsentTimeTP>(t => t.GetOidRoot() == root.GetStoreOid())
				.OrderBy(t => t.GetValidFrom()).ToList();
			if (day == null || day.IsEmpty())
				return versions.LastOrDefault();
			return versions.LastOrDefault(t => t.GetValidFrom() <= day);
		}

		public void Dispose()
		{
		}
	}
}
