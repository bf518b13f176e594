using System;

namespace AssetAccountingWrapper
{
	/// <summary>
	/// A depreciation area with its settings.
	/// </summary>
	public class DepreciationArea : DepreciationAreaShort
	{
		public DepreciationArea()
		{
		}

		public DepreciationAreaShort DepreciationAreaShortObject
		{
			get { return new DepreciationAreaShort(this); }
		}
	}
}
