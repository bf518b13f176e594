using System;
using AssetAccountingWrapper;
using VarCom10;

namespace VAssetAccountingStringLists
{
	/// <summary>
	/// The number allocations in the order of <see cref="OverallNumberAllocationEnum"/>; a combo index maps
	/// straight to the enum.
	/// </summary>
	public class OverallNumberAllocationEnumStringList : TTntStringList
	{
		public OverallNumberAllocationEnumStringList()
		{
			Add("Manual");
			Add("Automatic");
		}

		public int GetIndex(OverallNumberAllocationEnum allocation)
		{
			return (int)allocation;
		}

		/// <summary>The allocation at that index (manual for no selection).</summary>
		public OverallNumberAllocationEnum GetEnum(int index)
		{
			return index < 0 ? OverallNumberAllocationEnum.MANUAL : (OverallNumberAllocationEnum)index;
		}
	}
}
