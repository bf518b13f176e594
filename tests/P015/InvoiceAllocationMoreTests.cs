using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VInvoiceAllocation;
using Xunit;

namespace Tests.P015
{
	/// <summary>More jobs of the invoice allocation view (015): host parameters, cash transaction, stop, discount copy, write-off of one item, address.</summary>
	public class InvoiceAllocationMoreTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private TVInvoiceAllocationForm mForm;

		public void Dispose()
		{
			mHost.Dispose();
		}

		private VDocumentController Controller()
		{
			return mForm.GetDocumentController();
		}

		private InvoiceAllocationListState List()
		{
			return (InvoiceAllocationListState)Controller().GetState(InvoiceAllocationListState.STATE_ID);
		}

		private InvoiceAllocationDetailState Detail()
		{
			return (InvoiceAllocationDetailState)Controller().GetState(InvoiceAllocationDetailState.STATE_ID);
		}

		private void OpenAll()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
		}

		[Fact]
		public void CashTransactionOfTheHostOpensItsAllocation()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("OID=CT-DE01-0312");
			Assert.Same(Detail(), Controller().GetCurrentState());
			Assert.Equal("K1001", (string)Detail().GetSelectedData().mPersonalAccountCode);
			Assert.False(mForm.VInvoiceAllocationListFrame1.DeleteAction.Enabled);
		}

		[Fact]
		public void StoppingTheLoadKeepsWhatWasRead()
		{
			OpenAll();
			mForm.StopAction.DoExecute();
			Assert.Equal(3, List().GetBoList().Count);
		}

		[Fact]
		public void DiscountPercentIsCopiedToSettledRows()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1003");
			mHost.RunAction("NewAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			int first = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "AR-2201");
			int second = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "AR-2202");
			bool valid = false;
			string value = "300";
			items.GridEditorExit(10, second, ref value, ref valid);
			value = "3";
			items.GridEditorExit(11, first, ref value, ref valid);
			mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.Grid.SetCellValue(11, first, value);
			items.SetSelected(first);
			Assert.True(mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.CopyDiscountPercentAction.DoExecute());
			Assert.Equal(9m, items.GetBoList()[second].GetForeignDiscountAmount().ToDecimal());
			Assert.Equal(291m, items.GetBoList()[second].GetForeignSettlementAmount().ToDecimal());
		}

		[Fact]
		public void ResidueOfOneItemIsWrittenOff()
		{
			mForm = mHost.OpenView<TVSupplierInvoiceAllocationForm>();
			mForm.VInvoiceAllocationListFrame1.AllCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			List().SetSelected(0);
			mHost.RunAction("DetailAction");
			mHost.RunAction("DetailAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			int row = items.GetBoList().FindIndex(i => (string)i.GetReferenceNumber() == "ER-3001");
			string value = "750";
			bool valid = false;
			items.GridEditorExit(10, row, ref value, ref valid);
			items.DoCheckBox(15, row, true, true);
			TestHost.Pump();
			Assert.IsType<InvoiceAllocationAdjustmentDetailState>(Controller().GetCurrentState());
			Nomledger.TVNominalLedgerSplitPanel panel = mForm.InvoiceAllocationAdjustmentDetailFrame_0.NominalAccountSplitPanel1;
			while (panel.Grid.Rows.Count - 1 <= 1)
				panel.Grid.Rows.Add();
			panel.Grid.Rows[1].Cells[Nomledger.TVNominalLedgerSplitPanel.COL_ACCOUNT].Value = "4930";
			panel.Grid.Rows[1].Cells[Nomledger.TVNominalLedgerSplitPanel.COL_CREDIT].Value = "50";
			mHost.RunAction("BackAction");
			Assert.Same(Detail(), Controller().GetCurrentState());
			mHost.RunAction("SaveAction");
			Assert.Equal(0m, OpenItem.GetOpenItem(new ObjectID("OI-L2000-1")).GetForeignOpenAmount().ToDecimal());
		}

		[Fact]
		public void AddressOfAnItemIsShown()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K1001");
			mHost.RunAction("NewAction");
			Detail().LoadAllOP(false);
			ForeignCurrencyOIListState items = Detail().GetForeignCurrencyOIListState();
			items.SetSelected(0);
			mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1.ShowAddressAction.DoExecute();
			TestHost.Pump();
			TVAddressForm address = Application.OpenForms.OfType<TVAddressForm>().Single();
			Assert.Equal("Domstrasse 1", address.VAddressPanel1.StreetEdit.Text);
		}
	}
}
