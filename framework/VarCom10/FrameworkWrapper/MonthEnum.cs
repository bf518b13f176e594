using System;

namespace FrameworkWrapper
{
	/// <summary>
	/// A month of the year.
	/// </summary>
	public enum MonthEnum
	{
		JANUARY,
		FEBRUARY,
		MARCH,
		APRIL,
		MAY,
		JUNE,
		JULY,
		AUGUST,
		SEPTEMBER,
		OCTOBER,
		NOVEMBER,
		DECEMBER
	}
}
