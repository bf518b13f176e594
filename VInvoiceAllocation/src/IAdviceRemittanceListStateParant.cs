namespace VInvoiceAllocation
{
	/// <summary>
	/// A remainder editor's parent that lists a remittance advice: the editor then shows only the foreign
	/// amount (no rate and base amount).
	/// </summary>
	public interface IAdviceRemittanceListStateParant : RemainderOpenItemDetailParentInterface
	{
	}
}
