namespace PersonnelCompassignmentWrapper
{
	/// <summary>The role of a contact person.</summary>
	public enum TypeOfContactEnum
	{
		Management,
		Payroll,
		Accounting,
		Other,
	}
}
