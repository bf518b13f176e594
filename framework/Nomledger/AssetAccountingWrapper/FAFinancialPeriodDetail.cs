using System;
using BaseWrapper;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// Whether one depreciation area is closed in a period. Kept inside its <see cref="FAFinancialPeriod"/>.
	/// </summary>
	public class FAFinancialPeriodDetail : StoreRecord, IDisposable
	{
		private ObjectID mOidDepreciationArea = new ObjectID();
		private bool mClosed;

		public FAFinancialPeriodDetail()
		{
		}

		public FAFinancialPeriodDetail(FAFinancialPeriodDetail other)
		{
			mOidDepreciationArea = new ObjectID(other.mOidDepreciationArea);
			mClosed = other.mClosed;
		}

		/// <summary>The depreciation area (an empty new one when it doesn't exist).</summary>
		public DepreciationAreaShort DepreciationAreaShort
		{
			get { return ObjectStore.Get<DepreciationAreaShort>(mOidDepreciationArea.ToString()) ?? new DepreciationAreaShort(); }
		}

		public bool DeprAreaClosed
		{
			get { return mClosed; }
		}

		public void Dispose()
		{
		}
	}
}
