using System;
using System.Linq;
using BaseWrapper;
using CashbookWrapper;
using Tests.Framework;
using VarCom10;
using VPayment;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>A number field that is not IntegerOnly takes and keeps decimals (issue 18, item 6).</summary>
	public class NumberFieldTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>Types an account code into a lookup panel and leaves it.</summary>
		private static void Type(TVEditPanel panel, string code)
		{
			panel.EditControl.Text = code;
			typeof(System.Windows.Forms.Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(panel, new object[] { EventArgs.Empty });
		}

		/// <summary>003's advance payment: the amount typed as 175.40 is stored and shown with its cents.</summary>
		[Fact]
		public void AmountKeepsItsCents()
		{
			TVAdvancePaymentForm form = mHost.OpenView<TVAdvancePaymentForm>();
			mHost.RunAction("NewAction");
			TVAdvancePaymentSessionDetailFrame session = form.VAdvancePaymentSessionDetailFrame1;
			Type(session.VBankAccountBalancePanel.AccountEditPanel, "1200");
			session.NameEdit.Text = "Cents";
			mHost.RunAction("SaveAction");
			session.VAdvancePaymentListFrame1.NewAction.DoExecute();
			session.VAdvancePaymentListFrame1.DetailAction.DoExecute();
			TVAdvancePaymentDetailFrame payment = form.VAdvancePaymentDetailFrame1;
			Type(payment.VPersonalAccountBalancePanel.AccountEditPanel, "L3000");
			payment.DocumentDateEdit.SetDate(new VDate(new DateTime(2026, 4, 1)));
			payment.ReferenceNumberEdit.Text = "AV-C";
			TestHost.TypeText(payment.AmountNumberField, "175.40");
			mHost.RunAction("SaveAction");
			Assert.Equal("175.40", payment.AmountNumberField.Text);
			AdvancePaymentSession stored = ObjectStore.GetAll<AdvancePaymentSession>(s => (string)s.GetName() == "Cents").Single();
			Assert.Equal(175.40m, stored.GetAdvancePayments().Single().GetAmount().ToDecimal());
		}
	}
}
