using System;
using PersonalAccWrapper;
using VarCom10;

namespace VPersonalAccStringLists
{
	/// <summary>
	/// The open-item statuses a bills run processed by status sets (the processing state of a bill of exchange).
	/// </summary>
	public class ProcessingBillOfExchangeStatusStringList : VEnumStringList<OpenItemStatusTypeEnum>
	{
		public ProcessingBillOfExchangeStatusStringList()
		{
			Add("Open", OpenItemStatusTypeEnum.OPEN);
			Add("Blocked", OpenItemStatusTypeEnum.BLOCKED);
			Add("Disputed", OpenItemStatusTypeEnum.DISPUTED);
			Add("Cleared", OpenItemStatusTypeEnum.CLEARED);
		}
	}
}
