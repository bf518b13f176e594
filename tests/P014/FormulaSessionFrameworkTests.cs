/*
 * Exercises the formula session view's tabs, order grid buttons and costing-year checks. The
 * constructor reloads the list so every test starts with the seed sessions loaded.
 * NewSessionWithFormulas runs New, names the session and fills the Order tab by adding available
 * formulas one row at a time, in the order given. SwitchTo changes the company by its code, after
 * which the costing-year checks decide what is shown and stored.
 */
using System;
using System.Linq;
using BaseWrapper;
using BasicCostingWrapper;
using Tests.Framework;
using VarCom10;
using VFormulaSession;
using Xunit;

namespace Tests.P014
{
	/// <summary>The framework's grids, tabs and costing years as the formula session view (014) uses them.</summary>
	public class FormulaSessionFrameworkTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVSessionForm mForm;

		public FormulaSessionFrameworkTests()
		{
			mForm = mHost.OpenView<TVSessionForm>();
			mHost.RunAction("ReloadAction");
		}

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>New, then the Order tab with the formulas of those rows of the available grid added in turn.</summary>
		private TVSessionDetailFrame NewSessionWithFormulas(params int[] rows)
		{
			Assert.True(mHost.RunAction("NewAction"));
			TVSessionDetailFrame frame = mForm.VSessionDetailFrame1;
			frame.NameVEdit.Text = "FS-NEW";
			frame.VPageControl1.ActivePage = frame.TntTabSheetOrder;
			TestHost.Pump();
			// Each row is selected on its own before adding, so (1, 0) adds row 1 first. The cast
			// needs NewAction to have made the detail state current.
			foreach (int row in rows)
			{
				frame.VariantVGrid.ClearSelection();
				frame.VariantVGrid.SelectRow(row);
				((SessionDetailState)mForm.GetDocumentController().GetCurrentState()).AddTntBitBtnClick();
			}
			return frame;
		}

		[Fact]
		public void UpAndDownFollowTheSelectedFormula()
		{
			TVSessionDetailFrame frame = NewSessionWithFormulas(1, 0);
			frame.SelectionVGrid.SelectRow(0);
			Assert.False(frame.UpTntSpeedButton.Enabled);
			Assert.True(frame.DownTntSpeedButton.Enabled);
			string first = frame.SelectionVGrid.GetCellValueAsString(0, 0);
			// The first formula moves to row 1; being last now enables Up and disables Down.
			frame.DownTntSpeedButton.PerformClick();
			Assert.Equal(first, frame.SelectionVGrid.GetCellValueAsString(0, 1));
			Assert.True(frame.UpTntSpeedButton.Enabled);
			Assert.False(frame.DownTntSpeedButton.Enabled);
		}

		[Fact]
		public void SavingOneFormulaOnTheOrderTabHidesThatTab()
		{
			TVSessionDetailFrame frame = NewSessionWithFormulas(0);
			// The selection grid has the focus when Save runs with a single formula. Afterwards
			// the Order tab is removed and another tab is selected.
			Assert.True(frame.SelectionVGrid.Focus());
			Assert.True(mHost.RunAction("SaveAction"));
			Assert.Single(ObjectStore.GetAll<FormulaSession>(s => s.CodeSession == "FS-NEW"));
			Assert.DoesNotContain(frame.TntTabSheetOrder, frame.VPageControl1.TabPages.Cast<System.Windows.Forms.TabPage>());
			Assert.NotNull(frame.VPageControl1.SelectedTab);
		}

		[Fact]
		public void NewStartsInTheCurrentCostingYear()
		{
			NewSessionWithFormulas();
			Assert.Empty(mHost.GetMessages());
			// New defaults to the current costing year without any message.
			Assert.Equal("2026", mForm.VSessionDetailFrame1.YearFromVComboBox.Text);
		}

		private void SwitchTo(string company)
		{
			VDocumentController controller = mForm.GetDocumentController();
			// The company is matched by Code, not by ObjectID.
			controller.SetCurrentCompanyIndex(controller.GetCompanyComboBox().GetCompanies().FindIndex(c => c.Code == company));
			TestHost.Pump();
		}

		[Fact]
		public void ACompanyWithoutCostingYearIsRefusedWithAMessage()
		{
			SwitchTo("DE02");
			// Switching still takes place and shows a message; the later reload adds no message
			// and lists nothing.
			Assert.Equal("The company has no costing year", mHost.GetMessages().Last());
			Assert.Equal("DE02", mForm.GetDocumentController().GetCurrentCompany().Code);
			// its list shows empty
			int shown = mHost.GetMessages().Count;
			Assert.True(mHost.RunAction("ReloadAction"));
			Assert.Equal(shown, mHost.GetMessages().Count);
			Assert.Empty(mForm.mSessionListState.Get_mBos());
		}

		[Fact]
		public void ANewSessionOfACompanyWithoutCostingYearIsNotStoredWithAnothersYear()
		{
			// FS-MAR of DE01 seen, then a new session in DE02
			mForm.VSessionListFrame1.Grid.SelectRow(0);
			// A DE01 session is opened and left first. The new DE02 session is then refused for
			// lack of a costing year, and nothing is stored for CO-DE02.
			Assert.True(mHost.RunAction("DetailAction"));
			Assert.Equal("FS-MAR", mForm.VSessionDetailFrame1.NameVEdit.Text);
			Assert.True(mHost.RunAction("BackAction"));
			SwitchTo("DE02");
			Assert.True(mHost.RunAction("NewAction"));
			mForm.VSessionDetailFrame1.NameVEdit.Text = "FS-X";
			mHost.RunAction("SaveAction");
			Assert.Equal("The session needs a costing year.", mHost.GetMessages().Last());
			Assert.Empty(ObjectStore.GetAll<FormulaSession>(s => s.OidCompany == "CO-DE02"));
		}
	}
}
