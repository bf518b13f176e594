using System.Collections.Generic;

namespace CashbookWrapper
{
	/// <summary>
	/// A result set of AdvancePaymentSession objects that a list state reads.
	/// </summary>
	public class AdvancePaymentSessionCallback : VarCom10.VCallback<AdvancePaymentSession>
	{
		public AdvancePaymentSessionCallback(IEnumerable<AdvancePaymentSession> items)
		{
			AddRange(items);
			Finish();
		}
	}
}
