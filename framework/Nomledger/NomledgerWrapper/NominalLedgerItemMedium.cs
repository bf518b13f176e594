using System;
using BaseWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The fuller view of an account that lookups hand out; it reads the same stored account.
	/// </summary>
	public class NominalLedgerItemMedium : NominalLedgerItemShort
	{
		private string mOidQuantityUnit = "";

		public NominalLedgerItemMedium()
		{
		}

		public NominalLedgerItemMedium(NominalLedgerItemShort account)
			: base(account)
		{
		}

		/// <summary>True when postings on the account carry a quantity (a unit is set for it).</summary>
		public bool HasQuantity()
		{
			return GetQuantity().GetQuantityUnit() != null;
		}

		/// <summary>The quantity the account's postings carry (its unit).</summary>
		public NominalLedgerItemQuantity GetQuantity()
		{
			return new NominalLedgerItemQuantity(FrameworkWrapper.QuantityUnit.GetQuantityUnit(mOidQuantityUnit));
		}
	}
}
