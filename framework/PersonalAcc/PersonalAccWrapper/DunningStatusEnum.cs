using System;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The dunning state of an open item.
	/// </summary>
	public enum DunningStatusEnum
	{
		NORMAL,
		BLOCKED,
		LEGAL_ACTION
	}
}
