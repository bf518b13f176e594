using BaseWrapper;
using PersonnelWrapper;

namespace PForms
{
	/// <summary>
	/// Picks a working-time model valid on a day: lists those whose key or text starts with the search text; OK takes the selected one.
	/// </summary>
	public class TVWorkingTimeSearchForm : TVValidSearchForm<WorkingTime>
	{
		public TVWorkingTimeSearchForm()
			: base("TVWorkingTimeSearchForm", "Arbeitszeit suchen", WorkingTime.GetValids, r => r.GetKey(), r => r.GetLongDescription())
		{
		}

		/// <summary>The search of the text valid on the day (see ShowValids).</summary>
		public void ShowWorkingTimes(bool mustShow, string key, string longDescription, int kind, VDate effectiveDay, VDate validDay)
		{
			ShowValids(mustShow, key, longDescription, validDay);
		}
	}
}
