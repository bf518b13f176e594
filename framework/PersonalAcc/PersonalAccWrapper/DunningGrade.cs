using System;
using System.Collections.Generic;
using BaseWrapper;

namespace PersonalAccWrapper
{
	/// <summary>
	/// A dunning grade (the level of reminder an open item has reached).
	/// </summary>
	public class DunningGrade : StoreRecord, IDisposable
	{
		/// <summary>The grade of an item without reminders.</summary>
		public const int NONE = 0;

		private int mGrade;
		private string mDescription = "";

		public static List<DunningGrade> GetDunningGrades()
		{
			List<DunningGrade> grades = ObjectStore.GetAll<DunningGrade>();
			grades.Sort((a, b) => a.mGrade.CompareTo(b.mGrade));
			return grades;
		}

		public int GetGrade()
		{
			return mGrade;
		}

		public VString GetDescription()
		{
			return new VString(mDescription);
		}

		public void Dispose()
		{
		}
	}
}
