using System;

namespace BaseWrapper
{
	/// <summary>
	/// One key of a sort order: the name of the sorted attribute and its direction.
	/// </summary>
	public class SortierungElement
	{
		private string mAttribute;
		private bool mDescending;

		public SortierungElement(string attribute, bool descending)
		{
			mAttribute = attribute ?? "";
			mDescending = descending;
		}

		public string GetAttribute()
		{
			return mAttribute;
		}

		public bool IsDescending()
		{
			return mDescending;
		}
	}
}
