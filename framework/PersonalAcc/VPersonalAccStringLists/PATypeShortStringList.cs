using System;
using VarCom10;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The short names of the personal-account types (customer, supplier).
	/// </summary>
	public class PATypeShortStringList : TTntStringList
	{
		public PATypeShortStringList()
		{
			Add("Cust.");
			Add("Supp.");
		}
	}
}
