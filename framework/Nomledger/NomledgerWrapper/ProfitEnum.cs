using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// Which accounts an account selection offers: all, only profit-and-loss or only balance-sheet accounts.
	/// </summary>
	public enum ProfitEnum
	{
		EVERYONE,
		PROFIT,
		NOPROFIT
	}
}
