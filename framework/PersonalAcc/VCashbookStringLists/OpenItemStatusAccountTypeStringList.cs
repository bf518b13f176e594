using System;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// The processing modes of a bills run: post the bills, or change the open items' status only.
	/// </summary>
	public class OpenItemStatusAccountTypeStringList : TTntStringList
	{
		public OpenItemStatusAccountTypeStringList()
		{
			Add("Post bills");
			Add("Change open item status");
		}
	}
}
