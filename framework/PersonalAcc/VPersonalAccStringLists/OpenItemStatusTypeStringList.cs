/*
 * Gives display names to the four states of an open item: open, blocked, disputed and cleared.
 */
using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The states of an open item.
	/// </summary>
	public class OpenItemStatusTypeStringList : VEnumStringList<OpenItemStatusTypeEnum>
	{
		public OpenItemStatusTypeStringList()
		{
			Add("Open", OpenItemStatusTypeEnum.OPEN);
			Add("Blocked", OpenItemStatusTypeEnum.BLOCKED);
			Add("Disputed", OpenItemStatusTypeEnum.DISPUTED);
			Add("Cleared", OpenItemStatusTypeEnum.CLEARED);
		}
	}
}
