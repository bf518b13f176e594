using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The fuller view of an account that lookups hand out; it reads the same stored account.
	/// </summary>
	public class NominalLedgerItemMedium : NominalLedgerItemShort
	{
		public NominalLedgerItemMedium()
		{
		}

		public NominalLedgerItemMedium(NominalLedgerItemShort account)
			: base(account)
		{
		}
	}
}
