namespace PersonnelWrapper
{
	/// <summary>The kind of a birth an absence for maternity refers to; it sets the length of the protection period.</summary>
	public enum TypeOfBirthEnum
	{
		None,
		Normal,
		Early,
		Multiple,
		EarlyMultiple
	}
}
