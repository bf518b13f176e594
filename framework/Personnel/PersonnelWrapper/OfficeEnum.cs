namespace PersonnelWrapper
{
	/// <summary>The kind of office that issued the proof of a disability.</summary>
	public enum OfficeEnum
	{
		PensionOffice,
		EmploymentAgency,
		OtherOffice
	}
}
