/*
 * Drives the report-account view by raising its protected event methods through reflection and
 * pumping messages afterwards, as if the window system had sent them. The from date fills the
 * until date, and together they limit the employees offered in the personnel filter. The checked
 * employees and option boxes decide which accounts the list page loads when it is shown. Grid
 * clicks close or delete accounts, and Save stores those changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using Tests.Framework;
using VElo2Account;
using Xunit;

namespace Tests.P013
{
	/// <summary>The jobs of the report-account view (013), run from the main window on the seed records.</summary>
	public class Elo2AccountTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVElo2AccountForm mForm;
		private readonly TVElo2AccountListFrame mFrame;

		public Elo2AccountTests()
		{
			mForm = mHost.OpenView<TVElo2AccountForm>();
			mFrame = mForm.VElo2AccountListFrame1;
		}

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>Raises a protected event method (OnEnter, OnLeave, OnCellClick) as the window system does.</summary>
		private static void Raise(Control control, string method, EventArgs e)
		{
			// Looks up the non-public instance method whose single parameter is exactly the
			// runtime type of e. A plain EventArgs fits OnEnter and OnLeave, and a
			// DataGridViewCellEventArgs fits OnCellClick. Pump then runs any queued work.
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
			TestHost.Pump();
		}

		private void ShowPage(int index)
		{
			// Page 1 is the account list; it is loaded when it is shown.
			mFrame.VPageControl1.SelectedIndex = index;
			TestHost.Pump();
		}

		private List<int> FileNumbers()
		{
			return mForm.mElo2AccountListState.GetBoList().Select(a => a.GetFileNumber()).ToList();
		}

		[Fact]
		public void UntilDefaultsToTheEndOfTheFromMonth()
		{
			mFrame.ValidFromVDateField.Text = "10.02.2026";
			// Entering the until field fills the last day of the from-month: a February from-date
			// gives the 28th in that year.
			Raise(mFrame.ValidUntilVDateField, "OnEnter", EventArgs.Empty);
			Assert.Equal("28.02.2026", mFrame.ValidUntilVDateField.Text);
		}

		[Fact]
		public void FillsThePersonnelFilterOrAsksForTheDate()
		{
			// With no from date, entering the filter panel asks for one: exactly one message.
			Raise(mFrame.PReportFilterPanel1, "OnEnter", EventArgs.Empty);
			Assert.Single(mHost.GetMessages());
			mFrame.ValidFromVDateField.Text = "01.07.2025";
			Raise(mFrame.VPanel1, "OnLeave", EventArgs.Empty);
			Assert.Equal("31.07.2025", mFrame.ValidUntilVDateField.Text);
			// Claasen left on 30.06.2025 and is not employed in July.
			Assert.Equal(new[] { "1001", "1002", "1004", "2001" }, mFrame.PReportFilterPanel1.EmployeeListBox.Items.Cast<string>().Select(s => s.Substring(0, 4)));
			Assert.False(mFrame.ValidFromVDateField.IsChanged());
		}

		[Fact]
		public void ListsTheAccountsOfTheSelection()
		{
			ShowPage(1);
			Assert.Equal(new[] { 1, 2, 3, 4 }, FileNumbers());
			ShowPage(0);
			mFrame.ValidFromVDateField.Text = "01.02.2026";
			mFrame.ValidUntilVDateField.Text = "01.02.2026";
			mFrame.ModificationVCheckBox.Checked = true;
			mFrame.WithDeletedCheckBox.Checked = true;
			ShowPage(1);
			// A one-day selection with modifications and deleted accounts included lists files 5
			// and 2, in that order.
			Assert.Equal(new[] { 5, 2 }, FileNumbers());
			ShowPage(0);
			Raise(mFrame.VPanel1, "OnLeave", EventArgs.Empty);
			mFrame.PReportFilterPanel1.EmployeeListBox.SetItemChecked(0, true);
			ShowPage(1);
			// Checking the first employee of the filled filter narrows the list to file 5.
			Assert.Equal(new[] { 5 }, FileNumbers());
		}

		[Fact]
		public void ChangingThePersonnelFilterUpdatesTheActions()
		{
			mFrame.ValidFromVDateField.Text = "01.02.2026";
			Raise(mFrame.VPanel1, "OnLeave", EventArgs.Empty);
			var reload = mHost.GetMainForm().GetSharedAction("ReloadAction");
			// Reload is disabled by hand so the assertion shows that checking an employee turns it
			// back on.
			reload.Enabled = false;
			mFrame.PReportFilterPanel1.EmployeeListBox.SetItemChecked(1, true);
			TestHost.Pump();
			Assert.True(reload.Enabled);
			Assert.Equal(new[] { "PE-1002" }, mFrame.PReportFilterPanel1.GetOidEmployees());
		}

		[Fact]
		public void ClosesAndDeletesAccounts()
		{
			ShowPage(1);
			// Column 0 of row 0 closes E2-1, and column 14 of row 1 deletes E2-2; either click
			// enables Save.
			Raise(mFrame.Grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
			Raise(mFrame.Grid, "OnCellClick", new DataGridViewCellEventArgs(14, 1));
			Assert.True(mHost.GetMainForm().GetSharedAction("SaveAction").Enabled);
			mHost.RunAction("SaveAction");
			Assert.True(ObjectStore.Get<Elo2Account>("E2-1").IsClosed());
			Assert.True(ObjectStore.Get<Elo2Account>("E2-2").IsDeleted());
			// After the save, deleted file 2 leaves the list while closed file 1 stays.
			Assert.Equal(new[] { 1, 3, 4 }, FileNumbers());
		}
	}
}
