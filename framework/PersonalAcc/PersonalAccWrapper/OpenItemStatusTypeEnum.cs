using System;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The state of an open item.
	/// </summary>
	public enum OpenItemStatusTypeEnum
	{
		OPEN,
		BLOCKED,
		DISPUTED,
		CLEARED
	}
}
