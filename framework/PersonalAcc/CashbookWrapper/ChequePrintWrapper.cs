using BaseWrapper;

namespace CashbookWrapper
{
	/// <summary>
	/// Prints the cheques of payment sessions through the report engine: one cheque per cheque payment, dated at the
	/// base payment date, at the margins; sets the sessions' "cheques printed" step.
	/// </summary>
	public class ChequePrintWrapper : PaymentPrintWrapper
	{
		public ChequePrintWrapper(object documentController)
		{
		}

		public VPrintCallback GetPrintJasper(int left, int top)
		{
			return Print("Cheque", left, top, FrameworkWrapper.PaymentTypeEnum.PAYMENTTYPE_CHEQUE);
		}
	}
}
