namespace PersonnelGlobalWrapper
{
	/// <summary>The sex of a person as the personnel master data keeps it.</summary>
	public enum SexEnum
	{
		Male,
		Female,
		Diverse
	}
}
