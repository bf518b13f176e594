// Hand written code start
namespace VInvoiceAllocation
{
using System.Runtime.InteropServices;

/// <summary>
/// Callbacks that a remainder open item detail uses on its parent; each bool result is marshalled
/// as a one-byte value.
/// </summary>
public interface RemainderOpenItemDetailParentInterface
{
	void SetBalanceDiff(BaseWrapper.VFixed balanceDiff);
	void FillData();
	void AddRemainderOpenItem();
	/// <summary>
	/// The association comes back through the ref argument rather than as a return value.
	/// </summary>
	void GetPersonalAccountAssociation(ref PersonalAccWrapper.PersonalAccountAssociationShort association);
	[return: MarshalAs(UnmanagedType.U1)]
	bool HasPersonalAccountAssociation();
	[return: MarshalAs(UnmanagedType.U1)]
	bool GetWithSubAccounts();
	void EnableSave();
	void SetChangedBo(PersonalAccWrapper.InvoiceAllocationOpenItem invoiceAllocationOpenItem);
	[return: MarshalAs(UnmanagedType.U1)]
	bool IsBaseCurrencyEnalbled();
}
}
// Hand written code end
