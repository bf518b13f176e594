using System;
using System.Linq;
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
	/// The account selection of a payments run with corporate accounts: L3000 and L3010 are the members of the
	/// association V3000 (seed); L3010's invoice ER-4501 (180.00) falls due 2028-06-30.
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

		/// <summary>New session dated 2028-06-30 on bank account 1200, accounts (or associations) code to code, the check boxes of those names clicked, saved.</summary>
		private void CreateSession(string name, string code, params string[] boxes)
		{
			mForm = mHost.OpenView<TVGeneratePaymentForm>();
			PaymentRunTests.CreateSession(mHost, mForm, name, frame =>
			{
				frame.BaseDatePaymentDateField.SetDate(new VDate(new DateTime(2028, 6, 30)));
				PaymentRunTests.Open(frame.SelectAccountTabSheet);
				foreach (Control box in boxes.Select(b => frame.Controls.Find(b, true).Single()))
					TestHost.Click(box);
				foreach (TVEdit edit in frame.tvPersonalAccountSelectionPanel1.Controls.OfType<TVEdit>())
					TestHost.TypeText(edit, code);
			});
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
		public void CorporateAccountsPayTheMembersOfTheAssociationsInTheRange()
		{
			CreateSession("Corporate run", "V3000", "AssociationVCheckBox");
			Assert.False(Frame().WithSubAccountsCheckBox.Enabled || Frame().IgnoreCorpAccCheckBox.Enabled);
			Assert.Equal("L3010 Stahlverbund Nord V3000,L3000 Stahlverbund Nord V3000", ShownPayments());
			mHost.RunAction("DetailAction");
			Assert.False(mForm.VGeneratePaymentDetailFrame1.VGeneratePaymentErrorListFrame1.Grid.Columns[1].Visible); // as on the session page
		}

		[Fact]
		public void SubAccountsAreAddedAndCorporateAccountsIgnored()
		{
			CreateSession("Sub-accounts run", "L3000", "WithSubAccountsCheckBox");
			Assert.Equal("L3010,L3000", ShownPayments());
			Assert.Equal("V3000", ObjectStore.GetAll<GeneratePaymentSession>().Single().GetGeneratePayments().First().PersonalAccountAssociationCode);
			PaymentRunTests.Open(Frame().SelectAccountTabSheet);
			TestHost.Click(Frame().IgnoreCorpAccCheckBox);
			mHost.SetAnswer(DialogResult.No);
			mHost.RunAction("SaveAction");
			Assert.Empty(ObjectStore.GetAll<GeneratePaymentSession>().Single().GetGeneratePayments());
		}
	}
}
