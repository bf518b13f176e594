namespace PersonnelCompassignmentWrapper
{
	/// <summary>The kind of employer.</summary>
	public enum TypeOfEmployerEnum
	{
		PrivateEmployer,
		PublicEmployer,
		Church,
	}
}
