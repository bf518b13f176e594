using System;
using System.Linq;
using System.Windows.Forms;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VInvoiceAllocation;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>A date field refuses to be left with text that is no date, or emptied where it must keep its date (issue 40, item 5).</summary>
	public class DateFieldTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private TVInvoiceAllocationForm mForm;

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>Leaves a field for the next one, as Tab does.</summary>
		private static void Tab(Control field)
		{
			field.FindForm().SelectNextControl(field, true, true, true, true);
			TestHost.Pump();
		}

		/// <summary>Opens a new allocation of K2000 in 015's customer view with its open items loaded (Old Op).</summary>
		private TVForeignCurrencyOIListFrame OpenK2000Items()
		{
			mForm = mHost.OpenView<TVCustomerInvoiceAllocationForm>("CUSTOMERCODE=K2000");
			mHost.RunAction("NewAction");
			Assert.True(mForm.OldOpAction.DoExecute());
			return mForm.InvoiceAllocationDetailFrame_0.VForeignCurrencyOIListFrame1;
		}

		/// <summary>
		/// 015's new remainder: its document date, emptied, is refused on Tab; the remainder's item page keeps its
		/// stored withhold date when 31.02.2027 is typed and saved: the user is told and stays in the field, the
		/// mended date is saved, and the view still closes.
		/// </summary>
		[Fact]
		public void TextThatIsNoDateIsRefusedAndTheStoredDateKept()
		{
			TVForeignCurrencyOIListFrame items = OpenK2000Items();
			TestHost.EditCell(items.Grid, 16, 1);
			Assert.True(items.AddRemainderOpenItemAction.DoExecute());
			TVRemainderOpenItemDetailPanel remainder = mForm.RemainderOpenItemDetailPanel_1;
			TestHost.TypeText(remainder.DocumentDateDateField, "");
			Tab(remainder.DocumentDateDateField);
			Assert.Equal(new[] { TVDateField.EmptyDateText }, mHost.GetMessages());
			Assert.True(remainder.DocumentDateDateField.Focused);
			TestHost.TypeText(remainder.DocumentDateDateField, "15.02.2026");
			Tab(remainder.DocumentDateDateField);
			TestHost.TypeText(remainder.ReferenceEdit, "RST-5005");
			remainder.PageControl1.SelectedTab = remainder.TermsTabSheet;
			TestHost.Pump();
			TestHost.TypeText(remainder.WithholdDirectDebitToDateDateField, "05.02.2027");
			mHost.RunAction("BackAction");
			mHost.RunAction("SaveAction");
			mForm.Close();
			items = OpenK2000Items();
			TestHost.ClickCell(items.Grid, 0, 1);
			Assert.True(items.DetailAction.DoExecute());
			TVOpenItemDetailPanel page = mForm.OpenItemDetailPanel1;
			page.PageControl1.SelectedTab = page.OptionsTabSheet;
			TestHost.Pump();
			Assert.Equal("RST-5005 05.02.2027", page.ReferenceEdit.Text + " " + page.WithholdDirectDebitToDateDateField.Text);
			mHost.GetMessages().Clear();
			TestHost.TypeText(page.WithholdDirectDebitToDateDateField, "31.02.2027");
			mHost.RunAction("SaveAction");
			OpenItem stored = OpenItem.GetOpenItems("PA-DE01-K2000").Single(o => (string)o.GetReferenceNumber() == "RST-5005");
			Assert.Equal("2027-02-05", stored.GetWithholdToDate().ToIdl());
			Assert.Equal(new[] { string.Format(TVDateField.NoDateText, "31.02.2027") }, mHost.GetMessages());
			Assert.True(page.WithholdDirectDebitToDateDateField.Focused);
			Tab(page.WithholdDirectDebitToDateDateField);
			Assert.Equal(2, mHost.GetMessages().Count);
			Assert.Equal("True 31.02.2027", page.WithholdDirectDebitToDateDateField.Focused + " " + page.WithholdDirectDebitToDateDateField.Text);
			TestHost.TypeText(page.WithholdDirectDebitToDateDateField, "28.02.2027");
			mHost.RunAction("SaveAction");
			stored = OpenItem.GetOpenItems("PA-DE01-K2000").Single(o => (string)o.GetReferenceNumber() == "RST-5005");
			Assert.Equal("2027-02-28", stored.GetWithholdToDate().ToIdl());
			Assert.Equal(2, mHost.GetMessages().Count);
			// the view still closes with such a text: the field drops it and Yes to the question keeps the stored date
			TestHost.TypeText(page.WithholdDirectDebitToDateDateField, "30.02.2027");
			mForm.Close();
			TestHost.Pump();
			Assert.True(mForm.IsDisposed);
			Assert.Equal(new[] { string.Format(TVDateField.NoDateText, "30.02.2027"), TVMessageDialog.SaveChangesText }, mHost.GetMessages().Skip(2));
			stored = OpenItem.GetOpenItems("PA-DE01-K2000").Single(o => (string)o.GetReferenceNumber() == "RST-5005");
			Assert.Equal("2027-02-28", stored.GetWithholdToDate().ToIdl());
		}
	}
}
