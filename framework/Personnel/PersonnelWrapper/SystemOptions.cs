using System;
using BaseWrapper;

namespace PersonnelWrapper
{
	/// <summary>The payroll system options (one record): the most rows a list reads from one query.</summary>
	public class SystemOptions : StoreRecord
	{
		private int mMaxHitsForCallback;

		/// <summary>The stored options; refused when none are stored.</summary>
		public static SystemOptions GetSystemOptions()
		{
			SystemOptions options = ObjectStore.GetAll<SystemOptions>().Find(o => true);
			if (options == null)
				throw new VException("SystemOptions", "No system options are stored.", 1);
			return options;
		}

		public int GetMaxHitsForCallback()
		{
			return mMaxHitsForCallback;
		}
	}
}
