using System;

namespace NomledgerWrapper
{
	/// <summary>
	/// The tax side of a preset; the values follow the order of the tax-type combo (blank, Input, Output).
	/// </summary>
	public enum TransactionPresetTaxTypeEnum
	{
		Ptt_None,
		Ptt_Input,
		Ptt_Output
	}
}
