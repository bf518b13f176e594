using FrameworkWrapper;

namespace VFrameworkComponents
{
	/// <summary>
	/// The analysis code tables of a category by position: how many there are and the name of each.
	/// </summary>
	public class AnalysisCodeCategoryHelper
	{
		private readonly System.Collections.Generic.List<AnalysisCodeTable> mTables;

		public AnalysisCodeCategoryHelper(AnalysisCodeCategory category)
		{
			mTables = category == null ? new System.Collections.Generic.List<AnalysisCodeTable>() : category.GetAnalysisCodeTables();
		}

		public int Size()
		{
			return mTables.Count;
		}

		/// <summary>The short name of the table at that position.</summary>
		public string GetCodeName(int index)
		{
			return mTables[index].GetLocalizedShortName().GetString();
		}
	}
}
