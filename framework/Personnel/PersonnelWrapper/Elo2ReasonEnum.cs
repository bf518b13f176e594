namespace PersonnelWrapper
{
	/// <summary>The reason of delivery of a report account to the tax authority's employee-data service.</summary>
	public enum Elo2ReasonEnum
	{
		Registration,
		Suspension,
		Modification,
		ElstamRequest
	}
}
