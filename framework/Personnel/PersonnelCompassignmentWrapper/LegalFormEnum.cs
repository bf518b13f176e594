namespace PersonnelCompassignmentWrapper
{
	/// <summary>The legal form of a company.</summary>
	public enum LegalFormEnum
	{
		SoleProprietorship,
		Partnership,
		LimitedCompany,
		StockCorporation,
	}
}
