/*
 * Drives the company foundation view through its actions, frames and list states on the seed
 * companies 1000 (PC-1) and 2000 (PC-2). Each test checks the grids and fields as well as what
 * CCompanyFoundation and ObjectStore hold afterwards. Messages are recorded by the host itself and
 * read back through GetMessages. Each test builds its own TestHost and form in the constructor.
 * The static using brings in WhenShown, ClickCell, PressKey, EditCell, TypeText, Click and Pump
 * from TestHost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using PersonnelCompassignmentWrapper;
using PForms;
using Tests.Framework;
using static Tests.Framework.TestHost;
using VarCom10;
using VCompanyFoundation;
using Xunit;

namespace Tests.P005
{
	/// <summary>The jobs of the company foundation view (005), run from the main window on the seed records.</summary>
	public class CompanyFoundationTests : IDisposable
	{
		private readonly TestHost mHost = new TestHost();
		private readonly TVCompanyFoundationForm mForm;

		public CompanyFoundationTests()
		{
			mForm = mHost.OpenView<TVCompanyFoundationForm>();
		}

		public void Dispose()
		{
			// Set before the host closes the view, so any question asked while closing is answered
			// No.
			mHost.SetAnswer(DialogResult.No);
			mHost.Dispose();
		}

		private VState Current()
		{
			// The state the controller shows at the moment; tests compare it by reference with the
			// form's state fields.
			return mForm.GetDocumentController().GetCurrentState();
		}

		private static List<string> Keys(CompanyFoundationListState list)
		{
			// The company key of each business object in list order; the assertions in
			// ListsCompaniesByFilter rely on that order.
			return list.GetBoList().Select(c => c.GetPCompanyRoot().GetPCompanyKey()).ToList();
		}

		/// <summary>Leaves the lookup field as the user does (tabbing out of it).</summary>
		private static void Leave(Control field)
		{
			// GetMethod is called with a name and no parameter types, so it works only while
			// Control has a single OnLeave overload; with more it throws AmbiguousMatchException.
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(field, new object[] { EventArgs.Empty });
		}

		/// <summary>Clicks a list cell and presses F2 on it, as the user starts typing there: no editor opens, Save has nothing to run.</summary>
		private void AssertTakesNoInput(DataGridView grid, int col, int row)
		{
			ClickCell(grid, col, row);
			// F2 is pressed only when the click has not already opened an editor, so an editable
			// cell fails the next assertion either way.
			if (!grid.IsCurrentCellInEditMode)
				PressKey(grid, System.Windows.Forms.Keys.F2);
			Assert.False(grid.IsCurrentCellInEditMode, "the list cell takes input");
			// RunAction returns false here: nothing changed, so Save has nothing to run.
			Assert.False(mHost.RunAction("SaveAction"));
		}

		[Fact]
		public void ListsCompaniesByFilter()
		{
			Assert.Equal(new[] { "1000", "2000" }, Keys(mForm.mCompanyFoundationListState));
			Assert.Equal("Ballindamm 5", mForm.VCompanyFoundationListFrame1.Grid.GetCellValueAsString(9, 0));
			// A partial, lower-case city text still narrows the list to 2000.
			mForm.VCompanyFoundationListFrame1.CityVEdit.Text = "augs";
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "2000" }, Keys(mForm.mCompanyFoundationListState));
			mForm.VCompanyFoundationListFrame1.CityVEdit.Text = "";
			// Index 1 of the superior filter keeps only 1000.
			mForm.VCompanyFoundationListFrame1.IsSuperiorVComboBox.SelectedIndex = 1;
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "1000" }, Keys(mForm.mCompanyFoundationListState));
			// each company's validity is its own: 2000 has no later entry
			mForm.VCompanyFoundationListFrame1.IsSuperiorVComboBox.SelectedIndex = 0;
			mHost.RunAction("ReloadAction");
			// Cells are addressed as column, row: column 4 of row 1 is 2000's valid-until, which
			// stays at MAXDATE.
			Assert.Equal(new VDate(VDate.MAXDATE), mForm.VCompanyFoundationListFrame1.Grid.GetCellValueAsVDate(4, 1));
		}

		[Fact]
		public void ShowsCurrentValuesAndCompleteHistory()
		{
			// the lists take no typing: nothing would store it (the company is edited on its detail page)
			AssertTakesNoInput(mForm.VCompanyFoundationListFrame1.Grid, 8, 1);
			// The cell clicked above made row 1 (2000) current, so the history lists that
			// company's single entry.
			mForm.VCompanyFoundationListFrame1.HistoryAction.DoExecute();
			Assert.Same(mForm.mCompanyFoundationHistoryListState, Current());
			Assert.Equal("Nordwind Logistik", mForm.mCompanyFoundationHistoryListState.GetBoList().Single().GetCompanyFoundation().GetFoundation().GetShortDescription());
			mHost.RunAction("BackAction");
			// The effective-date dialog is accepted as it opens; the effective list then holds
			// CF-2X before CF-2A.
			WhenShown<TVEffectiveSelectForm>(f => f.DialogResult = DialogResult.OK);
			mForm.VCompanyFoundationListFrame1.EffectiveAction.DoExecute();
			Assert.Same(mForm.mCompanyFoundationEffectiveListState, Current());
			Assert.Equal(new[] { "CF-2X", "CF-2A" }, mForm.mCompanyFoundationEffectiveListState.GetBoList().Select(c => c.GetStoreOid()));
			Assert.Equal(new VDate(new DateTime(2024, 12, 1)), mForm.EVCompanyFoundationListFrame.Grid.GetCellValueAsVDate(2, 0));
			AssertTakesNoInput(mForm.EVCompanyFoundationListFrame.Grid, 8, 0);
		}

		[Fact]
		public void ShowsAHistoryEntryReadOnly()
		{
			mForm.VCompanyFoundationListFrame1.HistoryAction.DoExecute();
			// Detail opened from the history goes to the history detail state, where the fields
			// and the attributive company grid are read-only.
			mHost.RunAction("DetailAction");
			Assert.Same(mForm.mCompanyFoundationHistoryDetailState, Current());
			Assert.False(mForm.VCompanyFoundationDetailFrame1.ShortDescriptionVEdit.Enabled);
			Assert.False(mForm.mCompanyFoundationAttributiveCompanyListState.GridIsCellEditable(0, 0));
		}

		[Fact]
		public void ShowsTheDetailAndBrowses()
		{
			// Detail opens row 0, company 1000; the key of an existing company is disabled.
			mHost.RunAction("DetailAction");
			Assert.Same(mForm.mCompanyFoundationDetailState, Current());
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			Assert.Equal("1000", frame.PCompanyKeyVEditField.Text);
			Assert.False(frame.PCompanyKeyVEditField.Enabled);
			Assert.Equal("Ballindamm 5", frame.PAddressPanel1.StreetVEdit.Text);
			Assert.Equal("Vollzeit 40 Stunden", frame.WorkingTimeVEditPanel.Text);
			Assert.Equal("Hamburg", frame.RegionForCalendarVComboBox.Text);
			Assert.Equal("Anna Berg", frame.VCompanyFoundationContactListFrame1.Grid.GetCellValueAsString(1, 0));
			Assert.Equal("Nordwind Logistik", frame.VCompanyFoundationAttributiveCompanyListFrame1.Grid.GetCellValueAsString(1, 0));
			Assert.True(frame.KeyVEdit.ReadOnly && frame.DescriptionVEdit.ReadOnly);
			// NextAction moves to the next company in list order, 2000.
			mHost.RunAction("NextAction");
			Assert.Equal("2000", frame.PCompanyKeyVEditField.Text);
			Assert.Equal("Bayern", frame.FederalStateVComboBox.Text);
		}

		[Fact]
		public void WritesAnEMailToTheCompanyIntoTheOutbox()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.EMailVEditPanel.Text = "lohn@nordwind.example";
			// The mail form is found by its type name; the handler fills subject and text and
			// presses send, which closes it before the button click below returns.
			WhenShown<Form>(form =>
			{
				form.Controls["SubjectEdit"].Text = "Payroll March";
				form.Controls["TextEdit"].Text = "Please send the hours.";
				((Button)form.Controls["SendButton"]).PerformClick();
			}, "TVMailForm");
			frame.EMailVEditPanel.PerformButtonClick();
			// The send writes exactly one file into the data folder's outbox; Single fails on none
			// or several.
			string mail = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(System.IO.Path.Combine(mHost.GetDataFolder(), "outbox")).Single());
			// Line ends are normalised to CRLF before comparing; the Date header's value is left
			// out because it changes with each run.
			Assert.StartsWith("To: lohn@nordwind.example\r\nSubject: Payroll March\r\nDate: ", mail.Replace(Environment.NewLine, "\r\n"));
			Assert.EndsWith("\r\n\r\nPlease send the hours.\r\n", mail.Replace(Environment.NewLine, "\r\n"));
		}

		[Fact]
		public void CreatesACompanyPrefilledFromAFinanceCompany()
		{
			mHost.RunAction("NewAction");
			Assert.Same(mForm.mCompanyFoundationDetailState, Current());
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			// A new entry starts at the VDate built from 1, 0 and the current year.
			Assert.Equal(new VDate(1, 0, VDate.Today().GetYear()), frame.ValidFromVDateField.GetVDate());
			frame.CompanyVComboBox.SelectedIndex = frame.CompanyVComboBox.Items.IndexOf("DE02 Nordwind Logistik GmbH");
			// Choosing a finance company copies its code into the key field and locks it.
			Assert.Equal("DE02", frame.PCompanyKeyVEditField.Text);
			Assert.False(frame.PCompanyKeyVEditField.Enabled);
			frame.FederalStateVComboBox.SelectedIndex = 0;
			mHost.RunAction("SaveAction");
			PCompanyRoot root = ObjectStore.GetAll<PCompanyRoot>(r => r.GetPCompanyKey() == "DE02").Single();
			// The saved root is linked to that finance company's oid and takes its name as the
			// short description.
			Assert.Equal("CO-DE02", root.GetOidCompany());
			CCompanyFoundation stored = CCompanyFoundation.GetHistory(root.GetObjectID(), true).Single();
			Assert.Equal("Nordwind Logistik GmbH", stored.GetCompanyFoundation().GetFoundation().GetShortDescription());
		}

		[Fact]
		public void SavesANewCompanyTwiceOnceItsFederalStateIsChosen()
		{
			mHost.RunAction("NewAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.PCompanyKeyVEditField.Text = "GB01";
			frame.ShortDescriptionVEdit.Text = "Northwind UK";
			frame.PAddressPanel1.StreetVEdit.Text = "1 High Street";
			// no federal state is chosen for it
			mHost.RunAction("SaveAction");
			// The first save is refused with the required-field text alone, and no root with key
			// GB01 exists yet.
			Assert.Equal(VDetailState<CCompanyFoundation, EmptyData>.RequiredFieldText, mHost.GetMessages().Single());
			Assert.Empty(ObjectStore.GetAll<PCompanyRoot>(r => r.GetPCompanyKey() == "GB01"));
			frame.FederalStateVComboBox.SelectedIndex = frame.FederalStateVComboBox.Items.IndexOf("Bayern");
			mHost.RunAction("SaveAction");
			// After the second save the form keeps what was entered.
			Assert.Equal("1 High Street", frame.PAddressPanel1.StreetVEdit.Text);
			frame.ShortDescriptionVEdit.Text = "Northwind Ltd";
			mHost.RunAction("SaveAction");
			// The third save, after another edit, adds no message, so the list still holds only
			// the first refusal.
			Assert.Single(mHost.GetMessages());
			PCompanyRoot root = ObjectStore.GetAll<PCompanyRoot>(r => r.GetPCompanyKey() == "GB01").Single();
			// Reads the entry valid today: it has the last description and the state chosen,
			// stored as FS-BY.
			Foundation stored = CCompanyFoundation.GetObjectFromObjectId(root.GetObjectID(), VDate.MAXDATE, VDate.Today()).GetCompanyFoundation().GetFoundation();
			Assert.Equal("Northwind Ltd", stored.GetShortDescription());
			Assert.Equal("FS-BY", stored.GetOidFederalState());
			// the list shows 1000 still effective: GB01's entries are not its own
			mHost.RunAction("BackAction");
			mHost.RunAction("ReloadAction");
			// Column 2 of row 0 is 1000's valid-until, still MAXDATE.
			Assert.Equal(new VDate(VDate.MAXDATE), mForm.VCompanyFoundationListFrame1.Grid.GetCellValueAsVDate(2, 0));
		}

		[Fact]
		public void LooksUpStatesAndTheSuperordinatedCompany()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.StateSearchVEditPanel.Text = "de";
			// Leaving the field with the text de resolves it and shows the state's name.
			Leave(frame.StateSearchVEditPanel);
			Assert.Equal("Deutschland", frame.StateSearchVEditPanel.Text);
			WhenShown<TVStateSearchForm>(f => f.DialogResult = DialogResult.OK);
			// The button opens the state search form, which is accepted with its preselected row.
			frame.OtherStateSearchVEditPanel.PerformButtonClick();
			Assert.Equal("Deutschland", frame.OtherStateSearchVEditPanel.Text);
			frame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Text = "2000";
			// The superordinated company is typed by key and shown by name; the save stores the
			// oid PC-2.
			Leave(frame.SuperordinatedCompanyForConsolidationSearchVEditPanel);
			Assert.Equal("Nordwind Logistik GmbH", frame.SuperordinatedCompanyForConsolidationSearchVEditPanel.Text);
			mHost.RunAction("SaveAction");
			CCompanyFoundation stored = CCompanyFoundation.GetObjectFromObjectId("PC-1", VDate.MAXDATE, VDate.Today());
			Assert.Equal("ST-DE", stored.GetCompanyFoundation().GetFoundation().GetOidOtherState());
			Assert.Equal("PC-2", stored.GetPCompanyRoot().GetOidSuperordinatedCompanyForConsolidation());
		}

		[Fact]
		public void RefusesAKeyAlreadyUsed()
		{
			mHost.RunAction("NewAction");
			mForm.VCompanyFoundationDetailFrame1.PCompanyKeyVEditField.Text = "2000";
			mForm.VCompanyFoundationDetailFrame1.FederalStateVComboBox.SelectedIndex = 0;
			mHost.RunAction("SaveAction");
			// Key 2000 already belongs to PC-2, so the save is refused and still exactly one root
			// has that key.
			Assert.Contains("already used", mHost.GetMessages().Last());
			Assert.Single(ObjectStore.GetAll<PCompanyRoot>(r => r.GetPCompanyKey() == "2000"));
		}

		[Fact]
		public void SavesAChangeAsANewEntryOfTheSameValidFromDay()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.ShortDescriptionVEdit.Text = "Nordwind HH";
			frame.PNotePanel1.NewAction.DoExecute();
			frame.PNotePanel1.Grid.SetCellValue(1, 1, "Prüfung 2027");
			// Saving on the same valid-from day does not overwrite the entry in place.
			mHost.RunAction("SaveAction");
			List<CCompanyFoundation> current = CCompanyFoundation.GetHistory("PC-1", false);
			// GetHistory with false lists current entries: the old description, then the new entry
			// with the added note beside the one it already had.
			Assert.Equal(new[] { "Nordwind Handel", "Nordwind HH" }, current.Select(c => c.GetCompanyFoundation().GetFoundation().GetShortDescription()));
			Assert.Equal(2, current.Last().GetNotes().Count);
			// The earlier entry CF-1B is marked replaced, and the full history (true) counts it,
			// which gives 3.
			Assert.True(ObjectStore.Get<CCompanyFoundation>("CF-1B").IsReplaced());
			Assert.Equal(3, CCompanyFoundation.GetHistory("PC-1", true).Count);
		}

		[Fact]
		public void WarnsOfARetroactiveChange()
		{
			mHost.RunAction("DetailAction");
			mForm.VCompanyFoundationDetailFrame1.ValidFromVDateField.SetDate(new VDate(new DateTime(2025, 7, 1)));
			mHost.RunAction("SaveAction");
			Assert.StartsWith("Rückwirkende Änderung", mHost.GetMessages().Last());
			// The save goes through after the retroactive-change warning, and the new entry is
			// second in the current history with the valid-from chosen.
			Assert.Equal(new VDate(new DateTime(2025, 7, 1)), CCompanyFoundation.GetHistory("PC-1", false)[1].GetValidFrom());
		}

		[Fact]
		public void DeletesACompany()
		{
			// Row 1 selects 2000; the delete removes every history entry of PC-2 and its root.
			mForm.mCompanyFoundationListState.SetSelected(1);
			mHost.RunAction("DeleteAction");
			Assert.Equal(new[] { "1000" }, Keys(mForm.mCompanyFoundationListState));
			Assert.Empty(CCompanyFoundation.GetHistory("PC-2", true));
			Assert.Null(ObjectStore.Get<PCompanyRoot>("PC-2"));
		}

		[Fact]
		public void AddsAContactPerson()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationContactListFrame contacts = mForm.VCompanyFoundationDetailFrame1.VCompanyFoundationContactListFrame1;
			// Page 3 holds the contacts; Pump lets the page show before its grid is edited.
			mForm.VCompanyFoundationDetailFrame1.PageControl1.SelectedIndex = 3;
			Pump();
			contacts.NewAction.DoExecute();
			// The new contact is row 1, after the seed contact in row 0.
			EditCell(contacts.Grid, 0, 1, "Herr");
			EditCell(contacts.Grid, 1, 1, "Jan Ohm");
			EditCell(contacts.Grid, 9, 1, "Finanzbuchhaltung");
			mHost.RunAction("SaveAction");
			CompanyContact added = CCompanyFoundation.GetObjectFromObjectId("PC-1", VDate.MAXDATE, VDate.Today()).GetContacts().Last();
			Assert.Equal("Jan Ohm", added.GetContact().GetContactPerson());
			// The text typed in column 9 selects the contact type, stored as Accounting.
			Assert.Equal(TypeOfContactEnum.Accounting, added.GetTypeOfContact());
		}

		[Fact]
		public void DropsAContactAfterTheSaveWasRefused()
		{
			mHost.RunAction("NewAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.PCompanyKeyVEditField.Text = "2000";
			frame.FederalStateVComboBox.SelectedIndex = 0;
			TVCompanyFoundationContactListFrame contacts = frame.VCompanyFoundationContactListFrame1;
			frame.PageControl1.SelectedIndex = 3;
			Pump();
			contacts.NewAction.DoExecute();
			// On a new company the contact is the first row, row 0.
			EditCell(contacts.Grid, 0, 0, "Herr");
			EditCell(contacts.Grid, 1, 0, "Jan Ohm");
			EditCell(contacts.Grid, 9, 0, "Finanzbuchhaltung");
			mHost.RunAction("SaveAction");
			Assert.Contains("already used", mHost.GetMessages().Last());
			// the contact is still the selected row: the user drops it and takes another key
			contacts.DeleteAction.DoExecute();
			frame.PCompanyKeyVEditField.Text = "3000";
			mHost.RunAction("SaveAction");
			PCompanyRoot root = ObjectStore.GetAll<PCompanyRoot>(r => r.GetPCompanyKey() == "3000").Single();
			// The contact deleted after the refusal is not stored with company 3000.
			Assert.Empty(CCompanyFoundation.GetObjectFromObjectId(root.GetObjectID(), VDate.MAXDATE, VDate.Today()).GetContacts());
		}

		[Fact]
		public void AssignsACompanyByItsKey()
		{
			// Clicking row 1 makes 2000 current, so detail opens that company.
			ClickCell(mForm.VCompanyFoundationListFrame1.Grid, 0, 1);
			mHost.RunAction("DetailAction");
			mForm.VCompanyFoundationDetailFrame1.PageControl1.SelectedIndex = 4;
			Pump();
			mForm.VCompanyFoundationDetailFrame1.VCompanyFoundationAttributiveCompanyListFrame1.NewAction.DoExecute();
			// Page 4 holds the attributive companies; typing key 1000 fills that company's name in
			// column 2, and the save stores PC-1 for 2000.
			EditCell(mForm.VCompanyFoundationDetailFrame1.VCompanyFoundationAttributiveCompanyListFrame1.Grid, 0, 0, "1000");
			Assert.Equal("Nordwind Handels GmbH", mForm.VCompanyFoundationDetailFrame1.VCompanyFoundationAttributiveCompanyListFrame1.Grid.GetCellValueAsString(2, 0));
			mHost.RunAction("SaveAction");
			Assert.Equal("PC-1", CCompanyFoundation.GetObjectFromObjectId("PC-2", VDate.MAXDATE, VDate.Today()).GetAttributiveCompanys().Single().GetOidAttributiveCompany());
		}

		[Fact]
		public void LooksUpAWorkingTime()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.WorkingTimeVEditPanel.Text = "TZ20";
			// The search runs with the typed key; it replaces the key with the description and
			// fills the weekly hours with 20, so the save stores WT-20.
			mForm.mCompanyFoundationDetailState.SearchWorkingTime(false, "", frame.WorkingTimeVEditPanel.Text);
			Assert.Equal("Teilzeit 20 Stunden", frame.WorkingTimeVEditPanel.Text);
			Assert.Equal(20m, frame.WeekVNumberField.GetDecimal());
			mHost.RunAction("SaveAction");
			Assert.Equal("WT-20", CCompanyFoundation.GetObjectFromObjectId("PC-1", VDate.MAXDATE, VDate.Today()).GetCompanyFoundation().GetFoundation().GetOidWorkingTime());
		}

		[Fact]
		public void ListsTheRegionsOfTheFederalStateChosen()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			mForm.mCompanyFoundationDetailState.SetRegionVComboBoxItems(frame.FederalStateVComboBox.Items.IndexOf("Bayern"));
			// The region list starts with an empty item, followed by the regions of the state
			// whose index is passed.
			Assert.Equal(new[] { "", "Augsburg", "München" }, frame.RegionForChurchTaxVComboBox.Items.Cast<string>());
		}

		[Fact]
		public void RequiresASupplyPathForBeneoDatev()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.PageControl1.SelectedIndex = 1;
			// Changing the program to index 2 shows its warning at once.
			frame.FinancialAccountingProgramVComboBox.SelectedIndex = 2;
			Assert.StartsWith("Bei Wechsel der eingesetzten FiBu", mHost.GetMessages().Last());
			mHost.RunAction("SaveAction");
			// The program now needs a field left empty, so the save is refused and the stored
			// program stays Own.
			Assert.Equal(VDetailState<CCompanyFoundation, EmptyData>.RequiredFieldText, mHost.GetMessages().Last());
			Assert.Equal(FinancialAccountingProgramEnum.Own, CCompanyFoundation.GetObjectFromObjectId("PC-1", VDate.MAXDATE, VDate.Today()).GetCompanyFoundation().GetFinancialAccountingProgram());
		}

		[Fact]
		public void ChecksTheEmployeesOfTheCompany()
		{
			Assert.True(mForm.EmployeeCheckUpAction.Enabled);
			// The check is offered from the list state and reports its result as a message.
			mForm.EmployeeCheckUpAction.DoExecute();
			Assert.Contains("Mitarbeiter geprüft", mHost.GetMessages().Last());
		}

		/// <summary>
		/// A wrong date refuses a click into another date field once (Mono validates twice for one click), so the
		/// first close of the view tells of the date, drops it and asks about the changes.
		/// </summary>
		[Fact]
		public void ClosesWithAWrongDateThatRefusedAClickIntoAnotherDateField()
		{
			mHost.RunAction("DetailAction");
			TVCompanyFoundationDetailFrame frame = mForm.VCompanyFoundationDetailFrame1;
			frame.PageControl1.SelectedIndex = 2;
			Pump();
			// Page 2 holds the insolvency dates; the typed day does not exist in its month.
			TypeText(frame.InsolventlyFromVDateField, "31.02.2027");
			Click(frame.InsolventlyUntilVDateField);
			mForm.Close();
			Pump();
			Assert.True(mForm.IsDisposed);
			string refused = string.Format(TVDateField.NoDateText, "31.02.2027");
			// The refusal appears twice, followed by the save-changes question, and the form ends
			// up disposed.
			Assert.Equal(new[] { refused, refused, TVMessageDialog.SaveChangesText }, mHost.GetMessages());
		}
	}
}
