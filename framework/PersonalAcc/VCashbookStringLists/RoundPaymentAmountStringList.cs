using System;
using CashbookWrapper;
using VarCom10;

namespace VCashbookStringLists
{
	/// <summary>
	/// How a payment run rounds the payments' amounts.
	/// </summary>
	public class RoundPaymentAmountStringList : VEnumStringList<RoundPaymentAmountEnum>
	{
		public RoundPaymentAmountStringList()
		{
			Add("No rounding", RoundPaymentAmountEnum.RPA_NONE);
			Add("Round down to whole units", RoundPaymentAmountEnum.RPA_DOWN_TO_WHOLE);
			Add("Round up to whole units", RoundPaymentAmountEnum.RPA_UP_TO_WHOLE);
		}
	}
}
