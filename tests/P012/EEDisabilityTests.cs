/*
 * Drives the severe-disability view through its list, history, effective and detail states, and
 * checks both what is shown and what is stored. A shared responder records each dialog text in
 * mMessages and answers with mAnswer, so a test changes the reply by assigning the field. Current
 * returns the controller's active state, which tests compare by identity with the form's state
 * fields to know which page is showing. WhenShown, from TestHost, is set up before the action that
 * opens a modal dialog so the dialog is filled and closed when it appears. Stored reads the
 * current history slices of one record by its root oid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelBosEEWrapper;
using PersonnelGui;
using PForms;
using Tests.Framework;
using static Tests.Framework.TestHost;
using VarCom10;
using VEEDisability;
using Xunit;

namespace Tests.P012
{
	/// <summary>The jobs of the severe-disability view (012), run from the main window on the seed records.</summary>
	public class EEDisabilityTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVEEDisabilityForm mForm;
		private readonly List<string> mMessages = new List<string>();
		/// <summary>
		/// Read on every prompt; Dispose sets No first so prompts during teardown do not save.
		/// </summary>
		private DialogResult mAnswer = DialogResult.Yes;

		public EEDisabilityTests()
		{
			TVMessageDialog.Responder = (text, buttons) => { mMessages.Add(text); return mAnswer; };
			mForm = mHost.OpenView<TVEEDisabilityForm>();
		}

		public void Dispose()
		{
			mAnswer = DialogResult.No;
			mHost.Dispose();
			TVMessageDialog.Responder = null;
		}

		private VState Current()
		{
			return mForm.GetDocumentController().GetCurrentState();
		}

		private static List<int> Pnrs(EEDisabilityListState list)
		{
			return list.GetBoList().Select(b => b.GetRoot().GetEmployeeShort().GetPersonnelNumber()).ToList();
		}

		/// <summary>The current (not superseded) slices of a stored record.</summary>
		private static List<EEDisability> Stored(string oid)
		{
			// Takes the record's root oid, not an employee oid.
			return EEDisability.GetActiveEffectiveEEDisabilitysHistory(oid);
		}

		[Fact]
		public void ListsRecordsByFilter()
		{
			TVEEDisabilityListFrame frame = mForm.VEEDisabilityListFrame1;
			Assert.Equal(new[] { 1001, 1003 }, Pnrs(mForm.mEEDisabilityListState));
			// Person group index 3 keeps only 1003. The group is reset to 0 before the
			// withdrawal-date filter, which then keeps only 1001.
			frame.PersonGroupDisabilityVComboBox.SelectedIndex = 3;
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { 1003 }, Pnrs(mForm.mEEDisabilityListState));
			frame.PersonGroupDisabilityVComboBox.SelectedIndex = 0;
			frame.FixedDateOfWithDrawalVDateField.SetDate(new VDate(new DateTime(2025, 7, 1)));
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { 1001 }, Pnrs(mForm.mEEDisabilityListState));
		}

		[Fact]
		public void ClearsTheFilter()
		{
			TVEEDisabilityListFrame frame = mForm.VEEDisabilityListFrame1;
			frame.SurnameVEdit.Text = "Claa";
			frame.IssueOfficeOfProofVComboBox.SelectedIndex = 1;
			mHost.RunAction("ReloadAction");
			// The surname prefix and issuing office 1 together match no record.
			Assert.Empty(Pnrs(mForm.mEEDisabilityListState));
			// The office is set after clearing, so only office 2 applies to the second reload.
			// That gives 1003, with surname and person group back at their defaults.
			frame.ClearFilterFieldsButton.PerformClick();
			frame.IssueOfficeOfProofVComboBox.SelectedIndex = 2;
			mHost.RunAction("ReloadAction");
			Assert.Equal("", frame.SurnameVEdit.Text);
			Assert.Equal(0, frame.PersonGroupDisabilityVComboBox.SelectedIndex);
			Assert.Equal(new[] { 1003 }, Pnrs(mForm.mEEDisabilityListState));
		}

		[Fact]
		public void ShowsCurrentValues()
		{
			Assert.True(mForm.VEEDisabilityListFrame1.HistoryAction.Enabled);
			mForm.VEEDisabilityListFrame1.HistoryAction.DoExecute();
			Assert.Same(mForm.mEEDisabilityHistoryListState, Current());
			List<EEDisability> rows = mForm.mEEDisabilityHistoryListState.GetBoList();
			// The history action lists the current values only: one row, level 60.
			Assert.Equal("60", rows.Single().GetHistory().GetLevelOfDisability());
		}

		[Fact]
		public void ShowsCompleteHistoryAndHistoryAsOfADay()
		{
			// An OK with no date given lists every version, 50 then 60.
			WhenShown<TVEffectiveSelectForm>(f => f.DialogResult = DialogResult.OK);
			mForm.VEEDisabilityListFrame1.EffectiveAction.DoExecute();
			Assert.Same(mForm.mEEDisabilityEffectiveListState, Current());
			Assert.Equal(new[] { "50", "60" }, mForm.mEEDisabilityEffectiveListState.GetBoList().Select(b => b.GetHistory().GetLevelOfDisability()));
			mHost.RunAction("BackAction");
			// With a target day checked, only the version valid on that day remains (50).
			WhenShown<TVEffectiveSelectForm>(f =>
			{
				f.DestinationTimePointDateTimePicker.Value = new DateTime(2020, 6, 1);
				f.DestinationTimePointCheckBox.Checked = true;
				f.DialogResult = DialogResult.OK;
			});
			mForm.VEEDisabilityListFrame1.EffectiveAction.DoExecute();
			Assert.Equal(new[] { "50" }, mForm.mEEDisabilityEffectiveListState.GetBoList().Select(b => b.GetHistory().GetLevelOfDisability()));
		}

		[Fact]
		public void RefusesToChangeASupersededVersion()
		{
			WhenShown<TVEffectiveSelectForm>(f => f.DialogResult = DialogResult.OK);
			mForm.VEEDisabilityListFrame1.EffectiveAction.DoExecute();
			// Detail from the effective list opens the effective detail state, where saving a
			// changed old version is refused and the history keeps its two versions.
			mHost.RunAction("DetailAction");
			Assert.Same(mForm.mEEDisabilityEffectiveDetailState, Current());
			mForm.VEEDisabilityDetailFrame1.LevelOfDisabilityVEdit.Text = "55";
			mHost.RunAction("SaveAction");
			Assert.Contains("superseded version", mMessages.Last());
			Assert.Equal(2, EEDisability.GetAllEEDisabilitysHistory("PD-1").Count);
		}

		[Fact]
		public void CreatesARecordForTheEmployeeFound()
		{
			mHost.RunAction("NewAction");
			Assert.Same(mForm.mEEDisabilityDetailState, Current());
			TVEEDisabilityDetailFrame frame = mForm.VEEDisabilityDetailFrame1;
			// The search dialog selects row 3 of its employee grid, which gives 1004 and fills
			// that employee's master data.
			WhenShown<TVEmployeeSearchForm>(f =>
			{
				f.EmployeeGrid.CurrentCell = f.EmployeeGrid[0, 3];
				f.DialogResult = DialogResult.OK;
			});
			mForm.mEEDisabilityDetailState.SearchEmployee(true);
			Assert.Equal("1004", frame.KeyVEditPanel.Text);
			Assert.Equal("Programmierer", frame.OccupationDesignationVEdit.Text);
			frame.ReferenceNoProofVEdit.Text = "VA-HH-0001";
			mHost.RunAction("SaveAction");
			DisabilityRoot root = ObjectStore.GetAll<DisabilityRoot>(r => r.GetOidEmployee() == "PE-1004").Single();
			Assert.Equal("VA-HH-0001", root.GetReferenceNoProof());
			// The new record starts at today's date. The master data fields keep their values
			// after the save.
			Assert.Equal(VDate.Today(), Stored(root.GetStoreOid()).Single().GetValidFrom());
			// the employee's master data stay shown after the save
			Assert.Equal("Programmierer", frame.OccupationDesignationVEdit.Text);
			Assert.Equal("12345678", frame.StdCompanyNumberVEdit.Text);
		}

		[Fact]
		public void ReloadKeepsANewlySavedRecordShown()
		{
			mHost.RunAction("NewAction");
			TVEEDisabilityDetailFrame frame = mForm.VEEDisabilityDetailFrame1;
			TypeText(frame.KeyVEditPanel.EditControl, "1002");
			// Tab leaves the number for the next field: the employee is looked up
			mForm.SelectNextControl(frame.KeyVEditPanel.EditControl, true, true, true, true);
			Pump();
			TypeText(frame.ReferenceNoProofVEdit, "VA-HH-1002");
			mHost.RunAction("SaveAction");
			// After saving the new record, Reload keeps it in the detail, and Back selects it in
			// the list.
			mHost.RunAction("ReloadAction");
			Assert.Equal("1002", frame.KeyVEditPanel.Text);
			mHost.RunAction("BackAction");
			Assert.Equal(1002, mForm.mEEDisabilityListState.GetSelected().GetRoot().GetEmployeeShort().GetPersonnelNumber());
		}

		[Fact]
		public void RefusesASecondRecordOfAnEmployee()
		{
			mHost.RunAction("NewAction");
			TVEEDisabilityDetailFrame frame = mForm.VEEDisabilityDetailFrame1;
			frame.KeyVEditPanel.Text = "1001";
			// 1001 already has a record, so the lookup shows a message and leaves the level field
			// disabled.
			mForm.mEEDisabilityDetailState.SearchEmployee(false);
			Assert.Contains("already has a severe-disability record", mMessages.Last());
			Assert.False(frame.LevelOfDisabilityVEdit.Enabled);
		}

		[Fact]
		public void EditsAndSavesInTheDetailAskingBeforeMovingValidFromLater()
		{
			mHost.RunAction("DetailAction");
			TVEEDisabilityDetailFrame frame = mForm.VEEDisabilityDetailFrame1;
			frame.LevelOfDisabilityVEdit.Text = "70";
			frame.ValidFromVDateField.SetDate(new VDate(new DateTime(2017, 1, 1)));
			// Cancel on the valid-from prompt stops the save: level 60 stays stored.
			mAnswer = DialogResult.Cancel;
			mHost.RunAction("SaveAction");
			Assert.Equal("60", Stored("PD-1").Single().GetHistory().GetLevelOfDisability());
			// OK stores level 70 with the new valid-from as a third version of PD-1.
			mAnswer = DialogResult.OK;
			mHost.RunAction("SaveAction");
			EEDisability current = Stored("PD-1").Single();
			Assert.Equal("70", current.GetHistory().GetLevelOfDisability());
			Assert.Equal(new VDate(new DateTime(2017, 1, 1)), current.GetValidFrom());
			Assert.Equal(3, EEDisability.GetAllEEDisabilitysHistory("PD-1").Count);
		}

		[Fact]
		public void RefusesAMissingRequiredFieldOfThePersonGroup()
		{
			mHost.RunAction("DetailAction");
			TVEEDisabilityDetailFrame frame = mForm.VEEDisabilityDetailFrame1;
			frame.PersonGroupDisabilityVComboBox.SelectedIndex = 0;
			// Required fields are set again after each group change; group 1 needs the id card
			// number that was just emptied.
			mForm.mEEDisabilityDetailState.SetRequredFields();
			frame.IdCardNumberVEdit.Text = "";
			frame.PersonGroupDisabilityVComboBox.SelectedIndex = 1;
			mForm.mEEDisabilityDetailState.SetRequredFields();
			mHost.RunAction("SaveAction");
			Assert.Equal("Fehlermeldung für Pflichteingabe!", mMessages.Last());
			// The save is refused with the required-field message, and the stored id card is
			// unchanged.
			Assert.Equal("SB-0815", Stored("PD-1").Single().GetHistory().GetIdCardNumber());
		}

		[Fact]
		public void EditsInlineInTheList()
		{
			EEDisabilityListState list = mForm.mEEDisabilityListState;
			// Column 6 (id card number) is editable inline; column 7 is not.
			Assert.True(list.GridIsCellEditable(6, 0));
			Assert.False(list.GridIsCellEditable(7, 0));
			TestHost.EditCell(mForm.VEEDisabilityListFrame1.Grid, 6, 0, "SB-4242");
			Assert.True(mHost.GetMainForm().GetSharedAction("SaveAction").Enabled);
			// Detail from the changed row asks first; Cancel stays on the list with the edit
			mAnswer = DialogResult.Cancel;
			mHost.RunAction("DetailAction");
			Assert.Same(list, Current());
			// so does a history list (the current values), which went there unasked
			Assert.True(mForm.VEEDisabilityListFrame1.HistoryAction.Enabled);
			// The history action prompts like Detail; Cancel stays on the list and keeps the edit.
			mForm.VEEDisabilityListFrame1.HistoryAction.DoExecute();
			Assert.Same(list, Current());
			Assert.Equal("SB-4242", mForm.VEEDisabilityListFrame1.Grid.GetCellValueAsString(6, 0));
			mHost.RunAction("SaveAction");
			EEDisability stored = Stored("PD-1").Single();
			Assert.Equal("SB-4242", stored.GetHistory().GetIdCardNumber());
			// The inline save changes only the id card number; the root's proof reference stays as
			// seeded.
			Assert.Equal("VA-HH-4711", stored.GetRoot().GetReferenceNoProof());
		}

		[Fact]
		public void DeletesARecord()
		{
			mForm.mEEDisabilityListState.SetSelected(1);
			// Deleting here is physical: the root PD-2 and its DisabilityTP row are gone from the
			// store, not just flagged.
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { 1001 }, Pnrs(mForm.mEEDisabilityListState));
			Assert.Null(ObjectStore.Get<DisabilityRoot>("PD-2"));
			Assert.Empty(ObjectStore.GetAll<DisabilityTP>(t => t.GetStoreOid() == "PT-2A"));
		}

		[Fact]
		public void BrowsesAndReloadsInTheDetail()
		{
			mHost.RunAction("DetailAction");
			TVEEDisabilityDetailFrame frame = mForm.VEEDisabilityDetailFrame1;
			Assert.Equal("1001", frame.KeyVEditPanel.Text);
			// There are two records, 1001 then 1003; Last shows the second, and Previous goes back
			// to 1001.
			mHost.RunAction("NextAction");
			Assert.Equal("1003", frame.KeyVEditPanel.Text);
			mHost.RunAction("FirstAction");
			Assert.Equal("1001", frame.KeyVEditPanel.Text);
			mHost.RunAction("LastAction");
			Assert.Equal("AA-PI-0042", frame.ReferenceNoProofVEdit.Text);
			mHost.RunAction("PreviousAction");
			frame.LevelOfDisabilityVEdit.Text = "99";
			mAnswer = DialogResult.No;
			// With No, Reload drops the typed 99 and shows 1001's stored level 60.
			mHost.RunAction("ReloadAction");
			Assert.Equal("60", frame.LevelOfDisabilityVEdit.Text);
		}

		[Fact]
		public void StartsFromAnEmployeeCopyOfTheWorkflow()
		{
			var workflow = new PWorkflow
			{
				Employment = Employment.GetEmployment("PE-1004", VDate.Today()),
				IsEmployeeCopy = true,
				OidReferenceEmployee = "PE-1001"
			};
			// An employee copy opens the detail for 1004 with the reference employee's proof
			// reference, and valid-from taken from the employment.
			mForm.VEEDisabilityListFrame1.VObjectDetails1.SendMessage(0, workflow);
			Assert.Same(mForm.mEEDisabilityDetailState, Current());
			TVEEDisabilityDetailFrame frame = mForm.VEEDisabilityDetailFrame1;
			Assert.Equal("1004", frame.KeyVEditPanel.Text);
			Assert.Equal("VA-HH-4711", frame.ReferenceNoProofVEdit.Text);
			Assert.Equal(new VDate(new DateTime(2023, 3, 1)), frame.ValidFromVDateField.GetVDate());
		}

		[Fact]
		public void ClosingIsBlockedUntilTheWorkflowStepIsSaved()
		{
			var workflow = new PWorkflow { Employment = Employment.GetEmployment("PE-1004", VDate.Today()) };
			mForm.VEEDisabilityListFrame1.VObjectDetails1.SendMessage(0, workflow);
			mForm.Close();
			// Pump lets the close run; it is refused with the workflow message while the step is
			// unsaved.
			TestHost.Pump();
			Assert.False(mForm.IsDisposed);
			Assert.Contains("workflow step is not finished", mMessages.Last());
			mForm.VEEDisabilityDetailFrame1.ReferenceNoProofVEdit.Text = "VA-HH-0002";
			mHost.RunAction("SaveAction");
			// Once the step is saved, the same Close goes through and disposes the form.
			mForm.Close();
			TestHost.Pump();
			Assert.True(mForm.IsDisposed);
		}
	}
}
