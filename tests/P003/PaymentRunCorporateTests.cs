using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using CashbookWrapper;
using Tests.Framework;
using VarCom10;
using VPayment;
using Xunit;

namespace Tests.P003
{
	/// <summary>
	/// The account selection of a payments run with corporate accounts: L3010 is a sub-account of L3000 (seed), its
	/// invoice ER-4501 (180.00) falls due 2028-06-30.
	/// </summary>
	public class PaymentRunCorporateTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private TVGeneratePaymentForm mForm;

		public void Dispose()
		{
			mHost.Dispose();
		}

		private TVGeneratePaymentSessionDetailFrame Frame()
		{
			return mForm.VGeneratePaymentSessionDetailFrame1;
		}

		/// <summary>The user clicks a check box of the session page.</summary>
		private static void Click(Control box)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
		}

		/// <summary>New session dated 2028-06-30 on bank account 1200, accounts L3000 to L3000, the check boxes of those names clicked, saved.</summary>
		private void CreateSession(string name, params string[] boxes)
		{
			mForm = mHost.OpenView<TVGeneratePaymentForm>();
			mHost.RunAction("NewAction");
			Frame().NameEdit.Text = name;
			Frame().BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2028, 6, 30)));
			Frame().PageControl1.SelectedTab = Frame().SelectAccountTabSheet;
			TestHost.Pump();
			foreach (Control box in boxes.Select(b => Frame().Controls.Find(b, true).Single()))
				Click(box);
			foreach (TVEdit edit in Frame().tvPersonalAccountSelectionPanel1.Controls.OfType<TVEdit>())
				TestHost.TypeText(edit, "L3000");
			Frame().PageControl1.SelectedTab = Frame().BankAccounts;
			TestHost.Pump();
			Frame().VPaymentSessionBankAccountListFrame1.NewAction.DoExecute();
			TestHost.EditCell(Frame().VPaymentSessionBankAccountListFrame1.Grid, 0, 0, "1200");
			mHost.RunAction("SaveAction");
		}

		/// <summary>The proposal's payments tab: each row's supplier, and the corporate account's name and code where the grid shows them.</summary>
		private string ShownPayments()
		{
			mHost.RunAction("DetailAction");
			mForm.VGeneratePaymentDetailFrame1.PageControl1.SelectedTab = mForm.VGeneratePaymentDetailFrame1.PaymentsTabSheet;
			TestHost.Pump();
			DataGridView grid = mForm.VGeneratePaymentDetailFrame1.VGeneratePaymentPaymentListFrame1.Grid;
			string shown = string.Join(",", Enumerable.Range(0, grid.RowCount).Select(r => string.Join(" ", new[] { 2, 3, 4 }.Where(c => grid.Columns[c].Visible).Select(c => grid[c, r].FormattedValue))));
			mHost.RunAction("BackAction");
			return shown;
		}

		[Fact]
		public void CorporateAccountsPayTheSubAccountsOfTheAccountsInTheRange()
		{
			CreateSession("Corporate run", "AssociationVCheckBox");
			Assert.False(Frame().WithSubAccountsCheckBox.Enabled || Frame().IgnoreCorpAccCheckBox.Enabled);
			Assert.Equal("L3010 Hamburger Stahl GmbH L3000", ShownPayments());
		}

		[Fact]
		public void SubAccountsAreAddedAndCorporateAccountsIgnored()
		{
			CreateSession("Sub-accounts run", "WithSubAccountsCheckBox", "IgnoreCorpAccCheckBox");
			Assert.Equal("L3010", ShownPayments());
			Assert.Equal("L3000", ObjectStore.GetAll<GeneratePaymentSession>().Single().GetGeneratePayments().Single().PersonalAccountAssociationCode);
			Click(Frame().IgnoreCorpAccCheckBox);
			mHost.SetAnswer(DialogResult.No);
			mHost.RunAction("SaveAction");
			Assert.Equal("L3010,L3000", ShownPayments());
		}
	}
}
