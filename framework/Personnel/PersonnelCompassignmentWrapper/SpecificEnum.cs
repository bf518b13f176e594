namespace PersonnelCompassignmentWrapper
{
	/// <summary>The payroll peculiarity of a company.</summary>
	public enum SpecificEnum
	{
		None,
		Construction,
		PublicService,
	}
}
