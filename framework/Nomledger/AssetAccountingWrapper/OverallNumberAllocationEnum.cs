using System;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// How new assets get their number: typed by the user, or drawn from the setup's automatic number range.
	/// </summary>
	public enum OverallNumberAllocationEnum
	{
		MANUAL,
		AUTOMATIC
	}
}
