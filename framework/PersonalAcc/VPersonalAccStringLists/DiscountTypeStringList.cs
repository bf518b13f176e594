using System;
using VarCom10;
using PersonalAccWrapper;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// How the settlement discount of an open item is reckoned.
	/// </summary>
	public class DiscountTypeStringList : VEnumStringList<DiscountTypeEnum>
	{
		public DiscountTypeStringList()
		{
			Add("By term of payment", DiscountTypeEnum.TERM);
			Add("Fixed", DiscountTypeEnum.FIXED);
		}
	}
}
