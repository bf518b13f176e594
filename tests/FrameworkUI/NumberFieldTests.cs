using System;
using System.Linq;
using BaseWrapper;
using CashbookWrapper;
using Tests.Framework;
using VPayment;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>A number field that is not IntegerOnly takes and keeps decimals.</summary>
	public class NumberFieldTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>Types into a field and leaves it for the next one, as Tab does.</summary>
		private static void Type(System.Windows.Forms.Control field, string text)
		{
			TestHost.TypeText(field, text);
			field.FindForm().SelectNextControl(field, true, true, true, true);
			TestHost.Pump();
		}

		/// <summary>003's advance payment: the amount typed as 175.40 is stored and shown with its cents.</summary>
		[Fact]
		public void AmountKeepsItsCents()
		{
			TVAdvancePaymentForm form = mHost.OpenView<TVAdvancePaymentForm>();
			mHost.RunAction("NewAction");
			TVAdvancePaymentSessionDetailFrame session = form.VAdvancePaymentSessionDetailFrame1;
			Type(session.VBankAccountBalancePanel.AccountEditPanel.EditControl, "1200");
			Type(session.NameEdit, "Cents");
			mHost.RunAction("SaveAction");
			session.VAdvancePaymentListFrame1.NewAction.DoExecute();
			session.VAdvancePaymentListFrame1.DetailAction.DoExecute();
			TVAdvancePaymentDetailFrame payment = form.VAdvancePaymentDetailFrame1;
			Type(payment.VPersonalAccountBalancePanel.AccountEditPanel.EditControl, "L3000");
			Type(payment.DocumentDateEdit, "01.04.2026");
			Type(payment.ReferenceNumberEdit, "AV-C");
			TestHost.TypeText(payment.AmountNumberField, "175.40");
			mHost.RunAction("SaveAction");
			Assert.Equal("175.40", payment.AmountNumberField.Text);
			AdvancePaymentSession stored = ObjectStore.GetAll<AdvancePaymentSession>(s => (string)s.GetName() == "Cents").Single();
			Assert.Equal(175.40m, stored.GetAdvancePayments().Single().GetAmount().ToDecimal());
		}
	}
}
