namespace PersonnelCompassignmentWrapper
{
	/// <summary>The insolvency status of a company.</summary>
	public enum StatusByInsolvencyEnum
	{
		Solvent,
		InsolvencyApplied,
		Insolvent,
	}
}
