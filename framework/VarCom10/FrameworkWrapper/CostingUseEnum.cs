namespace FrameworkWrapper
{
	/// <summary>
	/// What an analysis code category relation is used for in costing: nothing special, or the fixed/variable type.
	/// </summary>
	public enum CostingUseEnum
	{
		cUNone,
		cUFixvarType
	}
}
