using System.Windows.Forms;
using VarCom10;

namespace VNLAccountOpenItem
{
	/// <summary>What the transaction states share beyond their bases.</summary>
	public static class TransactionStateHelper
	{
		/// <summary>The form class of the chart of accounts view.</summary>
		public const string CHART_OF_ACCOUNTS_FORM = "TVNominalLedgerForm";

		/// <summary>
		/// Opens the chart of accounts for the current company through the view's object-details control that
		/// names it (another view; nothing opens where it is not in the program).
		/// </summary>
		public static void ShowChartOfAccounts(VDocumentController controller)
		{
			TVObjectDetails details = Find(controller.GetVDocument());
			if (details == null)
				return;
			details.OIDCompany = controller.GetCurrentCompany() == null ? null : controller.GetCurrentCompany().ObjectID;
			if (details.Open() == null)
				TVMessageDialog.ShowMessage("The chart of accounts (" + CHART_OF_ACCOUNTS_FORM + ") is not part of this program.");
		}

		private static TVObjectDetails Find(Control parent)
		{
			if (parent == null)
				return null;
			foreach (Control control in parent.Controls)
			{
				TVObjectDetails details = control as TVObjectDetails;
				if (details != null && details.FormClassName == CHART_OF_ACCOUNTS_FORM)
					return details;
				details = Find(control);
				if (details != null)
					return details;
			}
			return null;
		}
	}
}
