namespace FrameworkWrapper
{
	/// <summary>
	/// Ties an analysis code table of one category to the table of another (a preset for accounting).
	/// </summary>
	public class CodeCategoryRelation
	{
		public string OidAnalysisCodeTable = "";
		public string OidRelatedAnalysisCodeTable = "";
		public CostingUseEnum CostingUse;
	}
}
