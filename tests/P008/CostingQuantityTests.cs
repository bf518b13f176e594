/*
 * Drives the costing-quantity view through a TestHost and checks both the screen and the
 * ObjectStore records behind it. The host is built per test, opens the view in the constructor and
 * is disposed afterwards, so every fact starts from the seed records. The helpers read and check
 * list rows, type into grids and fields, and run actions. Run polls the open forms with a timer
 * while an action blocks: it answers message boxes and gives queued handlers the dialogs they
 * expect. Stored results are then read back as DistributionKey, Activity or CostingQuantity.
 * Protected and private members are reached by reflection to raise events or read state that the
 * controls do not expose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using Burkovsky.Controls;
using CostingEditDialogs;
using Tests.Framework;
using VarCom10;
using VCostingQuantity;
using Xunit;

namespace Tests.P008
{
	/// <summary>The jobs of the costing-quantity view (008), run from the main window on the seed records.</summary>
	public class CostingQuantityTests : IDisposable
	{
		/// <summary>
		/// Owns the test environment the view runs in; Dispose releases it after each test.
		/// </summary>
		private readonly TestHost mHost = new TestHost();
		private readonly TVCostingQuantityForm mForm;
		/// <summary>
		/// Text of every message box that Run closed, so a test can count them, e.g. exactly one
		/// after a calculation.
		/// </summary>
		private readonly List<string> mBoxes = new List<string>();

		public CostingQuantityTests()
		{
			// Each test starts on the view's initial page, which ListsQuantitiesByFilter checks is
			// the list state.
			mForm = mHost.OpenView<TVCostingQuantityForm>();
		}

		public void Dispose()
		{
			mHost.Dispose();
		}

		private TVCostingQuantityListFrame List()
		{
			return mForm.VCostingQuantityListFrame1;
		}

		private TVCostingQuantityDetailFrame Detail()
		{
			return mForm.VCostingQuantityDetailFrame1;
		}

		private List<string> Listed()
		{
			// Collects column 1 of every grid row, the code column, in grid order; tests compare
			// this order with lists such as HRS, KWH, MAT, MCH.
			var result = new List<string>();
			for (int row = 0; row < List().Grid.GetRowCount(); row++)
				result.Add(List().Grid.GetCellValueAsString(1, row));
			// Empty codes are dropped after collecting. Indexes into this list are used as grid
			// rows by Select and Check, which holds while blank rows come after the filled ones.
			return result.Where(c => c.Length != 0).ToList();
		}

		/// <summary>Lists the quantities and selects the one of that code.</summary>
		private void Select(string code)
		{
			// Reloading first makes the list include records stored by earlier steps, e.g. a
			// quantity saved just before.
			mHost.RunAction("ReloadAction");
			int row = Listed().IndexOf(code);
			// A code missing from the list fails here with its name rather than selecting row -1.
			Assert.True(row >= 0, code + " listed");
			List().Grid.SelectRow(row);
			// Lets the selection's event handlers run before the caller acts on the selected row.
			TestHost.Pump();
		}

		private void Check(params string[] codes)
		{
			// Column 0 is the check box column; each code's row is looked up afresh, so the list
			// must already be loaded.
			foreach (string code in codes)
				List().Grid.SetCellValue(0, Listed().IndexOf(code), true);
		}

		/// <summary>Runs the action on the next visible form of type T and closes the framework's message boxes meanwhile.</summary>
		private void Run(Action start, params KeyValuePair<Type, Action<Form>>[] dialogs)
		{
			// A working copy used as a queue: each handler runs once, in the given order, and only
			// when a visible form of its type appears.
			var pending = dialogs.ToList();
			// An exception thrown inside a timer tick would not reach the test, so it is kept here
			// and rethrown once the action has returned.
			Exception failure = null;
			// Every 50 ms the timer scans the forms, including while a modal dialog started by the
			// action runs its own message loop; disposing it stops the ticks when Run ends.
			using (var timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					// A snapshot, because clicking or closing forms changes Application.OpenForms
					// during the loop.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
					{
						// Message boxes are recognised by type name, their text is recorded and
						// they are confirmed, so every question is answered yes; a box with no Yes
						// or OK button is simply closed.
						if (form.GetType().Name.Contains("MessageBox"))
						{
							mBoxes.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)));
							Button yes = form.Controls.OfType<Button>().FirstOrDefault(b => new[] { "Yes", "&Yes", "OK" }.Contains(b.Text));
							if (yes != null)
								yes.PerformClick();
							else
								form.Close();
						}
						else if (pending.Count > 0 && pending[0].Key.IsInstanceOfType(form))
						{
							// The handler is dequeued before it runs, so a failing handler is not
							// tried again on the next tick.
							Action<Form> act = pending[0].Value;
							pending.RemoveAt(0);
							// On failure the dialog is cancelled so its modal loop ends and start
							// can return.
							try { act(form); }
							catch (Exception ex) { failure = ex; form.DialogResult = DialogResult.Cancel; }
						}
					}
				};
				timer.Start();
				// start runs synchronously; any dialog it shows modally is handled by the ticks
				// above before this call returns.
				start();
				// Processes the messages left after the action, such as ticks that close a last
				// message box.
				TestHost.Pump();
			}
			if (failure != null)
				throw new Exception("failed inside the dialog", failure);
			// Every expected dialog must have appeared; a Run with no handlers only answers
			// message boxes.
			Assert.Empty(pending);
		}

		private static KeyValuePair<Type, Action<Form>> On<T>(Action<T> act) where T : Form
		{
			// The stored type is matched with IsInstanceOfType, so a subclass of T is handled too;
			// the cast back to T then always succeeds.
			return new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f));
		}

		/// <summary>Picks the rows of those codes in a search dialog's grid and confirms.</summary>
		private static void Pick(DataGridView grid, Button search, Button ok, params string[] codes)
		{
			// The search button fills the grid first; the selection is cleared so that only rows
			// with a cell whose text equals one of the codes end up selected before confirming.
			search.PerformClick();
			grid.ClearSelection();
			foreach (DataGridViewRow row in grid.Rows)
				if (row.Cells.Cast<DataGridViewCell>().Any(c => codes.Contains(Convert.ToString(c.Value))))
					row.Selected = true;
			ok.PerformClick();
		}

		private static DistributionKey Key(string oidQuantity, string oidYear, CostingAreaTypeEnum area, string oidPlanVariant = "")
		{
			// SingleOrDefault gives null when no key matches and throws when several do. Actual
			// keys use the default plan variant; plan keys pass theirs, e.g. KP-2026-2.
			return ObjectStore.GetAll<DistributionKey>(k => k.OidCostingQuantity == oidQuantity && k.OidCostingYear == oidYear
				&& k.AreaType == area && k.OidPlanVariant == oidPlanVariant).SingleOrDefault();
		}

		/// <summary>
		/// Each filter narrows the seed list: unit "h Hours" keeps HRS and MCH, value type Amount
		/// keeps MAT, and code "H" keeps HRS but not MCH, so the code filter matches at the start.
		/// </summary>
		[Fact]
		public void ListsQuantitiesByFilter()
		{
			Assert.Same(mForm.mCostingQuantityListState, mForm.GetDocumentController().GetCurrentState());
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "HRS", "KWH", "MAT", "MCH" }, Listed());
			List().QUComboBox.SelectedIndex = List().QUComboBox.Items.IndexOf("h Hours");
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "HRS", "MCH" }, Listed());
			// Each filter is set back to its first entry before the next is tried, so every
			// assertion tests one filter alone.
			List().QUComboBox.SelectedIndex = 0;
			List().VComboBox1.SelectedIndex = List().VComboBox1.Items.IndexOf("Amount");
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "MAT" }, Listed());
			// the value overview: actual and plan of 2026 with the target-sum state image (2400 of 2400: balanced)
			List().VComboBox1.SelectedIndex = 0;
			List().VEdit1.Text = "H";
			List().ValuesCheckBox.Checked = true;
			mHost.RunAction("ReloadAction");
			Assert.Equal(new[] { "HRS" }, Listed());
			// Columns 8, 9 and 12 are read by fixed position, so a change in the column layout
			// moves these values.
			Assert.Equal(2400m, Convert.ToDecimal(List().Grid.GetCellValue(8, 0)));
			Assert.Equal(2520m, Convert.ToDecimal(List().Grid.GetCellValue(9, 0)));
			Assert.Equal(2160m, Convert.ToDecimal(List().Grid.GetCellValue(12, 0)));
			// status images: actual 2400 of 2400 balanced (110), plan 2500 against 2520 under (112)
			List().VCheckBoxStatus.Checked = true;
			mHost.RunAction("ReloadAction");
			Assert.Equal(110, Image(8, 0));
			Assert.Equal(112, Image(9, 0));
			Assert.Equal(110, Image(20, 0));
		}

		private int Image(int col, int row)
		{
			// Calls the grid's private static Key to build the same long key the grid uses for a
			// cell, then looks it up in the private mCellImages map.
			object key = typeof(VGrid).GetMethod("Key", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { col, row });
			var images = (Dictionary<long, int>)typeof(VGrid).GetField("mCellImages", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(List().Grid);
			int image;
			// A cell without an image gives -1, so an expected image number fails as a plain
			// mismatch rather than a missing-key exception.
			return images.TryGetValue((long)key, out image) ? image : -1;
		}

		[Fact]
		public void CodeParameterFiltersTheList()
		{
			// A second view opened with a CODE parameter fills the code filter and lists at once;
			// no ReloadAction is run before reading its grid.
			var form = mHost.OpenView<TVCostingQuantityForm>("CODE=MA");
			Assert.Equal("MA", form.VCostingQuantityListFrame1.VEdit1.Text);
			Assert.Equal("MAT", form.VCostingQuantityListFrame1.Grid.GetCellValueAsString(1, 0));
			// The state's business objects hold only the one quantity that matches MA.
			Assert.Single(form.mCostingQuantityListState.GetBoList());
		}

		/// <summary>Types a period value into a cost centre row, as the grid's edit does.</summary>
		private void EnterCC(int row, int col, decimal value)
		{
			// UpdateGridRow receives only the column, so the current cell is set first to the row
			// being entered.
			Detail().DistributionGrid.CurrentCell = Detail().DistributionGrid[col, row];
			Detail().DistributionGrid.SetCellValue(col, row, value);
			mForm.mCostingQuantityDetailState.UpdateGridRow(col);
		}

		private void EnterCU(int row, int col, decimal value)
		{
			// Unlike EnterCC, no current cell is set; the value is written into the cell and the
			// state is told which column changed.
			Detail().CUDistributionGrid[col, row].Value = value;
			mForm.mCostingQuantityDetailState.UpdateCUGridRow(col);
		}

		[Fact]
		public void CreatesAQuantityWithPeriodQuantitiesAndReopensIt()
		{
			// Builds a new quantity, adds two cost centres and one cost unit through their
			// dialogs, enters period values, saves, and checks both the store and the reopened
			// page.
			mHost.RunAction("ReloadAction");
			mHost.RunAction("NewAction");
			Assert.Same(mForm.mCostingQuantityDetailState, mForm.GetDocumentController().GetCurrentState());
			Detail().CodeEdit.Text = "PCS";
			Detail().DescriptionEdit.Text = "Produced pieces";
			Detail().QUComboBox.SelectedIndex = Detail().QUComboBox.Items.IndexOf("pcs Pieces");
			Detail().CostingYearComboBox.SelectedIndex = Detail().CostingYearComboBox.Items.IndexOf("2026");
			// adding rows to a new quantity stores it first (the question is answered yes)
			Run(() => Detail().AddCCDistribution.DoExecute(),
				On<TVTinyCCForm>(d => Pick(d.ItemsGrid, d.Button1, d.OkButton, "1000", "2000")));
			// The store question was answered yes by Run's timer; the host records it among its
			// messages.
			Assert.Contains("The quantity item must be stored before you edit this property. Do you want to continue?", mHost.GetMessages());
			Run(() => Detail().ActionAddCUDistribution.DoExecute(),
				On<TVTinyCUForm>(d => Pick(d.ItemsGrid, d.StartButton, d.OkButton, "K100")));
			// The two picked cost centres may appear in either order, so row 0 or 1 is found by
			// its code and the other row is 1 - cc1000.
			int cc1000 = Detail().DistributionGrid.GetCellValueAsString(0, 0).StartsWith("1000") ? 0 : 1;
			// Columns 3, 4 and 5 are periods one to three: they are stored as Quantities[0] = 10
			// and [1] = 20 for 1000 and [2] = 30 for 2000. Column 2 of the cost-unit grid is its
			// first period, stored as 7.
			EnterCC(cc1000, 3, 10);
			EnterCC(cc1000, 4, 20);
			EnterCC(1 - cc1000, 5, 30);
			EnterCU(0, 2, 7);
			mHost.RunAction("SaveAction");
			// Quantities are read back per company, here CO-DE01, and the new one is found by its
			// code.
			CostingQuantity stored = CostingQuantity.GetCostingQuantities("CO-DE01").Single(q => q.CostingQuantityShort.Code == "PCS");
			Assert.Equal("QU-PCS", stored.CostingQuantityShort.OidQuantityUnit);
			DistributionKey key = Key(stored.ObjectID, "KJ-2026", CostingAreaTypeEnum.Actual);
			Assert.Equal(new decimal[] { 10, 20, 0 }, key.CostCentreDistributions.Single(d => d.CCCode == "1000").Quantities.Take(3));
			Assert.Equal(30m, key.CostCentreDistributions.Single(d => d.CCCode == "2000").Quantities[2]);
			Assert.Equal(7m, key.CostUnitDistributions.Single().Quantities[0]);
			// reopened from the list, the page shows them again
			mHost.RunAction("BackAction");
			Select("PCS");
			mHost.RunAction("DetailAction");
			Assert.Equal("PCS", Detail().CodeEdit.Text);
			// Column 1 shows the row total: 10 + 20 = 30 for 1000, while column 4 still shows the
			// second period, 20.
			Assert.Equal(30m, Detail().DistributionGrid.GetCellValueAsFixed(1, cc1000).ToDecimal());
			Assert.Equal(20m, Detail().DistributionGrid.GetCellValueAsFixed(4, cc1000).ToDecimal());
			Assert.Equal(7m, Convert.ToDecimal(Detail().CUDistributionGrid[2, 0].Value));
		}

		/// <summary>Opens the quantity of that code in the detail page.</summary>
		private void Open(string code)
		{
			Select(code);
			mHost.RunAction("DetailAction");
			Assert.Same(mForm.mCostingQuantityDetailState, mForm.GetDocumentController().GetCurrentState());
		}

		[Fact]
		public void RefusesAQuantityWithoutCodeOrUnit()
		{
			// Save is refused twice, first for the missing code and then for the missing unit. The
			// last assertion shows that nothing was stored.
			mHost.RunAction("ReloadAction");
			mHost.RunAction("NewAction");
			Detail().DescriptionEdit.Text = "Nameless";
			mHost.RunAction("SaveAction");
			Assert.Contains("A quantity needs a code.", mHost.GetMessages());
			Detail().CodeEdit.Text = "NOU";
			mHost.RunAction("SaveAction");
			Assert.Contains("A quantity needs a quantity unit.", mHost.GetMessages());
			Assert.DoesNotContain(CostingQuantity.GetCostingQuantities("CO-DE01"), q => q.CostingQuantityShort.Code == "NOU");
		}

		[Fact]
		public void SpreadsATotalWithTheRemainderInTheLastPeriod()
		{
			Open("HRS");
			// Column 1 is the row total of the seed row, 1320. Typing 100 there spreads it over
			// the twelve periods: 100 / 12 gives 8.33 for each of the first eleven (91.63 in all),
			// and the last takes the rest, 100 - 91.63 = 8.37, so the sum stays exactly 100.
			Assert.Equal(1320m, Detail().DistributionGrid.GetCellValueAsFixed(1, 0).ToDecimal());
			EnterCC(0, 1, 100);
			mHost.RunAction("SaveAction");
			List<decimal> periods = Key("KM-HRS", "KJ-2026", CostingAreaTypeEnum.Actual).CostCentreDistributions[0].Quantities;
			Assert.Equal(8.33m, periods[0]);
			Assert.Equal(8.37m, periods[11]);
			Assert.Equal(100m, periods.Sum());
			// the average shows the mean of the periods
			Detail().AverageComboBox.SelectedIndex = 0;
			// Called directly, as the combo box's handler would. Row 1 totals 1080, so its mean is
			// 1080 / 12 = 90.
			mForm.mCostingQuantityDetailState.AverageValueChecked();
			Assert.Equal(90m, Detail().DistributionGrid.GetCellValueAsFixed(1, 1).ToDecimal());
			// a row taken out of the key
			Detail().DistributionGrid.CurrentCell = Detail().DistributionGrid[0, 1];
			Assert.True(Detail().RemoveCCDistribution.DoExecute());
			mHost.RunAction("SaveAction");
			Assert.Equal(new[] { "1000" }, Key("KM-HRS", "KJ-2026", CostingAreaTypeEnum.Actual).CostCentreDistributions.Select(d => d.CCCode));
		}

		[Fact]
		public void ShowsTheKeysSeasonCurve()
		{
			// a second curve whose oid sorts before the seed's (KV-FLAT) and whose code after it
			var curve = new BudgetPeriodsDistributor();
			// The curve's company and code are private fields and are set by reflection before it
			// is committed.
			typeof(BudgetPeriodsDistributor).GetField("mOidCompany", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(curve, "CO-DE01");
			typeof(BudgetPeriodsDistributor).GetField("mCode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(curve, "ZZ");
			ObjectStore.Commit(curve);
			DistributionKey key = Key("KM-HRS", "KJ-2026", CostingAreaTypeEnum.Actual);
			// The key is pointed at the new curve and committed before the page opens, so the
			// combo box must show the key's own curve, ZZ.
			key.OidSeasonCurve = curve.ObjectID;
			ObjectStore.Commit(key);
			Open("HRS");
			Assert.Equal("ZZ", Detail().BPDComboBox.Text);
		}

		[Fact]
		public void LoadsTheKeyOfTheChosenYearAreaAndPlanVariant()
		{
			Open("HRS");
			// Area index 1 is the plan. YearChange is called as the combo box's handler would, and
			// it loads the plan key with first row 1440 and target 2500.
			Detail().AreaTypeComboBox.SelectedIndex = 1;
			mForm.mCostingQuantityDetailState.YearChange();
			Assert.Equal(1440m, Detail().DistributionGrid.GetCellValueAsFixed(1, 0).ToDecimal());
			Assert.Equal(2500m, Detail().DistributeValueNumberField.GetDecimal());
			Detail().CostingYearComboBox.SelectedIndex = Detail().CostingYearComboBox.Items.IndexOf("2025");
			// After the year combo changes, SetCostingYear must run before YearChange, so that the
			// key is looked up for 2025: its actual first row is 1200.
			mForm.mCostingQuantityDetailState.SetCostingYear();
			Detail().AreaTypeComboBox.SelectedIndex = 0;
			mForm.mCostingQuantityDetailState.YearChange();
			Assert.Equal(1200m, Detail().DistributionGrid.GetCellValueAsFixed(1, 0).ToDecimal());
			// no key for a year: a new, empty one
			Detail().AreaTypeComboBox.SelectedIndex = 1;
			mForm.mCostingQuantityDetailState.YearChange();
			// No plan key exists for 2025, so the page holds a new key with no cost-centre rows
			// that carries the chosen year, KJ-2025.
			Assert.Equal(0, mForm.mCostingQuantityDetailState.GetCurrentCCDistrisSize());
			Assert.Equal("KJ-2025", mForm.mCostingQuantityDetailState.GetShadowBo().DistributionKey.OidCostingYear);
		}

		private TVCostingQuantityActivityDetailFrame Booking()
		{
			return mForm.VCostingQuantityActivityDetailFrame1;
		}

		[Fact]
		public void ListsAddsAndEditsActivities()
		{
			Open("MCH");
			// The activities action is offered on the detail page of MCH and switches to the
			// activity list, which shows the three seed bookings.
			Assert.True(mForm.ShowActivitiesAction.Enabled);
			Assert.True(mForm.ShowActivitiesAction.DoExecute());
			TestHost.Pump();
			Assert.Same(mForm.mCostingQuantityActivityListState, mForm.GetDocumentController().GetCurrentState());
			DBGridRows(3);
			// R-2 (2000 to 2100, no cost unit) shown and only its quantity changed is saved (the marks follow its data)
			TestHost.ClickCell(mForm.VCostingQuantityActivityListFrame1.Grid, 0, 1);
			mHost.RunAction("DetailAction");
			Assert.Equal("R-2", Booking().ReferenceNumberVEdit.Text);
			TestHost.TypeText(Booking().Menge_VNumberField, "27");
			mHost.RunAction("SaveAction");
			Assert.Equal(27m, Activity.GetActivitiesForDistributionKey("KD-MCH-26A").Single(a => a.ReferenceNumber == "R-2").Quantity);
			mHost.RunAction("BackAction");
			// a new booking of 12 hours from 2000 to 2100 in March
			mHost.RunAction("NewAction");
			mHost.RunAction("DetailAction");
			Assert.Same(mForm.mCostingQuantityActivityDetailState, mForm.GetDocumentController().GetCurrentState());
			Booking().Menge_VNumberField.SetDecimal(12);
			Booking().ReferenceNumberVEdit.Text = "R-9";
			Booking().SequenceNoVEdit.Text = "9";
			Booking().Date_VDateField.SetDate(new DateTime(2026, 3, 5));
			// Type leaves each panel so its leave handler resolves the code; the stored receiver
			// is KS-2100.
			Type(Booking().CCFromVEditPanel, "2000");
			Type(Booking().CCToVEditPanel, "2100");
			mHost.RunAction("SaveAction");
			Activity added = Activity.GetActivitiesForDistributionKey("KD-MCH-26A").Single(a => a.ReferenceNumber == "R-9");
			Assert.Equal(12m, added.Quantity);
			Assert.Equal("KS-2100", added.OidCostCentreTo);
			// A booking entered on this page is flagged as manually edited.
			Assert.True(added.IsManuallyEdited);
			// the sender may not be the receiver
			Type(Booking().CCToVEditPanel, "2000");
			Booking().DescriptionVEdit.Text = "changed";
			mHost.RunAction("SaveAction");
			Assert.Equal("KS-2100", Activity.GetActivitiesForDistributionKey("KD-MCH-26A").Single(a => a.ReferenceNumber == "R-9").OidCostCentreTo);
			Assert.Contains(mHost.GetMessages(), m => m.IndexOf("same", StringComparison.OrdinalIgnoreCase) >= 0 || m.Contains("is the sender"));
			// back in the list, the booking is deleted
			mHost.SetAnswer(DialogResult.No);
			mHost.RunAction("BackAction");
			mHost.SetAnswer(DialogResult.Yes);
			// Three seed bookings plus R-9 make four rows; after the delete three remain and R-9
			// is gone from the store.
			DBGridRows(4);
			mHost.RunAction("DeleteAction");
			DBGridRows(3);
			Assert.DoesNotContain(Activity.GetActivitiesForDistributionKey("KD-MCH-26A"), a => a.ReferenceNumber == "R-9");
			// a changed target stays through the bookings of a period (a double-click on its cell of the reloaded page) and Back
			mHost.RunAction("BackAction");
			mHost.RunAction("ReloadAction");
			Detail().PageControl1.SelectedTab = Detail().TabSheetDistribution;
			TestHost.Pump();
			// Clicking another field leaves the target so its value is taken. The double-click on
			// column 3 of row 0 then opens that period's bookings, one row, and Back must bring
			// back 500 still unsaved.
			TestHost.TypeText(Detail().DistributeValueNumberField, "500");
			TestHost.Click(Detail().CUDistributeValueNumberField);
			TestHost.ClickCell(Detail().DistributionGrid, 3, 0, true);
			Assert.Same(mForm.mCostingQuantityActivityListState, mForm.GetDocumentController().GetCurrentState());
			DBGridRows(1);
			mHost.RunAction("BackAction");
			Assert.Equal("500", Detail().DistributeValueNumberField.Text);
			Assert.True(mForm.GetDocumentController().IsSaveable());
		}

		/// <summary>Types into an edit panel and leaves it, as the user does.</summary>
		private static void Type(TVEditPanel panel, string text)
		{
			// Setting Text alone raises no Leave, so the protected OnLeave is invoked by
			// reflection; Pump then runs whatever the handler posts.
			panel.EditControl.Text = text;
			typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { EventArgs.Empty });
			TestHost.Pump();
		}

		private void DBGridRows(int count)
		{
			Assert.Equal(count, mForm.VCostingQuantityActivityListFrame1.Grid.Rows.Count);
		}

		/// <summary>Chooses an entry of a combo box as the user does.</summary>
		private static void Choose(ComboBox box, string text)
		{
			// Selects the first entry whose text starts with the given text; FindIndex gives -1
			// when none does.
			box.SelectedIndex = box.Items.Cast<object>().Select(i => i.ToString()).ToList().FindIndex(i => i.StartsWith(text));
			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
			// protected OnSelectionChangeCommitted is invoked to run the handlers a user's choice
			// would.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void CalculatesTheCheckedQuantitiesFromTheirActivities()
		{
			mHost.RunAction("ReloadAction");
			// Only checked rows are calculated; the dialog picks 2026 and Actual. 2100 then
			// receives 40 and 20, so its sum is 40 + 20 = 60, and one message box closes during
			// the run.
			Check("MCH");
			Run(() => mForm.ActionCalculateAll.DoExecute(), On<TSelectAreaAndYearDialog>(d =>
			{
				Choose(d.VComboBoxYears, "2026");
				Choose(d.VComboBoxAreas, "Actual");
				d.OkButton.PerformClick();
			}));
			DistributionKey key = Key("KM-MCH", "KJ-2026", CostingAreaTypeEnum.Actual);
			// received by 2100: 40 in January, 25 - 5 in February; cost unit K100: 40 in January
			Assert.Equal(new decimal[] { 40, 20, 0 }, key.CostCentreDistributions.Single(d => d.CCCode == "2100").Quantities.Take(3));
			Assert.Equal(40m, key.CostUnitDistributions.Single(d => d.CUCode == "K100").Quantities[0]);
			Assert.Equal(60m, key.CostCentreQuantitySum);
			Assert.Single(mBoxes);
		}

		[Fact]
		public void CopiesTheCheckedQuantitiesIntoAnotherYearAreaAndPlanVariant()
		{
			mHost.RunAction("ReloadAction");
			// HRS is copied from 2025 Actual into 2026 Plan variant PV2, which is stored with plan
			// variant KP-2026-2; both cost centres, period twelve and the total of 2160 come
			// across.
			Check("HRS");
			Run(() => mForm.ActionCopyAll.DoExecute(), On<TSelectAreaAndYearFromToDialog>(d =>
			{
				Choose(d.VComboBoxYearFrom, "2025");
				Choose(d.VComboBoxAreas, "Actual");
				Choose(d.VComboBoxYearTo, "2026");
				Choose(d.AreaToVComboBox, "Plan");
				Choose(d.PlanVariantsToVComboBox, "PV2");
				d.OkButton.PerformClick();
			}));
			DistributionKey copy = Key("KM-HRS", "KJ-2026", CostingAreaTypeEnum.Plan, "KP-2026-2");
			Assert.Equal(new[] { "1000", "2000" }, copy.CostCentreDistributions.Select(d => d.CCCode));
			Assert.Equal(100m, copy.CostCentreDistributions[0].Quantities[11]);
			Assert.Equal(2160m, copy.CostCentreQuantitySum);
			// a quantity without a key in the source year is refused (10008)
			mHost.RunAction("ReloadAction");
			// KWH has no key in the source year; the dialog is confirmed with its preset entries
			// and the copy is refused with a message.
			Check("KWH");
			Run(() => mForm.ActionCopyAll.DoExecute(), On<TSelectAreaAndYearFromToDialog>(d => d.OkButton.PerformClick()));
			Assert.Contains(mHost.GetMessages(), m => m.Contains("no distribution key to copy"));
		}

		[Fact]
		public void CorrectsTheSumsDeletingTheCancellations()
		{
			Select("MCH");
			// The correction is started from the list's context item for the selected MCH, with
			// cancellations included.
			Run(() => List().toolStripMenuItem1.PerformClick(), On<TCorrectDialog>(d =>
			{
				Choose(d.VComboBoxYearFrom, "2026");
				Choose(d.VComboBoxYearTo, "2026");
				Choose(d.PeriodToComboBox, "12/2026");
				d.IsWithCancellationBox.Checked = true;
				((TVEdit)typeof(TCorrectDialog).GetField("PasswordEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)).Text = "<correction-password>";
				d.OkButton.PerformClick();
			}));
			// Deleting the cancellation KB-A3 takes the 5 off February, leaving 25 there, and the
			// sum becomes 40 + 25 = 65.
			Assert.Contains("The sums are corrected.", mHost.GetMessages());
			Assert.Null(ObjectStore.Get<Activity>("KB-A3"));
			DistributionKey key = Key("KM-MCH", "KJ-2026", CostingAreaTypeEnum.Actual);
			Assert.Equal(25m, key.CostCentreDistributions.Single().Quantities[1]);
			Assert.Equal(65m, key.CostCentreQuantitySum);
		}

		private static void Click(Control control)
		{
			// A plain wrapper so a click can be passed to Run as its start action.
			TestHost.Click(control);
		}

		[Fact]
		public void DeterminesAndCalculatesAnAmountQuantity()
		{
			// MAT is an amount quantity: its page has the determination tab, and its rule starts
			// with group MAT and all cost types unchecked.
			Open("MAT");
			Assert.True(Detail().PageControl1.TabPages.Contains(Detail().TabSheetErmittlung));
			Assert.Equal("MAT", Detail().CTGroupVEditPanel.Text);
			Assert.False(Detail().VCheckBoxAlleKOA.Checked);
			// the material cost types: 50000 on 2000 in March 2026
			Assert.True(mForm.ActionCalculateSingle.Enabled, "enabled");
			// The single calculation stores 50000 in March (Quantities[2]) for 2000, and the page
			// shows it at once as that row's total.
			Assert.True(mForm.ActionCalculateSingle.DoExecute());
			Assert.Equal(50000m, Key("KM-MAT", "KJ-2026", CostingAreaTypeEnum.Actual).CostCentreDistributions.Single(d => d.CCCode == "2000").Quantities[2]);
			Assert.Equal(50000m, Detail().DistributionGrid.GetCellValueAsFixed(1, 0).ToDecimal());
			// all cost types instead of the group (the group is dropped on the question)
			Detail().PageControl1.SelectedTab = Detail().TabSheetErmittlung;
			Detail().PageControl3.SelectedTab = Detail().TabSheetCT;
			// The click goes through Run so the question it raises is answered yes, which drops
			// the group from the rule; the save then stores all cost types and no group.
			Run(() => Click(Detail().VCheckBoxAlleKOA));
			Assert.True(Detail().VCheckBoxAlleKOA.Checked, "checked");
			mHost.RunAction("SaveAction");
			Amount amount = Key("KM-MAT", "KJ-2026", CostingAreaTypeEnum.Actual).Amount;
			Assert.True(amount.AllCostTypes);
			Assert.Equal("", amount.OidCostTypeGroup);
			// Recalculated over all cost types: the key totals 107000, and 1000 gets 12000 and
			// 11000 in March and April.
			mForm.ActionCalculateSingle.DoExecute();
			DistributionKey key = Key("KM-MAT", "KJ-2026", CostingAreaTypeEnum.Actual);
			Assert.Equal(107000m, key.CostCentreQuantitySum);
			Assert.Equal(new decimal[] { 0, 0, 12000, 11000 }, key.CostCentreDistributions.Single(d => d.CCCode == "1000").Quantities.Take(4));
		}

		/// <summary>Clicks the button of that text on the page, as the user does.</summary>
		private static void ClickButton(Control page, string text)
		{
			// Single fails when no button or more than one has this text. The assertion names the
			// button when it is hidden or disabled.
			Button button = Buttons(page).Single(b => b.Text == text);
			Assert.True(button.Visible && button.Enabled, text);
			button.PerformClick();
			TestHost.Pump();
		}

		private static IEnumerable<Button> Buttons(Control parent)
		{
			// Yields a control's own buttons first, then recursively the buttons of every child
			// control.
			return parent.Controls.OfType<Button>().Concat(parent.Controls.Cast<Control>().SelectMany(Buttons));
		}

		/// <summary>Picks the group of that code in the hierarchy dialog's tree.</summary>
		private static void PickGroup(TSelectCCHierarchyForm d, string hierarchy, string group)
		{
			// The hierarchy is found by its text prefix and expanded so its child nodes are laid
			// out and have bounds.
			TreeNode root = d.TreeView1.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(hierarchy));
			root.Expand();
			// a click on the group's image checks it
			TreeNode node = root.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(group));
			// A point 8 px left of the node's text and at its vertical middle; OnMouseDown is
			// invoked directly with it. OK is enabled only once a group is checked.
			var click = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.Left - 8, node.Bounds.Top + node.Bounds.Height / 2, 0);
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(d.TreeView1, new object[] { click });
			Assert.True(d.OkButton.Enabled, "checked");
			d.OkButton.PerformClick();
		}

		[Fact]
		public void AddsAndRemovesExplicitCostCentresUnitsAndGroupsOfTheAmountRule()
		{
			Open("MAT");
			Detail().PageControl1.SelectedTab = Detail().TabSheetErmittlung;
			Detail().PageControl3.SelectedTab = Detail().TabSheetCC;
			// Two cost centres are added and one removed on the cost-centre tab; their row order
			// is not assumed, so the codes are sorted before comparing.
			Run(() => ClickButton(Detail().TabSheetCC, "Add cost centres"),
				On<TVTinyCCForm>(d => Pick(d.ItemsGrid, d.Button1, d.OkButton, "2000", "3000")));
			List<string> shown = Enumerable.Range(0, Detail().VGridCC.GetRowCount()).Select(r => Detail().VGridCC.GetCellValueAsString(1, r)).ToList();
			Assert.Equal(new[] { "2000", "3000" }, shown.OrderBy(c => c));
			Detail().VGridCC.SelectRow(shown.IndexOf("3000"));
			ClickButton(Detail().TabSheetCC, "Remove cost centres");
			Assert.Equal("2000", Detail().VGridCC.GetCellValueAsString(1, 0));
			Assert.Equal(1, Detail().VGridCC.GetRowCount());
			Detail().PageControl3.SelectedTab = Detail().TabSheetCU;
			Run(() => ClickButton(Detail().TabSheetCU, "Add cost units"),
				On<TVTinyCUForm>(d => Pick(d.ItemsGrid, d.StartButton, d.OkButton, "K100")));
			// the cost-type group: the group panel's button
			Detail().PageControl3.SelectedTab = Detail().TabSheetCT;
			// The group is picked through the panel's own "..." button; the panel shows "KOA-STD
			// -> PERS" and the rule stores KG-PERS.
			Run(() => ClickButton(Detail().CTGroupVEditPanel, "..."), On<TSelectCCHierarchyForm>(d => PickGroup(d, "KOA-STD", "PERS")));
			Assert.Equal("KOA-STD -> PERS", Detail().CTGroupVEditPanel.Text);
			mHost.RunAction("SaveAction");
			Amount amount = Key("KM-MAT", "KJ-2026", CostingAreaTypeEnum.Actual).Amount;
			Assert.Equal(new[] { "2000" }, amount.CostCentreBases.Select(c => c.Code));
			Assert.Equal(new[] { "K100" }, amount.CostUnitShorts.Select(c => c.Code));
			Assert.Equal("KG-PERS", amount.OidCostTypeGroup);
		}

		[Fact]
		public void ShowsTheYearViewAndDrillsDownIntoAYear()
		{
			Open("HRS");
			// the toolbar's year view button (shown by its text, having no image)
			var button = (ToolStripButton)mForm.ClientToolBar.Items["YearViewButton"];
			Assert.True(button.Available && button.Enabled);
			Assert.True(button.Image != null || button.DisplayStyle != ToolStripItemDisplayStyle.Image, "nothing to show");
			// a changed target is asked about first: Cancel stays on the page with the change, Yes saves it
			Detail().PageControl1.SelectedTab = Detail().TabSheetDistribution;
			TestHost.Pump();
			TestHost.TypeText(Detail().DistributeValueNumberField, "2500");
			TestHost.Click(Detail().CUDistributeValueNumberField);
			// Cancel keeps the page and the unsaved target of 2500; Yes saves it (the stored sum
			// is 2500) and switches to the year list state.
			mHost.SetAnswer(DialogResult.Cancel);
			button.PerformClick();
			TestHost.Pump();
			Assert.Same(mForm.mCostingQuantityDetailState, mForm.GetDocumentController().GetCurrentState());
			Assert.True(mForm.GetDocumentController().IsSaveable());
			mHost.SetAnswer(DialogResult.Yes);
			button.PerformClick();
			TestHost.Pump();
			Assert.Same(mForm.mCostingQuantityYearListState, mForm.GetDocumentController().GetCurrentState());
			Assert.Equal(2500m, ObjectStore.Get<DistributionKey>("KD-HRS-26A").CostCentreQuantitySum);
			DataGridView grid = mForm.VCostingQuantityYearListFrame1.GridCC;
			// The first column's header is replaced by an empty string, so only the year headers
			// 2025 and 2026 are compared.
			Assert.Equal(new[] { "", "2025", "2026" }, grid.Columns.Cast<DataGridViewColumn>().Skip(0).Select(c => c.HeaderText).Select((h, i) => i == 0 ? "" : h));
			Assert.Equal("1000 Administration", grid[0, 0].Value);
			Assert.Equal(1200m, grid[1, 0].Value);
			Assert.Equal(1320m, grid[2, 0].Value);
			// a cell of 2025 opens that year's key in the detail page
			mForm.mCostingQuantityYearListState.DblClick(true, new DataGridViewCellEventArgs(1, 0));
			TestHost.Pump();
			Assert.Same(mForm.mCostingQuantityDetailState, mForm.GetDocumentController().GetCurrentState());
			Assert.Equal("2025", Detail().CostingYearComboBox.Text);
			Assert.Equal(1200m, Detail().DistributionGrid.GetCellValueAsFixed(1, 0).ToDecimal());
		}

		[Fact]
		public void ChecksRowsAndDeletesTheCheckedQuantities()
		{
			mHost.RunAction("ReloadAction");
			// SelectAll1 checks all four rows and Reverse1 inverts them, leaving none checked.
			List().SelectAll1.PerformClick();
			Assert.True(Enumerable.Range(0, 4).All(r => List().Grid.GetCellValueAsBool(0, r)));
			List().Reverse1.PerformClick();
			Assert.False(Enumerable.Range(0, 4).Any(r => List().Grid.GetCellValueAsBool(0, r)));
			Check("KWH", "MCH");
			// Deleted through Run so the confirmations are answered; MCH's key KD-MCH-26A and its
			// booking KB-A1 go with it.
			Run(() => mHost.RunAction("DeleteAction"));
			Assert.Equal(new[] { "HRS", "MAT" }, Listed());
			Assert.Null(ObjectStore.Get<DistributionKey>("KD-MCH-26A"));
			Assert.Null(ObjectStore.Get<Activity>("KB-A1"));
		}

		[Fact]
		public void ColoursTheTargetByTheRemainder()
		{
			// 1320 + 1080 of the target 2400: nothing remains, the last row is lime; a target of 2500 leaves 100: yellow at once
			Open("HRS");
			Detail().PageControl1.SelectedTab = Detail().TabSheetDistribution;
			TestHost.Pump();
			// SumCCGrid row 1, column 1 holds the remainder: 2400 - 1320 - 1080 = 0.
			Assert.Equal(0m, Detail().SumCCGrid.GetCellValueAsFixed(1, 1).ToDecimal());
			AssertSumShows(Detail().DistributionGrid, Detail().DistributionGrid.GetRowCount() - 1, System.Drawing.Color.Lime);
			TestHost.TypeText(Detail().DistributeValueNumberField, "2500");
			// Clicking the other field leaves the target so it is applied; a target of 2500 leaves
			// 100 and the colour changes at once.
			TestHost.Click(Detail().CUDistributeValueNumberField);
			AssertSumShows(Detail().DistributionGrid, Detail().DistributionGrid.GetRowCount() - 1, System.Drawing.Color.Yellow);
			// K100's 1200 of the cost-unit target 1200: nothing remains either; a target of 1300 leaves 100
			Detail().PageControl2.SelectedTab = Detail().TabSheetCostunits;
			TestHost.Pump();
			AssertSumShows(Detail().CUDistributionGrid, Detail().CUDistributionGrid.RowCount - 1, System.Drawing.Color.Lime);
			TestHost.TypeText(Detail().CUDistributeValueNumberField, "1300");
			TestHost.Click(Detail().DistributeValueNumberField);
			// The cost-unit target of 1300 leaves 1300 - 1200 = 100.
			Assert.Equal(100m, Detail().SumCUGrid.GetCellValueAsFixed(1, 1).ToDecimal());
			AssertSumShows(Detail().CUDistributionGrid, Detail().CUDistributionGrid.RowCount - 1, System.Drawing.Color.Yellow);
		}

		/// <summary>The colour the screen shows in the sum cell of that row (what the grid last painted there).</summary>
		private static void AssertSumShows(DataGridView grid, int row, System.Drawing.Color colour)
		{
			// Reads a single screen pixel 2 px inside the sum cell, column 1, of the given row.
			// The grid must be shown on screen and not covered, because the pixel is copied from
			// the screen.
			System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(1, row, false);
			using (var bitmap = new System.Drawing.Bitmap(1, 1))
			using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
			{
				graphics.CopyFromScreen(grid.PointToScreen(new System.Drawing.Point(cell.Left + 2, cell.Top + 2)), System.Drawing.Point.Empty, bitmap.Size);
				Assert.Equal(colour.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
			}
		}

		[Fact]
		public void ChartsARowsPeriodValues()
		{
			Open("HRS");
			// the row chosen on the distribution page, then the chart page
			Detail().PageControl1.SelectedTab = Detail().TabSheetDistribution;
			// Row 1 of the distribution grid becomes the current row before the chart page opens;
			// that row's periods of 90 each appear as the second series.
			Detail().DistributionGrid.CurrentCell = Detail().DistributionGrid[0, 1];
			Detail().PageControl1.SelectedTab = Detail().TabSheetChart;
			TestHost.Pump();
			Assert.StartsWith("HRS - 2026", Detail().chartControlCostCentres.ChartTitleText);
			// The chart's private series list is read once; after the switch to the cost-unit tab
			// the same list object holds the single cost-unit series.
			var series = (List<VBusinessGraphics.TVBarChartSeries>)typeof(VBusinessGraphics.TVChartControl).GetField("mSeries", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Detail().chartControlCostCentres);
			Assert.Equal(2, series.Count);
			Assert.Equal(90d, series[1].ChartValues[0].Value);
			// the cost unit chart: the cost unit row's periods
			Detail().PageControl1.SelectedTab = Detail().TabSheetChartCU;
			TestHost.Pump();
			Assert.EndsWith("K100 - Order Alpha", Detail().chartControlCostCentres.ChartTitleText);
			// One chart control serves both pages, so it is moved onto the cost-unit tab; its
			// title and series now belong to K100, with 100 in the first period.
			Assert.Same(Detail().TabSheetChartCU, Detail().chartControlCostCentres.Parent);
			Assert.Equal(100d, series.Single().ChartValues[0].Value);
		}
	}
}
