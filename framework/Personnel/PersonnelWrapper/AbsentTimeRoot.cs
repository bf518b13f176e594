using System;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>
	/// An absence type of the tax table: its key, its key for the social-insurance notices (DEUEV) and whether
	/// an absence of it keeps an expected birth date; the texts and flags change over time (<see cref="AbsentTimeTP"/>).
	/// </summary>
	public class AbsentTimeRoot : StoreRecord
	{
		private string mAbsentTimeKey = "";
		private string mDeuvAbsentTimeKey = "";
		private bool mDueDateAbsentTime;

		public AbsentTimeRoot()
		{
		}

		public AbsentTimeRoot(AbsentTimeRoot other)
		{
			mOid = other.mOid;
			mAbsentTimeKey = other.mAbsentTimeKey;
			mDeuvAbsentTimeKey = other.mDeuvAbsentTimeKey;
			mDueDateAbsentTime = other.mDueDateAbsentTime;
		}

		public ObjectID GetObjectID()
		{
			return new ObjectID(mOid);
		}

		public string GetAbsentTimeKey()
		{
			return mAbsentTimeKey;
		}

		public string GetDeuvAbsentTimeKey()
		{
			return mDeuvAbsentTimeKey;
		}

		/// <summary>True when an absence of this type keeps an expected birth date.</summary>
		public bool IsDueDateAbsentTime()
		{
			return mDueDateAbsentTime;
		}
	}
}
