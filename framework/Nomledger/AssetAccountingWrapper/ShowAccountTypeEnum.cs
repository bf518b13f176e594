using System;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// Which accounts an account search of the asset views offers.
	/// </summary>
	public enum ShowAccountTypeEnum
	{
		ALL,
		BALANCE_SHEET,
		PROFIT_AND_LOSS
	}
}
