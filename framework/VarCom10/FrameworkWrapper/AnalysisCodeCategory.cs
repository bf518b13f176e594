using System;
using System.Collections.Generic;
using System.Linq;
using BaseWrapper;

namespace FrameworkWrapper
{
	/// <summary>
	/// The analysis code tables a company keeps for one purpose (seed data).
	/// </summary>
	public class AnalysisCodeCategory : StoreRecord, IDisposable
	{
		private string mOidCompany = "";
		private AnalysisCodeCategoryEnum mCategory;
		private List<AnalysisCodeTable> mTables = new List<AnalysisCodeTable>();

		/// <summary>The company's category of that purpose; a VException "No Category" if the company has none.</summary>
		public static AnalysisCodeCategory GetAnalysisCodeCategory(CompanyShort company, AnalysisCodeCategoryEnum category)
		{
			string oidCompany = company == null ? "" : company.ObjectID;
			AnalysisCodeCategory result = ObjectStore.GetAll<AnalysisCodeCategory>(c => c.mOidCompany == oidCompany && c.mCategory == category).FirstOrDefault();
			if (result == null)
				throw new VException("AnalysisCode", "No Category", 0);
			return result;
		}

		public AnalysisCodeCategoryEnum Category
		{
			get { return mCategory; }
		}

		/// <summary>The category's tables, in their order (a new list each time).</summary>
		public List<AnalysisCodeTable> GetAnalysisCodeTables()
		{
			return mTables.Select(t => new AnalysisCodeTable(t)).ToList();
		}

		public void Dispose()
		{
		}
	}
}
