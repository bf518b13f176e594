/*
 * Opens the 001 posting view in its own TestHost and picks GB01. It searches one transaction day
 * on the search page, then opens the open-item allocation of the result. It ticks two rows and
 * saves. No message may appear and exactly one NLAccountAllocation must be stored, so the ticks
 * must not raise a save question.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using NLTransaction;
using NomledgerWrapper;
using Tests.Framework;
using VarCom10;
using Xunit;

namespace Tests.FrameworkUI
{
	/// <summary>The save question comes only where the record was changed.</summary>
	public class SaveQuestionTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();

		public void Dispose()
		{
			mHost.Dispose();
		}

		/// <summary>Ticking items on several rows of 001's open-item allocation page asks nothing; Save allocates them.</summary>
		[Fact]
		public void TicksOnSeveralRowsAreSavedTogether()
		{
			TVNominalLedgerTransactionForm form = mHost.OpenView<TVNominalLedgerTransactionForm>();
			form.FirmaComboBox.SelectedIndex = form.FirmaComboBox.GetCompanies().FindIndex(c => c.Code == "GB01");
			TestHost.Pump();
			form.SearchAction.DoExecute();
			TestHost.Pump();
			form.VTransactionSearchListFrame1.ReferenceNumberEdit.Text = "";
			form.VTransactionSearchListFrame1.FromTransactionDateDateField.Text = "2025-03-01";
			form.VTransactionSearchListFrame1.ToTranscationDateDateField.Text = "2025-03-01";
			mHost.RunAction("ReloadAction");
			Assert.True(form.NLAllocationAction.DoExecute());
			TestHost.Pump();
			// Any question would now be answered No and recorded, so the empty message list
			// checked after Save proves none was asked while ticking.
			mHost.SetAnswer(DialogResult.No);
			VStateGrid grid = form.NLAccountOpenItemAllocationListPanel1.Grid;
			// Ticks column 0 in rows 0 and 1; the arguments are column then row.
			TestHost.EditCell(grid, 0, 0);
			TestHost.EditCell(grid, 0, 1);
			mHost.RunAction("SaveAction");
			Assert.Empty(mHost.GetMessages());
			Assert.Single(ObjectStore.GetAll<NLAccountAllocation>());
		}
	}
}
