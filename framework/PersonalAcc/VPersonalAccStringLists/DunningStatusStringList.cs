using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The dunning states of an open item.
	/// </summary>
	public class DunningStatusStringList : VEnumStringList<DunningStatusEnum>
	{
		public DunningStatusStringList()
		{
			Add("Normal", DunningStatusEnum.NORMAL);
			Add("Blocked", DunningStatusEnum.BLOCKED);
			Add("Legal action", DunningStatusEnum.LEGAL_ACTION);
		}
	}
}
