// Hand written code start
namespace VInvoiceAllocation
{
/// <summary>
/// The one call a detail view needs to push a chosen open item back to its parent.
/// </summary>
public interface OpenItemDetailParentBaseInterface
{
	void SetOpenItem(PersonalAccWrapper.OpenItem openItem);
}
}
// Hand written code end

// Hand written code start
namespace VInvoiceAllocation
{
/// <summary>
/// Adds the reads that OpenItemDataSource uses for the current open item and its account.
/// </summary>
public interface OpenItemDetailParentInterface : OpenItemDetailParentBaseInterface
{
	PersonalAccWrapper.OpenItem GetOpenItem();
	PersonalAccWrapper.PersonalAccount GetPersonalAccount();
}
}
// Hand written code end
