using System;

namespace VarCom10
{
	/// <summary>
	/// The page of a grid that is loaded in portions: of count rows only those from..to (to excluded) are shown.
	/// </summary>
	public class GridLoaderExtension : IDisposable
	{
		private uint mCount;
		private uint mFrom;
		private uint mTo;

		/// <param name="owner">The grid or state the page belongs to (may be null).</param>
		public GridLoaderExtension(object owner)
		{
		}

		public void SetValues(uint count, uint from, uint to)
		{
			mCount = count;
			mFrom = from;
			mTo = to;
		}

		/// <summary>Whether the page leaves out some of the rows.</summary>
		public bool NotAllData()
		{
			return mFrom > 0 || mTo < mCount;
		}

		/// <summary>Whether the row is outside the page.</summary>
		public bool OutOfRange(uint row)
		{
			return row < mFrom || row >= mTo;
		}

		public void Dispose()
		{
		}
	}
}
