using System;
using System.Collections.Generic;

namespace BaseWrapper
{
	/// <summary>
	/// Small list helpers.
	/// </summary>
	public static class BaseFunctions
	{
		/// <summary>A new list holding the same items (the items are not copied).</summary>
		public static List<T> copyVectorOfPointers<T>(List<T> list)
		{
			return list == null ? new List<T>() : new List<T>(list);
		}
	}
}
