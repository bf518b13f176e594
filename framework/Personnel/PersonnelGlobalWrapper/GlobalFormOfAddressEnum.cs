namespace PersonnelGlobalWrapper
{
	/// <summary>The form of address of a person.</summary>
	public enum GlobalFormOfAddressEnum
	{
		Mr,
		Mrs,
		Company,
	}
}
