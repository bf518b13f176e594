using System;

namespace FrameworkWrapper
{
	/// <summary>
	/// What a correspondence text is written for.
	/// </summary>
	public enum CorrespondenceTextCategoryEnum
	{
		CTCE_CUSTOMER_ADVICE,
		CTCE_SUPPLIER_ADVICE,
		CTCE_DUNNING
	}
}
