using System.Collections.Generic;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The result set of InvoiceAllocationShort.GetInvoiceAllocations that the allocation list reads.
	/// </summary>
	public class InvoiceAllocationShortCallback : VarCom10.VCallback<InvoiceAllocationShort>
	{
		public InvoiceAllocationShortCallback(IEnumerable<InvoiceAllocationShort> rows)
		{
			AddRange(rows);
			Finish();
		}
	}
}
