using System;
using BaseWrapper;
using PersonnelGlobalWrapper;
using VarCom10;

namespace PersonnelStringLists
{
	/// <summary>
	/// The regions of a federal state valid on a day, by key; built with an empty entry, the list starts with
	/// a blank text that stands for "no region".
	/// </summary>
	public class RegionStringList : TTntStringList
	{
		/// <summary>The list keeps (and disposes) both days.</summary>
		public RegionStringList(bool withEmptyEntry, string oidFederalState, VDate effectiveDay, VDate validDay)
		{
			if (withEmptyEntry)
				Add("");
			foreach (Region region in Region.GetValids(validDay))
			{
				if (region.GetOidFederalState() == oidFederalState)
					AddObject(region.GetLongDescription(), region);
			}
			effectiveDay.Dispose();
			validDay.Dispose();
		}

		/// <summary>The index of the region (by oid), -1 when it is not in the list.</summary>
		public int GetIndexOf(Region region)
		{
			return Objects.FindIndex(o => o is Region && ((Region)o).GetObjectid() == region.GetObjectid());
		}

		/// <summary>The region shown at that index (a copy); the empty entry is refused.</summary>
		public void GetRegion(ref Region region, int index)
		{
			if (index < 0 || index >= Count || !(Objects[index] is Region))
				throw new VException("PersonnelStringLists", "No region selected.", 0);
			region = new Region((Region)Objects[index]);
		}
	}
}
