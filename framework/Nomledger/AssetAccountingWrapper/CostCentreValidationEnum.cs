using System;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// How the cost centre of an asset posting is checked: not at all, with a warning, or refused when invalid.
	/// </summary>
	public enum CostCentreValidationEnum
	{
		NO_VALIDATION,
		WARNING,
		ERROR
	}
}
