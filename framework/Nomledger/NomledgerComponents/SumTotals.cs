using System;
using BaseWrapper;
using FrameworkWrapper;

namespace NomledgerComponents
{
	/// <summary>
	/// The totals of a posting's lines: debit sum, credit sum, out of balance (debit minus credit) and the
	/// currency they are in.
	/// </summary>
	public class SumTotals
	{
		public VFixed mDebitSum = new VFixed();
		public VFixed mCreditSum = new VFixed();
		public VFixed mOutOfBalanceSum = new VFixed();
		public VCurrency mCurrency;
	}
}
