using System;
using FrameworkWrapper;

namespace NomledgerWrapper
{
	/// <summary>
	/// The quantity that postings on an account carry: its unit (null when the account has none).
	/// </summary>
	public class NominalLedgerItemQuantity : IDisposable
	{
		private readonly QuantityUnit mUnit;

		public NominalLedgerItemQuantity(QuantityUnit unit)
		{
			mUnit = unit;
		}

		public QuantityUnit GetQuantityUnit()
		{
			return mUnit;
		}

		public void Dispose()
		{
		}
	}
}
