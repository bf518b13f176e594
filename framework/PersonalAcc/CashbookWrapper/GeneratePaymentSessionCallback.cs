using System.Collections.Generic;

namespace CashbookWrapper
{
	/// <summary>
	/// A result set of GeneratePaymentSession objects that a list state reads.
	/// </summary>
	public class GeneratePaymentSessionCallback : VarCom10.VCallback<GeneratePaymentSession>
	{
		public GeneratePaymentSessionCallback(IEnumerable<GeneratePaymentSession> items)
		{
			AddRange(items);
			Finish();
		}
	}
}
