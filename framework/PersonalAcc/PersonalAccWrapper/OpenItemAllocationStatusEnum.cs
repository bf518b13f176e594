using System;

namespace PersonalAccWrapper
{
	/// <summary>
	/// The states of an allocation the allocation list filters by.
	/// </summary>
	public enum OpenItemAllocationStatusEnum
	{
		ALL,
		UNFINISHED,
		FINISHED
	}
}
