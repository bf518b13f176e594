using System;

namespace FrameworkWrapper
{
	/// <summary>
	/// What analysis codes are kept for (assets, costing quantities and activities, open items of customers and
	/// suppliers, ...).
	/// </summary>
	public enum AnalysisCodeCategoryEnum
	{
		ASSET_ANALYSIS,
		QUANTITY,
		ACTIVITY,
		eCOSTING_ANALYSIS4,
		AnalysisCodeCategoryDebitorAK,
		AnalysisCodeCategoryKreditorAK,
		eValue_OpenItemCreditor_Debtor,
		eValue_OpenItemCreditor_Creditor
	}
}
