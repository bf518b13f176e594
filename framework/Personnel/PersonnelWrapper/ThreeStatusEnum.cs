namespace PersonnelWrapper
{
	/// <summary>A condition with three answers: Zero = either, One = must hold, Two = must not hold.</summary>
	public enum ThreeStatusEnum
	{
		Zero,
		One,
		Two
	}
}
