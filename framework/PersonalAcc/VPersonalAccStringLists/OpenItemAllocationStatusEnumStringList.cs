using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The states of an allocation in the list filter.
	/// </summary>
	public class OpenItemAllocationStatusEnumStringList : VEnumStringList<OpenItemAllocationStatusEnum>
	{
		public OpenItemAllocationStatusEnumStringList()
		{
			Add("All", OpenItemAllocationStatusEnum.ALL);
			Add("Unfinished", OpenItemAllocationStatusEnum.UNFINISHED);
			Add("Finished", OpenItemAllocationStatusEnum.FINISHED);
		}
	}
}
