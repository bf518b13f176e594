using BaseWrapper;
using PersonnelWrapper;

namespace PForms
{
	/// <summary>
	/// Picks an ERA model valid on a day: lists those whose key or text starts with the search text; OK takes the selected one.
	/// </summary>
	public class TVERAModelSearchForm : TVValidSearchForm<ERAModel>
	{
		public TVERAModelSearchForm()
			: base("TVERAModelSearchForm", "ERA-Modell suchen", ERAModel.GetValids, r => r.GetKey(), r => r.GetLongDescription())
		{
		}

		/// <summary>The search of the text valid on the day (see ShowValids).</summary>
		public void ShowERAModels(bool mustShow, string key, string longDescription, VDate effectiveDay, VDate validDay)
		{
			ShowValids(mustShow, key, longDescription, validDay);
		}
	}
}
