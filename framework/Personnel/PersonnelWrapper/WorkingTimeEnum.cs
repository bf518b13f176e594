namespace PersonnelWrapper
{
	/// <summary>The working time of an employee as the statutory return on disabled employees counts it.</summary>
	public enum WorkingTimeEnum
	{
		FullTime,
		PartTimeAtLeast18Hours,
		PartTimeLess18Hours
	}
}
