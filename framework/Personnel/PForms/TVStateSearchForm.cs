using BaseWrapper;
using PersonnelGlobalWrapper;

namespace PForms
{
	/// <summary>
	/// Picks a state valid on a day: lists those whose key or text starts with the search text; OK takes the selected one.
	/// </summary>
	public class TVStateSearchForm : TVValidSearchForm<State>
	{
		public TVStateSearchForm()
			: base("TVStateSearchForm", "Staat suchen", State.GetValids, r => r.GetKey(), r => r.GetLongDescription())
		{
		}

		/// <summary>The search of the text valid on the day (see ShowValids).</summary>
		public void ShowStates(bool mustShow, string key, string longDescription, VDate effectiveDay, VDate validDay)
		{
			ShowValids(mustShow, key, longDescription, validDay);
		}
	}
}
