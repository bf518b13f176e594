using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using PersonalAccWrapper;
using Tests.Framework;
using VarCom10;
using VPayment;
using Xunit;

namespace Tests.P003
{
	/// <summary>The jobs of the advance payments (003), run from the main window on a session created there.</summary>
	public class AdvancePaymentTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVAdvancePaymentForm mForm;
		private readonly List<string> mSavedFiles = new List<string>();

		public AdvancePaymentTests()
		{
			TVSaveFileDialog.Responder = dialog =>
			{
				dialog.FileName = Path.Combine(mHost.GetDataFolder(), dialog.FileName);
				mSavedFiles.Add(dialog.FileName);
				return DialogResult.OK;
			};
			mForm = mHost.OpenView<TVAdvancePaymentForm>();
		}

		/// <summary>Runs the main window's shared action on this view, as its tool button does.</summary>
		private void Run(string id)
		{
			mForm.ExecuteSharedAction(id);
			TestHost.Pump();
		}

		public void Dispose()
		{
			TVSaveFileDialog.Responder = null;
			mHost.Dispose();
		}

		/// <summary>Types the code into the field and leaves it, as the user does.</summary>
		private static void Type(TVEditPanel field, string code)
		{
			field.Text = code;
			field.SetChanged(true);
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(field, new object[] { EventArgs.Empty });
		}

		private static AdvancePaymentSession Stored(string name)
		{
			return ObjectStore.GetAll<AdvancePaymentSession>(s => s.GetName() == name).Single();
		}

		/// <summary>A new session paid from bank account 1200, named so.</summary>
		private void NewSession(string name)
		{
			Run("NewAction");
			Type(mForm.VAdvancePaymentSessionDetailFrame1.VBankAccountBalancePanel.AccountEditPanel, "1200");
			mForm.VAdvancePaymentSessionDetailFrame1.NameEdit.Text = name;
		}

		/// <summary>Adds a payment on the session page and enters it on the payment page: the account, the amount, and the name and town where the account gives none.</summary>
		private void AddPayment(string account, decimal amount, string name = null)
		{
			mForm.VAdvancePaymentSessionDetailFrame1.VAdvancePaymentListFrame1.NewAction.DoExecute();
			Run("SaveAction");
			Assert.True(mForm.VAdvancePaymentSessionDetailFrame1.VAdvancePaymentListFrame1.DetailAction.DoExecute());
			TVAdvancePaymentDetailFrame frame = mForm.VAdvancePaymentDetailFrame1;
			Type(frame.VPersonalAccountBalancePanel.AccountEditPanel, account);
			if (name != null)
			{
				frame.NameMemo.Text = name;
				frame.TownEdit.Text = "Cologne";
			}
			frame.ReferenceNumberEdit.Text = "ADV-" + account;
			frame.AmountNumberField.SetDecimal(amount);
			Run("SaveAction");
		}

		[Fact]
		public void AdvancePaymentsAreEnteredStoredPostedPrintedExportedAndClosed()
		{
			NewSession("Advances April");
			AddPayment("L3000", 500m);
			Run("BackAction");
			AddPayment("4930", 120m, "Petty cash office");
			AdvancePaymentSession session = Stored("Advances April");
			Assert.Equal(new[] { "L3000:500", "4930:120" }, session.GetAdvancePayments().Select(p => (p.HasPersonalAccount() ? (string)p.GetPersonalAccountCode() : (string)p.GetNominalAccountCode()) + ":" + p.GetAmount().ToDecimal().ToString("0")).ToArray());
			Assert.Equal("DE75200505501245126199", (string)session.GetAdvancePayments()[0].GetIban());
			Run("BackAction");
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mForm.VAdvancePaymentSessionDetailFrame1.FreeForPaymentOKCheckBox, new object[] { EventArgs.Empty });
			Run("SaveAction");
			mForm.PostPaymentsAction.DoExecute();
			Assert.True(Stored("Advances April").GetPaymentsPosted().GetOK());
			Assert.Equal(49380m, BankAccountShort.GetBankAccountShort("BA-DE01-1").Balance);
			mForm.ChequeAction.DoExecute();
			mForm.BACSPrintAction.DoExecute();
			string reports = string.Join("\n", Directory.GetFiles(Path.Combine(mHost.GetDataFolder(), "reports")).Select(File.ReadAllText));
			Assert.Contains("Hamburger Stahl GmbH\t500.00", reports);
			Assert.Contains("BACSReport", reports);
			mForm.BacsAction.DoExecute();
			Assert.Contains("0187C", File.ReadAllText(mSavedFiles.Single()));
			mForm.CloseAction.DoExecute();
			Assert.True(Stored("Advances April").GetIsDone().GetOK());
			Assert.Empty(mHost.GetMessages());
		}

		[Fact]
		public void ANegativeAdvancePaymentIsRefused()
		{
			NewSession("Advances May");
			AddPayment("L3000", -5m);
			Assert.Contains("The amount must be greater than zero.", mHost.GetMessages());
			Assert.Equal(0m, Stored("Advances May").GetAdvancePayments().Single().GetAmount().ToDecimal());

		}
	}
}
