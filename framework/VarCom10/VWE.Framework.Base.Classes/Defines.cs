using System;

namespace VWE.Framework.Base.Classes
{
	/// <summary>
	/// The date bounds as DateTime values: the same as BaseWrapper.VDate's EMPTYDATE (ToDateTime of an empty date),
	/// MINDATE and MAXDATE.
	/// </summary>
	public static class Defines
	{
		public static readonly DateTime EMPTYDATE = DateTime.MinValue;
		public static readonly DateTime MINDATE = new DateTime(1900, 1, 1);
		public static readonly DateTime MAXDATE = new DateTime(9999, 12, 31);
	}
}
