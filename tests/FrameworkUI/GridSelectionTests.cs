using System;
using System.Linq;
using System.Windows.Forms;
using Tests.Framework;
using VarCom10;
using VInvoiceAllocation;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>The row the user sees highlighted is the one an action takes.</summary>
	public class GridSelectionTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>015's list: after K1000's allocation (the first row) is deleted, a click on K1002's row has the
		/// next Delete take K1002's allocation (it took K1001's, the row selected after the first Delete).</summary>
		[Fact]
		public void RowClickedAfterADeleteIsTheOneTheNextDeleteTakes()
		{
			TVInvoiceAllocationForm form = mHost.OpenView<TVCustomerInvoiceAllocationForm>();
			TestHost.Click(form.VInvoiceAllocationListFrame1.AllCheckBox);
			mHost.RunAction("ReloadAction");
			var list = (InvoiceAllocationListState)form.GetDocumentController().GetState(InvoiceAllocationListState.STATE_ID);
			Assert.Equal("K1000", (string)list.GetSelected().GetAccountCode());
			TestHost.WhenShown<VPersonalAccountDialogs.TVSelectCancelDate>(dialog => dialog.OKButton.PerformClick());
			mHost.RunAction("DeleteAction");
			TestHost.ClickCell(form.VInvoiceAllocationListFrame1.Grid, 0, 1);
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { "K1001" }, list.GetBoList().Select(a => (string)a.GetAccountCode()));
		}
	}
}
