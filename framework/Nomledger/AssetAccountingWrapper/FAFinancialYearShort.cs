using System;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// The state of an asset accounting financial year.
	/// </summary>
	public class FAFinancialYearShort : IDisposable
	{
		private readonly bool mClosed;

		public FAFinancialYearShort(bool closed)
		{
			mClosed = closed;
		}

		public bool IsYearClosed
		{
			get { return mClosed; }
		}

		public void Dispose()
		{
		}
	}
}
