using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using NomledgerWrapper;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VPayment;
using Xunit;

namespace Tests.P003
{
	/// <summary>The jobs of the payment runs (003), run from the main window on sessions created there.</summary>
	public class PaymentRunTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly List<string> mSavedFiles = new List<string>();

		public PaymentRunTests()
		{
			TVSaveFileDialog.Responder = dialog =>
			{
				dialog.FileName = Path.Combine(mHost.GetDataFolder(), dialog.FileName);
				mSavedFiles.Add(dialog.FileName);
				return DialogResult.OK;
			};
		}

		public void Dispose()
		{
			TVSaveFileDialog.Responder = null;
			mHost.Dispose();
		}

		private static GeneratePaymentSession Stored(string name)
		{
			return ObjectStore.GetAll<GeneratePaymentSession>(s => s.GetName() == name).Single();
		}

		/// <summary>New session: the name, the company bank account 1200 on the bank-account page, then Save (which generates the proposal).</summary>
		private GeneratePaymentSession CreateSession(TVPaymentBaseForm form, string name, string bankAccountCode = "1200", bool sepa = false)
		{
			mHost.RunAction("NewAction");
			TVGeneratePaymentSessionDetailFrame frame = form.VGeneratePaymentSessionDetailFrame1;
			frame.NameEdit.Text = name;
			frame.GenerateSEPACheckBox.Checked = sepa;
			if (bankAccountCode != null)
			{
				frame.VPaymentSessionBankAccountListFrame1.NewAction.DoExecute();
				var accounts = (PaymentSessionBankAccountListState)form.GetDocumentController().GetState(PaymentSessionBankAccountListState.STATE_ID);
				bool ok = true;
				accounts.GridEditorExit(0, 0, ref bankAccountCode, ref ok);
			}
			mHost.RunAction("SaveAction");
			return Stored(name);
		}

		/// <summary>Ticks "free for payment" and saves.</summary>
		private void Release(TVPaymentBaseForm form)
		{
			form.VGeneratePaymentSessionDetailFrame1.FreeForPaymentOKCheckBox.Checked = true;
			form.mGeneratePaymentSessionDetailState.WorkflowCheckBoxChange(form.VGeneratePaymentSessionDetailFrame1.FreeForPaymentOKCheckBox);
			mHost.RunAction("SaveAction");
		}

		[Fact]
		public void SavingAPaymentsSessionGeneratesTheProposal()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			GeneratePaymentSession session = CreateSession(form, "March suppliers");
			GeneratePayment payment = session.GetGeneratePayments().Single();
			Assert.Equal("L3000", payment.PersonalAccountCode);
			Assert.Equal(1400m, payment.Amount);
			Assert.Equal("1200", payment.BankAccountCode);
			Assert.Equal(new[] { "ER-4001", "ER-4002", "GS-4001" }, payment.GeneratePaymentOpenItems.Select(o => o.ReferenceNumber).OrderBy(r => r).ToArray());
			List<GeneratePaymentErrorlist> errors = session.GetGeneratePaymentErrorlists().ToList();
			Assert.Contains(errors, e => e.PersonalAccountCode == "L3001" && e.Message == GeneratePaymentErrormessageEnum.GPE_NO_BANK_ADDRESS);
			Assert.Contains(errors, e => e.ReferenceNumber == "ER-4003" && e.Message == GeneratePaymentErrormessageEnum.GPE_BLOCKED);
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void AReleasedRunWritesItsBankFilePostsAndCloses()
		{
			var form = mHost.OpenView<TVGeneratePaymentForm>();
			CreateSession(form, "Run April", sepa: true);
			Release(form);
			Assert.True(Stored("Run April").GetFreeForPayment().GetOK());
			form.BacsAction.DoExecute();
			string xml = File.ReadAllText(mSavedFiles.Single());
			Assert.Contains("pain.001.001.03", xml);
			Assert.Contains("<IBAN>DE75200505501245126199</IBAN>", xml);
			Assert.Contains("<InstdAmt Ccy=\"EUR\">1400.00</InstdAmt>", xml);
			form.PostPaymentsAction.DoExecute();
			Assert.True(Stored("Run April").GetPaymentsPosted().GetOK());
			Assert.Equal(0m, ObjectStore.Get<OpenItem>("OI-L3000-1").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(-450m, ObjectStore.Get<OpenItem>("OI-L3000-4").GetForeignOpenAmount().ToDecimal());
			Assert.Equal(48600m, BankAccountShort.GetBankAccountShort("BA-DE01-1").Balance);
			form.CloseAction.DoExecute();
			Assert.True(Stored("Run April").GetIsDone().GetOK());
			Assert.Empty(mHost.GetMessages());
		}
	}
}
