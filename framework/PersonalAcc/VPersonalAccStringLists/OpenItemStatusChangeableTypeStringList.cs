using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The states of an open item a user may set.
	/// </summary>
	public class OpenItemStatusChangeableTypeStringList : VEnumStringList<OpenItemStatusTypeEnum>
	{
		public OpenItemStatusChangeableTypeStringList()
		{
			Add("Open", OpenItemStatusTypeEnum.OPEN);
			Add("Blocked", OpenItemStatusTypeEnum.BLOCKED);
			Add("Disputed", OpenItemStatusTypeEnum.DISPUTED);
		}
	}
}
