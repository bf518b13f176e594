namespace PersonnelWrapper
{
	/// <summary>
	/// The person group of a disabled employee for the statutory return. The first member (the default of a new
	/// record) keeps its generated name.
	/// </summary>
	public enum PersonGroupDisabilityEnum
	{
		Wof_oslash_r_muss_ma_logisch_schwere_Behinderung_nicht_als_Schwerbehinderung,
		SeverelyDisabled,
		EquatedDisabled,
		OtherCountablePerson
	}
}
