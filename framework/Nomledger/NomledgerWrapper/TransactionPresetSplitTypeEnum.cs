using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// Whether a preset's lines hold amounts or percentages.
	/// </summary>
	public enum TransactionPresetSplitTypeEnum
	{
		Pst_Amount,
		Pst_Percentage
	}
}
