namespace PersonnelWrapper
{
	/// <summary>Which employees a payroll list shows: the active ones (not withdrawn) or all (overview).</summary>
	public enum ListDisplayOfEmployeeEnum
	{
		ACT,
		OVR
	}
}
