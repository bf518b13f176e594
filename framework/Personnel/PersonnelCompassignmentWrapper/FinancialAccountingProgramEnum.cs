namespace PersonnelCompassignmentWrapper
{
	/// <summary>The financial-accounting program the payroll supplies.</summary>
	public enum FinancialAccountingProgramEnum
	{
		None,
		Own,
		BeneoDATEV,
	}
}
