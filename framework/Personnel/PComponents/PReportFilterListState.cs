using System;
using VarCom10;

namespace PComponents
{
	/// <summary>
	/// The state of a report's personnel filter panel: it links the panel to the view's controller, so the
	/// panel scopes its employees to the view's current company.
	/// </summary>
	public class PReportFilterListState : VState
	{
		private readonly TPReportFilterPanel mPanel;

		public PReportFilterListState(TPReportFilterPanel panel, VDocumentController controller, PReportFilterListState navigator)
			: base(controller)
		{
			mPanel = panel;
			mNavigator = navigator;
			mPanel.SetState(this);
		}

		/// <summary>The oid of the view's current company (empty if none).</summary>
		public string GetCurrentOidPCompany()
		{
			return mDocumentController.GetCurrentCompany() == null ? "" : mDocumentController.GetCurrentCompany().ObjectID;
		}

		public override void Initialize()
		{
			mPanel.ClearBos();
		}
	}
}
