using System;
using BaseWrapper;
using PersonnelGlobalWrapper;
using VarCom10;

namespace PersonnelStringLists
{
	/// <summary>The federal states valid on a day, by key.</summary>
	public class FederalStateStringList : TTntStringList
	{
		/// <summary>The list keeps (and disposes) both days.</summary>
		public FederalStateStringList(VDate effectiveDay, VDate validDay)
		{
			foreach (FederalState federalState in FederalState.GetValids(validDay))
				AddObject(federalState.GetLongDescription(), federalState);
			effectiveDay.Dispose();
			validDay.Dispose();
		}

		/// <summary>The index of the federal state (by oid), -1 when it is not in the list.</summary>
		public int GetIndexOf(FederalState federalState)
		{
			return Objects.FindIndex(o => ((FederalState)o).GetObjectID() == federalState.GetObjectID());
		}

		/// <summary>The federal state shown at that index (a copy).</summary>
		public void GetFederalState(ref FederalState federalState, int index)
		{
			if (index < 0 || index >= Count)
				throw new VException("PersonnelStringLists", "No federal state selected.", 0);
			federalState = new FederalState((FederalState)Objects[index]);
		}
	}
}
