using System.Collections.Generic;

namespace CashbookWrapper
{
	/// <summary>
	/// A result set of AdvancePayment objects that a list state reads.
	/// </summary>
	public class AdvancePaymentCallback : VarCom10.VCallback<AdvancePayment>
	{
		public AdvancePaymentCallback(IEnumerable<AdvancePayment> items)
		{
			AddRange(items);
			Finish();
		}
	}
}
