using System;

namespace BaseWrapper
{
	/// <summary>
	/// The country whose rules a company follows, by ISO code; OUTLAND for any country without rules of its own.
	/// </summary>
	public enum JurisdictionEnum
	{
		OUTLAND,
		GB,
		DE,
		AT,
		CH,
		FR,
		ES,
		IT,
		PT,
		PL,
		CZ,
		SK,
		HU
	}
}
