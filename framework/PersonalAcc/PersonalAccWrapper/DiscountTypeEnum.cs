using System;

namespace PersonalAccWrapper
{
	/// <summary>
	/// How the settlement discount of an open item is reckoned.
	/// </summary>
	public enum DiscountTypeEnum
	{
		TERM,
		FIXED
	}
}
