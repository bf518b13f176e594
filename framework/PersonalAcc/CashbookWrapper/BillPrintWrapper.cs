using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// Prints the reverse bills of payment sessions through the report engine: one bill per bill payment, due at the
	/// base payment date, at the margins; sets the sessions' "cheques printed" step (a reverse bill is printed like a cheque).
	/// </summary>
	public class BillPrintWrapper : PaymentPrintWrapper
	{
		public BillPrintWrapper(object documentController)
		{
		}

		public VPrintCallback GetPrintReverseBill(int left, int top)
		{
			return Print("ReverseBill", left, top, FrameworkWrapper.PaymentTypeEnum.PAYMENTTYPE_BILL);
		}
	}
}
