using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// Which accounts an account selection for asset accounting offers: every account, only balance-sheet
	/// accounts or only profit-and-loss accounts.
	/// </summary>
	public enum AssetEnum
	{
		ALL,
		BALANCE_SHEET,
		PROFIT_AND_LOSS
	}
}
