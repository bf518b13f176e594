/*
 * Drives the absence view through its list frame, grid cells, shared actions and workflow
 * messages, then checks both the screen and the object store. xUnit builds a new instance per
 * test, so each test gets its own TestHost and view. Every message dialog goes through a responder
 * that records its text in mMessages, so tests can check the last message or count the prompts.
 * Pnrs reads the personnel numbers of the loaded list and Stored reads the current history slices
 * of one employee's absences. Tests compare the two to tell what is shown from what was saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using Tests.Framework;
using VarCom10;
using VEEAbsentTime;
using Xunit;

namespace Tests.P011
{
	/// <summary>The jobs of the absence view (011), run from the main window on the seed records.</summary>
	public class EEAbsentTimeTests : IDisposable
	{
		/// <summary>
		/// Owns the main window and seed records for this one test instance; Dispose tears it down.
		/// </summary>
		private readonly TestHost mHost = new TestHost();
		/// <summary>
		/// mFrame and mList are taken once from the opened form, so Assert.Same on mList shows
		/// whether the controller is back on the list state.
		/// </summary>
		private readonly TVEEAbsentTimeForm mForm;
		private readonly TVEEAbsentTimeCBListFrame mFrame;
		private readonly EEAbsentTimeCBListState mList;
		/// <summary>
		/// Every dialog text in the order raised; tests use Last() for the newest message and Count
		/// for the number of prompts.
		/// </summary>
		private readonly List<string> mMessages = new List<string>();

		public EEAbsentTimeTests()
		{
			// Installed before OpenView so that messages raised while opening are also recorded
			// and answered Yes.
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return DialogResult.Yes; };
			mForm = mHost.OpenView<TVEEAbsentTimeForm>();
			mFrame = mForm.VEEAbsentTimeCBListFrame1;
			mList = mForm.mEEAbsentTimeCBListState;
		}

		public void Dispose()
		{
			// Prompts raised during teardown are answered No, not the constructor's Yes.
			// IsFromEntry is cleared while the controller still exists, before the host is
			// disposed.
			TVMessageDialog.Responder = (text, buttons) => DialogResult.No;
			if (mForm.GetDocumentController() != null)
				((EEAbsentTimeController)mForm.GetDocumentController()).IsFromEntry = false;
			mHost.Dispose();
			// Set to null only after disposal, so no later test reaches this instance's recorded
			// list.
			TVMessageDialog.Responder = null;
		}

		private List<int> Pnrs()
		{
			// One entry per loaded row in list order; duplicates stay, so an employee with two
			// absences appears twice (1001, 1001 in ClearsTheFilter).
			return mList.GetBoList().Select(a => a.GetRoot().GetEmployeeShort().GetPersonnelNumber()).ToList();
		}

		/// <summary>The current versions of the employee's absences in the store.</summary>
		private static List<EEAbsentTime> Stored(string oidEmployee)
		{
			// Filters roots only by employee, so the result also holds logically deleted absences;
			// callers filter on GetIsDeleted where that matters.
			return ObjectStore.GetAll<EEAbsentTimeRoot>(r => r.GetOidEmployee() == oidEmployee)
				.SelectMany(r => EEAbsentTime.GetActiveEffectiveEEAbsentTimesHistory(r.GetStoreOid())).ToList();
		}

		[Fact]
		public void ListsAbsencesByFilter()
		{
			// Default filter: 1001 and 1002 only. Filter fields take effect on ReloadAction, not
			// when they change.
			Assert.Equal(new[] { 1001, 1002 }, Pnrs());
			mFrame.WithDeletedVCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			// The deleted absence of 1004 is listed only with WithDeleted checked.
			Assert.Equal(new[] { 1001, 1002, 1004 }, Pnrs());
			// 1003's absence is found only with AfterJournalized off, the same setting
			// MarksAWithdrawnEmployee uses to reach it.
			mFrame.AfterJournalizedVCheckBox.Checked = false;
			mFrame.PersNumberVNumberField.Text = "1003";
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { 1003 }, Pnrs());
			Assert.Equal(1, mFrame.ListDisplayForFilterVComboBox.SelectedIndex);
		}

		[Fact]
		public void LooksUpTheAbsenceTypeOfTheFilter()
		{
			mFrame.AbsentTimeVEditPanel.Text = "kk";
			// The lower-case key typed in the filter is resolved to the stored key and written
			// back in upper case. The reload then keeps only 1002's absence of that type.
			mList.SearchAbsentTimeForFilter(false);
			Assert.Equal("KK", mFrame.AbsentTimeVEditPanel.Text);
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { 1002 }, Pnrs());
		}

		[Fact]
		public void ClearsTheFilter()
		{
			// The surname prefix matches 1001, whose two absences both show once AfterJournalized
			// is off.
			mFrame.SurnameVEdit.Text = "Alb";
			mFrame.AfterJournalizedVCheckBox.Checked = false;
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { 1001, 1001 }, Pnrs());
			// Clearing also resets AfterJournalized to its default, which is why the default
			// result of 1001 and 1002 returns.
			mFrame.ClearFilterFieldsTntButton.PerformClick();
			mHost.RunAction("ReloadAction");
			Assert.Equal("", mFrame.SurnameVEdit.Text);
			Assert.Equal(new[] { 1001, 1002 }, Pnrs());
		}

		[Fact]
		public void CreatesAnAbsenceFromThePreValuesAndSavesIt()
		{
			// The pre-values dialog is modal, so a UI-thread timer polls every 50 ms. The first
			// tick that sees it visible stops the timer, fills it, and sets DialogResult OK, which
			// closes it and lets DoExecute return.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				TVEEAbsentTimePreValuesForm form = Application.OpenForms.OfType<TVEEAbsentTimePreValuesForm>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				timer.Stop();
				form.PnrTextBox.Text = "1004";
				form.AbsentTimeKeyTextBox.Text = "M";
				form.NumberOfHoursTextBox.Text = "8";
				form.DialogResult = DialogResult.OK;
			};
			timer.Start();
			mFrame.PreValuesAction.DoExecute();
			// NewAction adds the new row at grid row 2, prefilled from the pre-values: personnel
			// number in column 0, valid-from in column 4, the description of key M in column 8.
			mHost.RunAction("NewAction");
			Assert.Equal(1004, mFrame.Grid.GetCellValueAsInt(0, 2));
			Assert.Equal(new VDate(new DateTime(2026, 11, 1)), mFrame.Grid.GetCellValueAsVDate(4, 2));
			Assert.Equal("Mutterschutz", mFrame.Grid.GetCellValueAsString(8, 2));
			// Columns 5, 16 and 17 take valid-until, due date and the type-of-birth flag. After
			// the save, true in column 17 reads back as TypeOfBirthEnum.Early.
			mFrame.Grid.SetCellValue(5, 2, new VDate(new DateTime(2026, 11, 30)));
			mFrame.Grid.SetCellValue(16, 2, new VDate(new DateTime(2027, 1, 15)));
			mFrame.Grid.SetCellValue(17, 2, true);
			mHost.RunAction("SaveAction");
			// 1004 already has a logically deleted absence, so Single runs over the non-deleted
			// ones only.
			EEAbsentTime stored = Stored("PE-1004").Single(a => !a.GetRoot().GetIsDeleted());
			Assert.Equal(new VDate(new DateTime(2026, 11, 30)), stored.GetValidUntil());
			Assert.Equal(new VDate(new DateTime(2027, 1, 15)), stored.GetHistory().GetDueDate());
			Assert.Equal(PersonnelWrapper.TypeOfBirthEnum.Early, stored.GetHistory().GetTypeOfBirth());
			Assert.Equal(8m, stored.GetHistory().GetNumberOfHours().ToDecimal());
		}

		[Fact]
		public void EditsAndSavesInTheGridKeepingTheHistory()
		{
			// SetCellValue does not go through grid editing, so Save is enabled by hand with
			// EnableSave before SaveAction.
			mFrame.Grid.SetCellValue(13, 0, new VFixed(32m));
			mList.EnableSave();
			mHost.RunAction("SaveAction");
			Assert.Equal(32m, Stored("PE-1001").Single(a => a.GetRoot().GetObjectID() == "PA-1").GetHistory().GetNumberOfHours().ToDecimal());
			// The save adds a version rather than overwriting: PA-1 goes from one history entry to
			// two.
			Assert.Equal(2, EEAbsentTime.GetAllEEAbsentTimesHistory("PA-1").Count);
		}

		/// <summary>Detail from a changed row asks as a row change does: Cancel stays on the list with the edit, No
		/// shows the stored 40 and leaves nothing to save, Yes stores the 44 the page then shows.</summary>
		[Fact]
		public void EditsInTheDetailBrowsesAndGoesBack()
		{
			// The responder closes over the local answer, so later assignments change the reply to
			// later prompts.
			DialogResult answer = DialogResult.Cancel;
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return answer; };
			// EditCell edits as a user would, so the row counts as changed and DetailAction
			// prompts.
			TestHost.EditCell(mFrame.Grid, 13, 0, "44");
			mHost.RunAction("DetailAction");
			Assert.Same(mList, mForm.GetDocumentController().GetCurrentState());
			Assert.Equal(44m, mFrame.Grid.GetCellValueAsFixed(13, 0).ToDecimal());
			answer = DialogResult.No;
			// With No the edit is dropped: the detail shows the stored 40, and back on the list
			// SaveAction returns false with PA-1 still a single version.
			mHost.RunAction("DetailAction");
			Assert.Equal("40", mForm.VEEAbsentTimeDetailFrame1.NumberOfHoursVEdit.Text);
			mHost.RunAction("BackAction");
			Assert.False(mHost.RunAction("SaveAction"));
			Assert.Single(EEAbsentTime.GetAllEEAbsentTimesHistory("PA-1"));
			answer = DialogResult.Yes;
			TestHost.EditCell(mFrame.Grid, 13, 0, "44");
			mHost.RunAction("DetailAction");
			// Three prompts in all, one per DetailAction (Cancel, No, Yes); BackAction and the Yes
			// path raise no extra prompt.
			Assert.Equal(3, mMessages.Count);
			Assert.Equal("44", mForm.VEEAbsentTimeDetailFrame1.NumberOfHoursVEdit.Text);
			Assert.Equal(44m, Stored("PE-1001").Single(a => a.GetRoot().GetObjectID() == "PA-1").GetHistory().GetNumberOfHours().ToDecimal());
			Assert.Same(mForm.mEEAbsentTimeDetailState, mForm.GetDocumentController().GetCurrentState());
			mForm.VEEAbsentTimeDetailFrame1.NumberOfHoursVEdit.Text = "24";
			mHost.RunAction("SaveAction");
			Assert.Equal(24m, Stored("PE-1001").Single(a => a.GetRoot().GetObjectID() == "PA-1").GetHistory().GetNumberOfHours().ToDecimal());
			// Next moves to the next list entry, employee 1002. Back then shows the 24 saved in
			// the detail in PA-1's grid cell.
			mHost.RunAction("NextAction");
			Assert.StartsWith("1002 Brandt", mForm.VEEAbsentTimeDetailFrame1.EmployeeVLabel.Text);
			mHost.RunAction("BackAction");
			Assert.Same(mList, mForm.GetDocumentController().GetCurrentState());
			Assert.Equal(24m, mFrame.Grid.GetCellValueAsFixed(13, 0).ToDecimal());
		}

		/// <summary>"No" on a row change drops the edit and leaves the clicked row current in grid and list: the
		/// next edit of 1001 asks on leaving its row, and "Yes" stores 1001 (it stored an unchanged copy of 1002).</summary>
		[Fact]
		public void RowClickedAfterNoIsTheOneTheNextEditLeaves()
		{
			DialogResult answer = DialogResult.No;
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return answer; };
			// Counted first so the final assertion proves that PA-2 got no extra version.
			int versions = EEAbsentTime.GetAllEEAbsentTimesHistory("PA-2").Count;
			TestHost.EditCell(mFrame.Grid, 13, 0, "32");
			// Clicking row 1 with the edited row 0 prompts; No drops the 32 and row 1 becomes
			// current.
			TestHost.ClickCell(mFrame.Grid, 0, 1);
			answer = DialogResult.Yes;
			TestHost.EditCell(mFrame.Grid, 13, 0, "36");
			// Editing row 0 again and leaving it prompts once more; Yes stores 36 on PA-1. That
			// makes two messages in all.
			TestHost.ClickCell(mFrame.Grid, 0, 1);
			Assert.Equal(2, mMessages.Count);
			Assert.Equal(36m, Stored("PE-1001").Single(a => a.GetRoot().GetObjectID() == "PA-1").GetHistory().GetNumberOfHours().ToDecimal());
			Assert.Equal(versions, EEAbsentTime.GetAllEEAbsentTimesHistory("PA-2").Count);
		}

		[Fact]
		public void KeepsTheShownAbsenceSelectedOnGoingBack()
		{
			mFrame.Grid.SetCellValue(13, 0, new VFixed(32m));
			mList.EnableSave();
			mHost.RunAction("SaveAction");
			// Detail opens on row 0 and Next moves to 1002. Back must then leave the list at
			// position 1 with 1002 selected.
			mHost.RunAction("DetailAction");
			mHost.RunAction("NextAction");
			mHost.RunAction("BackAction");
			Assert.Equal(1, mList.GetPos());
			Assert.Equal(1002, mList.GetSelected().GetRoot().GetEmployeeShort().GetPersonnelNumber());
		}

		[Fact]
		public void RefusesAnAbsenceOverlappingAnother()
		{
			mHost.RunAction("NewAction");
			string pnr = "1001";
			// New row 2 gets its employee through the column 0 lookup; the name lands in column 1.
			mList.GridDetailInvoked(0, 2, ref pnr, false);
			Assert.Equal("Albers, Anna", mFrame.Grid.GetCellValueAsString(1, 2));
			mFrame.Grid.SetCellValue(4, 2, new VDate(new DateTime(2026, 11, 5)));
			string key = "KK";
			// The column 6 lookup rewrites key through the ref argument, and the result is put
			// into the cell.
			mList.GridDetailInvoked(6, 2, ref key, false);
			mFrame.Grid.SetCellValue(6, 2, key);
			mHost.RunAction("SaveAction");
			// The new start date overlaps an absence 1001 already has. The message names that
			// absence's start, and 1001 keeps its two stored absences.
			Assert.Contains("already absent from " + new VDate(new DateTime(2026, 11, 2)), mMessages.Last());
			Assert.Equal(2, Stored("PE-1001").Count);
		}

		[Fact]
		public void RefusesAnAbsenceStartingInAJournalizedMonth()
		{
			// Moves PA-1's valid-from into a month already journalized; the save is refused and
			// the stored valid-from is unchanged.
			mFrame.Grid.SetCellValue(4, 0, new VDate(new DateTime(2026, 10, 30)));
			mList.EnableSave();
			mHost.RunAction("SaveAction");
			Assert.Contains("journalized until", mMessages.Last());
			Assert.Equal(new VDate(new DateTime(2026, 11, 2)), Stored("PE-1001").Single(a => a.GetRoot().GetObjectID() == "PA-1").GetValidFrom());
		}

		[Fact]
		public void SavesTheFastEntryLines()
		{
			mFrame.VPageControl1.SelectedTab = mFrame.FastEntryTabSheet;
			mFrame.VEEAbsentTimeFastListFrame1.Grid.Rows.Add("1004", "UU", "01.12.2026", "02.12.2026");
			// The second line's date is invalid, so DateHasError reports it before any save.
			mFrame.VEEAbsentTimeFastListFrame1.Grid.Rows.Add("1002", "K", "32.12.2026", "");
			Assert.True(mList.DateHasError());
			mFrame.VEEAbsentTimeFastListFrame1.Grid.Rows[1].Cells[2].Value = "10.11.2026";
			// SaveAction still returns true, but one line is refused as overlapping and the list
			// stays changed. The line left over is stored later, when the page switches.
			Assert.True(mHost.RunAction("SaveAction"));
			Assert.Contains("already absent", mMessages.Last());
			Assert.True(mList.IsChanged());
			// the line left is saved when the page is left
			mFrame.VEEAbsentTimeFastListFrame1.Grid.Rows[0].Cells[2].Value = "01.12.2027";
			mFrame.VPageControl1.SelectedIndex = 0;
			// Leaving the page stored the remaining line, so IsChanged is false and 1002 now has
			// two non-deleted absences.
			Assert.Equal(2, Stored("PE-1002").Count(a => !a.GetRoot().GetIsDeleted()));
			Assert.False(mList.IsChanged());
			Assert.Equal("Unbezahlte Freistellung", PersonnelWrapper.AbsentTime.GetFullObjectFromObjectId(
				Stored("PE-1004").Single(a => !a.GetRoot().GetIsDeleted()).GetRoot().GetOidAbsentTime(), VDate.Today(), VDate.Today()).GetHistory().GetShortDescrition());
			// a valid-until typed and not left counts when Save is pressed: it is stored, and judged against valid-from
			mFrame.VPageControl1.SelectedTab = mFrame.FastEntryTabSheet;
			DataGridView grid = mFrame.VEEAbsentTimeFastListFrame1.Grid;
			TestHost.EditCell(grid, 0, 0, "1001");
			TestHost.EditCell(grid, 1, 0, "K");
			TestHost.EditCell(grid, 2, 0, "01.12.2026");
			// Valid-until is typed with its cell still in edit; the stored value shows Save
			// commits the pending text.
			TypeWithoutLeaving(grid, 3, 0, "06.12.2026");
			Assert.True(mHost.RunAction("SaveAction"));
			Assert.Equal(new VDate(new DateTime(2026, 12, 6)), Stored("PE-1001").Single(a => a.GetValidFrom() == new VDate(new DateTime(2026, 12, 1))).GetValidUntil());
			TestHost.EditCell(grid, 0, 0, "1001");
			TestHost.EditCell(grid, 1, 0, "K");
			TestHost.EditCell(grid, 2, 0, "10.12.2026");
			TestHost.EditCell(grid, 3, 0, "09.12.2026");
			// The committed until (the 9th) lies before from (the 10th) but is overtyped with the
			// 11th while still editing. No "lies before" message appears, so the check uses the
			// pending text.
			TypeWithoutLeaving(grid, 3, 0, "11.12.2026");
			Assert.True(mHost.RunAction("SaveAction"));
			Assert.DoesNotContain(mMessages, m => m.Contains("lies before"));
			Assert.Equal(new VDate(new DateTime(2026, 12, 11)), Stored("PE-1001").Single(a => a.GetValidFrom() == new VDate(new DateTime(2026, 12, 10))).GetValidUntil());
		}

		/// <summary>Edits a cell as <see cref="TestHost.EditCell(DataGridView, int, int, string)"/> does, but leaves it in edit.</summary>
		private static void TypeWithoutLeaving(DataGridView grid, int col, int row, string text)
		{
			// F2 is pressed only when the click has not already opened the editor; pressing it
			// then would end the edit.
			TestHost.ClickCell(grid, col, row);
			if (!grid.IsCurrentCellInEditMode)
				TestHost.PressKey(grid, Keys.F2);
			grid.EditingControl.Text = text;
			// Text is set on the editing control without leaving the cell, so the value is still
			// uncommitted when the caller saves.
			Assert.True(grid.IsCurrentCellInEditMode);
		}

		[Fact]
		public void DeletesAnAbsenceLogically()
		{
			mFrame.Grid.SelectRow(1);
			// Deleting is logical: the root stays in the store flagged deleted, and the default
			// filter hides it.
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { 1001 }, Pnrs());
			Assert.True(ObjectStore.Get<EEAbsentTimeRoot>("PA-2").GetIsDeleted());
		}

		[Fact]
		public void ShowsCurrentValuesAndCompleteHistory()
		{
			mFrame.Grid.SelectRow(1);
			// History shows one row of current values for the selected absence: 16 hours.
			mFrame.HistoryAction.DoExecute();
			Assert.Equal(new[] { 16m }, mList.GetBoList().Select(a => a.GetHistory().GetNumberOfHours().ToDecimal()));
			// Effective lists every version in order, the older 8 hours before the current 16.
			mFrame.EffectiveAction.DoExecute();
			Assert.Equal(new[] { 8m, 16m }, mList.GetBoList().Select(a => a.GetHistory().GetNumberOfHours().ToDecimal()));
		}

		[Fact]
		public void StartsFromTheWorkflowAndBlocksClosingUntilSaved()
		{
			var workflow = new PWorkflow { Employment = Employment.GetEmployment("PE-1004", VDate.Today()) };
			// A workflow message for 1004 starts a new row at row 0, with valid-from taken from
			// the employment.
			mFrame.VObjectDetails1.SendMessage(0, workflow);
			Assert.Equal(1004, mFrame.Grid.GetCellValueAsInt(0, 0));
			Assert.Equal(new VDate(new DateTime(2023, 3, 1)), mFrame.Grid.GetCellValueAsVDate(4, 0));
			// Close is refused with a message while the workflow row is unsaved, so the form is
			// not disposed.
			mForm.Close();
			Assert.Contains("workflow step is not finished", mMessages.Last());
			Assert.False(mForm.IsDisposed);
		}

		[Fact]
		public void CopiesTheReferenceEmployeesAbsences()
		{
			var workflow = new PWorkflow { Employment = Employment.GetEmployment("PE-1004", VDate.Today()), IsEmployeeCopy = true, OidReferenceEmployee = "PE-1001" };
			mFrame.VObjectDetails1.SendMessage(0, workflow);
			// The reference employee 1001's two absences are copied onto 1004 as unsaved new rows.
			Assert.Equal(new[] { 1004, 1004 }, Pnrs());
			Assert.True(mList.IsNew());
		}

		[Fact]
		public void MarksAWithdrawnEmployee()
		{
			mFrame.AfterJournalizedVCheckBox.Checked = false;
			mFrame.PersNumberVNumberField.Text = "1003";
			mHost.RunAction("ReloadAction");
			using (var bitmap = new System.Drawing.Bitmap(100, 30))
			using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				var bounds = new System.Drawing.Rectangle(0, 0, 100, 30);
				// A paint event for cell (0, 0) on a 100 x 30 bitmap. GridDrawCell must take it
				// over (Handled) and paint red at pixel (2, 10) for the withdrawn employee 1003.
				var e = new DataGridViewCellPaintingEventArgs(mFrame.Grid, graphics, bounds, bounds, 0, 0, DataGridViewElementStates.None,
					"1003", "1003", "", mFrame.Grid.DefaultCellStyle, new DataGridViewAdvancedBorderStyle(), DataGridViewPaintParts.All);
				mList.GridDrawCell(e);
				Assert.True(e.Handled);
				Assert.Equal(System.Drawing.Color.Red.ToArgb(), bitmap.GetPixel(2, 10).ToArgb());
			}
		}

		[Fact]
		public void SwitchesTheCompany()
		{
			VDocumentController controller = mForm.GetDocumentController();
			// The company is picked by ObjectID; after the reload the list shows only that
			// company's employee 2001.
			controller.SetCurrentCompanyIndex(controller.GetCompanyComboBox().GetCompanies().FindIndex(c => c.ObjectID == "CO-DE02"));
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { 2001 }, Pnrs());
		}
	}
}
