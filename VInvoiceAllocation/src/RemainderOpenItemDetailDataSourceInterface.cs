// Hand written code start
namespace VInvoiceAllocation
{
/// <summary>
/// Lets a remainder detail view read the allocation open item with its allocation data and hand a
/// new selection back.
/// </summary>
public interface RemainderOpenItemDetailDataSourceInterface
{
	PersonalAccWrapper.InvoiceAllocationOpenItem GetInvoiceAllocationOpenItem();
	InvoiceAllocationData GetInvoiceAllocationData();
	void SetSelectedBo(PersonalAccWrapper.InvoiceAllocationOpenItem value);
}
}
// Hand written code end
