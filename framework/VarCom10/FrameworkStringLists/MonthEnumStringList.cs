/*
 * Pairs the month names with MonthEnum values, adding them in calendar order, and finds the entry
 * for a date's month.
 */
using System;
using VarCom10;
using BaseWrapper;
using FrameworkWrapper;

namespace FrameworkStringLists
{
	/// <summary>
	/// The months of the year.
	/// </summary>
	public class MonthEnumStringList : VEnumStringList<MonthEnum>
	{
		public MonthEnumStringList()
		{
			Add("January", MonthEnum.JANUARY);
			Add("February", MonthEnum.FEBRUARY);
			Add("March", MonthEnum.MARCH);
			Add("April", MonthEnum.APRIL);
			Add("May", MonthEnum.MAY);
			Add("June", MonthEnum.JUNE);
			Add("July", MonthEnum.JULY);
			Add("August", MonthEnum.AUGUST);
			Add("September", MonthEnum.SEPTEMBER);
			Add("October", MonthEnum.OCTOBER);
			Add("November", MonthEnum.NOVEMBER);
			Add("December", MonthEnum.DECEMBER);
		}

		/// <summary>The index of the month a date falls in.</summary>
		public int GetIndexForDate(VDate date)
		{
			// A null or empty date gives -1. Otherwise GetMonth() minus 1 is cast to MonthEnum, so
			// 3 gives the value 2.
			return date == null || date.IsEmpty() ? -1 : GetIndex((MonthEnum)(date.GetMonth() - 1));
		}
	}
}
