namespace NomledgerWrapper
{
	/// <summary>The area a document type numbers documents for (its sequence number mappings are per category).</summary>
	public enum DocumentCategoryEnum
	{
		DC_UNDEFINED,
		NOMINAL_LEDGER,
		INVOICE,
		DC_CASHBOOK,
		DC_CUSTOMER_AND_SUPPLIER
	}
}
