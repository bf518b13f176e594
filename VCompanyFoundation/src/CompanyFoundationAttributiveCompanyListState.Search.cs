using System.Collections.Generic;
using PersonnelCompassignmentWrapper;

namespace VCompanyFoundation
{
	public partial class CompanyFoundationAttributiveCompanyListState
	{
		public CompanyFoundationAttributiveCompanyListState(TVCompanyFoundationAttributiveCompanyListFrame frame, CompanyFoundationController controller, CompanyFoundationAttributiveCompanyListState parent)
			: base(controller)
		{
			mFrame = frame;
			mController = controller;
			mGrid = frame.Grid;
			mAttributiveCompanys = new List<AttributiveCompany>();
		}

		/// <summary>Looks up the payroll company by the key typed (or lets the user pick one).</summary>
		private void SearchCompanyFoundation(bool mustShow, string key)
		{
			mController.GetCompanyFoundationSearchForm().ShowCompanyFoundations(mustShow, key, "");
		}
	}
}
