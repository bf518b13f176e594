namespace PersonnelCompassignmentWrapper
{
	/// <summary>The kind of business.</summary>
	public enum TypeOfBusinessEnum
	{
		Industry,
		Trade,
		Crafts,
		Services,
	}
}
