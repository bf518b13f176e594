namespace PersonnelCompassignmentWrapper
{
	/// <summary>The costing program the payroll supplies.</summary>
	public enum CostingProgramEnum
	{
		None,
		Own,
	}
}
