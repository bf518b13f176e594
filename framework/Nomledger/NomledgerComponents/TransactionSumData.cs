using System;

namespace NomledgerComponents
{
	/// <summary>
	/// What the sum panel shows: the totals in the posting's currency and, for a foreign-currency posting,
	/// the totals in the base currency (null when there are none).
	/// </summary>
	public class TransactionSumData : IDisposable
	{
		private SumTotals mTotals;
		private SumTotals mBaseTotals;

		public TransactionSumData(SumTotals totals, SumTotals baseTotals)
		{
			mTotals = totals;
			mBaseTotals = baseTotals;
		}

		public SumTotals GetTotals()
		{
			return mTotals;
		}

		public SumTotals GetBaseTotals()
		{
			return mBaseTotals;
		}

		public void Dispose()
		{
		}
	}
}
