namespace NomledgerWrapper
{
	/// <summary>The cost-accounting state a posting search asks for: any, already posted to costing, not yet posted.</summary>
	public enum TransactionCostcenterEnum
	{
		TC_ALL,
		TC_POSTED,
		TC_NOT_POSTED
	}
}
