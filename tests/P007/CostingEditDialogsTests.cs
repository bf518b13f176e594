/*
 * Drives each costing dialog modally from xUnit, using the seed data of company DE01. A test first
 * registers an action with OnShown. It then calls the dialog's own show method, which blocks until
 * that action closes the dialog. Any exception thrown inside the action is kept in mFailure and
 * cancels the dialog, and AssertNoFailure rethrows it once the modal call has returned. Call,
 * Field and ClickImage use reflection to reach handlers, fields and mouse input that are not
 * public. Dispose removes every form except the main window, so leftovers cannot reach the next
 * test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using CostingEditDialogs;
using MAComponents;
using MAGrids;
using Tests.Framework;
using VarCom10;
using VCostingHelper;
using Xunit;

namespace Tests.P007
{
	/// <summary>
	/// The jobs of the costing dialog library (part 007), each run through the dialogs' own entry calls on the
	/// seed records of company DE01, with the main window present as at start.
	/// </summary>
	public class CostingEditDialogsTests : IClassFixture<TestHost>, IDisposable
	{
		private readonly TestHost mHost;
		/// <summary>
		/// Resolved once per test instance and passed to every dialog, so all lookups run against
		/// the same company.
		/// </summary>
		private readonly CompanyShort mCompany;
		/// <summary>
		/// Written on the UI thread by OnShown's catch block and read by AssertNoFailure after the
		/// modal call returns. xUnit creates a new instance for each test, so it starts as null
		/// every time.
		/// </summary>
		private Exception mFailure;

		/// <summary>
		/// The host comes from the class fixture and is shared across tests; only its main form is
		/// used here, as the one window Dispose keeps.
		/// </summary>
		public CostingEditDialogsTests(TestHost host)
		{
			mHost = host;
			mCompany = CompanyShort.GetCompanyShort("CO-DE01");
		}

		/// <summary>The dialogs a test opened are closed with it; only the main window stays.</summary>
		public void Dispose()
		{
			// ToList takes a snapshot, because disposing a form changes Application.OpenForms
			// while it is being enumerated.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				if (form != mHost.GetMainForm())
					form.Dispose();
			TestHost.Pump();
		}

		/// <summary>Runs the action on the dialog once it is shown (again); the action closes it (a failure cancels it).</summary>
		private void OnShown(Form dialog, Action act)
		{
			// Declared as null first so the lambda can refer to itself when it unsubscribes.
			EventHandler handler = null;
			handler = (s, e) =>
			{
				// VisibleChanged fires on hide as well as on show; hide events are skipped here.
				if (!dialog.Visible)
					return;
				// Unsubscribing after the first show means a dialog shown a second time needs a
				// new OnShown call, as ItemDialogAfterGroupDialogShowsItemsAgain does.
				dialog.VisibleChanged -= handler;
				// BeginInvoke queues the action on the message loop that the modal show is
				// running. The action then runs after this event handler has returned, not inside
				// it.
				dialog.BeginInvoke((Action)(() =>
				{
					// Setting DialogResult on a modal form closes it, so a failing action still
					// ends the show call instead of leaving it blocked.
					try { act(); }
					catch (Exception ex) { mFailure = ex; dialog.DialogResult = DialogResult.Cancel; }
				}));
			};
			dialog.VisibleChanged += handler;
		}

		/// <summary>
		/// Call this after the modal call returns; the exception from inside the dialog becomes the
		/// inner exception, so its stack trace is kept.
		/// </summary>
		private void AssertNoFailure()
		{
			if (mFailure != null)
				throw new Exception("failed inside the dialog", mFailure);
		}

		/// <summary>
		/// Looks a method up by name only, on the runtime type. Private methods of base classes are
		/// not found this way, a missing name makes Invoke fail on null, and an overloaded name
		/// makes GetMethod throw.
		/// </summary>
		private static object Call(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return m.Invoke(target, args);
		}

		/// <summary>
		/// Walks up the base types, because a private field declared on a base class is not visible
		/// through the derived type's GetField.
		/// </summary>
		private static T Field<T>(object target, string name)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				// A field that is present but null is skipped and the search carries on upward. If
				// every match is null or there is no match, default(T) comes back.
				if (f != null && f.GetValue(target) != null)
					return (T)f.GetValue(target);
			}
			return default(T);
		}

		/// <summary>
		/// First throws when no node text starts with textStart. The node found is expanded the way
		/// a user would before its children are read.
		/// </summary>
		private static TreeNode Expand(TreeNodeCollection nodes, string textStart)
		{
			TreeNode node = nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(textStart));
			node.Expand();
			return node;
		}

		/// <summary>
		/// Sorting makes comparisons ignore the order the dialog returns; for example { "3000",
		/// "2000" } becomes { "2000", "3000" }. Duplicates are kept.
		/// </summary>
		private static List<string> Codes<T>(IEnumerable<T> items, Func<T, string> code)
		{
			return items.Select(code).OrderBy(c => c).ToList();
		}

		/// <summary>
		/// Filters the cost-centre search to direct centres and takes every row; the seed has
		/// exactly 2000, 2100 and 3000 of that type.
		/// </summary>
		[Fact]
		public void FindAndPickCostCentresByFilter()
		{
			var dialog = new TVTinyCCForm();
			dialog.DefaultParameter("", mCompany.ObjectID);
			dialog.MultiSelect = true;
			OnShown(dialog, () =>
			{
				dialog.Type = CCBTypeEnum.Direct;
				dialog.Button1.PerformClick();
				dialog.ItemsGrid.SelectAll();
				dialog.OkButton.PerformClick();
			});
			// ShowForm(true) blocks until the queued action clicks OK.
			Assert.Equal(DialogResult.OK, dialog.ShowForm(true));
			AssertNoFailure();
			Assert.Equal(new List<string> { "2000", "2100", "3000" }, Codes(dialog.GetSelectedCCs(), cc => cc.Code));
		}

		/// <summary>
		/// Besides the result, this checks that the Closed state filter set in the dialog is still
		/// readable after it closes.
		/// </summary>
		[Fact]
		public void FindAndPickCostUnitsByState()
		{
			var dialog = new TVTinyCUForm();
			dialog.DefaultParameter("", mCompany.ObjectID);
			OnShown(dialog, () =>
			{
				dialog.State = KtrStateEnum.Closed;
				dialog.StartButton.PerformClick();
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowForm(true));
			AssertNoFailure();
			Assert.Equal("K400", dialog.GetSelectedCU().Code);
			Assert.Equal(KtrStateEnum.Closed, dialog.State);
		}

		[Fact]
		public void PickDebtorAsCostUnitFilter()
		{
			var dialog = new TVTinyCUForm();
			dialog.DefaultParameter("K", mCompany.ObjectID);
			OnShown(dialog, () =>
			{
				// The customer number is typed and the panel's handler is called directly with
				// false, which fills CustomerVEdit with the debtor's name before the search runs.
				dialog.CustomerEditPanel.Text = "D10002";
				dialog.OnCustomerEditPanel(false);
				dialog.StartButton.PerformClick();
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowForm(true));
			AssertNoFailure();
			Assert.Equal("Elbe Bau GmbH", dialog.CustomerVEdit.Text);
			Assert.Equal("K200", dialog.GetSelectedCU().Code);
		}

		[Fact]
		public void PickManyCostCentresFromFlatListWithUsedOnesLeftOut()
		{
			var dialog = new TSelectCCHierarchyForm();
			// KS-1000 is passed as already used; the label then counts it as 1 of 6, and it is
			// left out of the flat grid.
			var used = new List<CostCentreBase> { CostCentreBase.GetCostCentreBase("KS-1000") };
			string label = null;
			OnShown(dialog, () =>
			{
				label = dialog.Label1.Text;
				dialog.VGrid1.ClearSelection();
				// Rows 1 and 3 of the reduced grid give 2000 and 3000, as asserted below.
				dialog.VGrid1.Rows[1].Selected = true;
				dialog.VGrid1.Rows[3].Selected = true;
				// '\r' is the Enter key; calling the handler directly confirms the selection the
				// way pressing Enter would.
				Call(dialog, "VGrid1_KeyPress", dialog.VGrid1, new KeyPressEventArgs('\r'));
			});
			Assert.Equal(DialogResult.OK, dialog.ShowCostCentreForm(mCompany, used));
			AssertNoFailure();
			Assert.Equal("1 von 6 Kostenstellen werden bereits benutzt.", label);
			Assert.Equal(new List<string> { "2000", "3000" }, Codes(dialog.GetSelectedCostCentreBases(), cc => cc.Code));
		}

		[Fact]
		public void PickGroupsWithCallersGroupsPrechecked()
		{
			var dialog = new TSelectCCHierarchyForm();
			// The caller's own group; its node should be drawn with image 1, the pre-checked state
			// this test expects.
			var mine = new List<CostingGroup> { CostingGroup.GetCostingGroup("KG-ADM") };
			int admImage = -1;
			OnShown(dialog, () =>
			{
				TreeNode root = Expand(dialog.TreeView1.Nodes, "KST-STD");
				admImage = root.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("ADM")).ImageIndex;
				// PerformClick does nothing on a disabled button, so the test enables OK itself
				// before clicking.
				dialog.OkButton.Enabled = true;
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowCostCentreGroupForm(mCompany, mine));
			AssertNoFailure();
			Assert.Equal(1, admImage);
			Assert.Equal(new List<string> { "ADM" }, Codes(dialog.GetSelectedCostCentreGroups(), g => g.Code));
		}

		[Fact]
		public void PickOneGroupWithItsPresetSelected()
		{
			var dialog = new TSelectCCHierarchyForm();
			// These values go in by ref as the preset and come back as the result. Here the preset
			// node is selected on show and all three values return unchanged.
			string oid = "KG-PRD-M", oidHierarchy = "KH-CC1";
			bool isGroup = true;
			string selected = null;
			OnShown(dialog, () =>
			{
				selected = dialog.TreeView1.SelectedNode.Text;
				dialog.OkButton.Enabled = true;
				dialog.OkButton.PerformClick();
			});
			Assert.True(dialog.GetSingleSelection(ref oid, ref isGroup, mCompany, HierarchyTypeEnum.CostCentre, true, ref oidHierarchy));
			AssertNoFailure();
			Assert.Equal("PRD-M - Assembly lines", selected);
			Assert.Equal("KG-PRD-M", oid);
			Assert.True(isGroup);
			Assert.Equal("KH-CC1", oidHierarchy);
		}

		[Fact]
		public void PickCostTypeByCodeTakesUniqueMatchWithoutDialog()
		{
			var dialog = new TSelectCCHierarchyForm();
			var filter = new CostTypeBaseFilter();
			// The padded FromCode together with CodeSub "2" narrows the match to one cost type.
			// The call then returns that match without ever showing the dialog.
			filter.FromCode = " 4000 ";
			filter.CodeSub = "2";
			string oid = "";
			Assert.True(dialog.GetSingleCostTypeBaseWithFilter(ref oid, mCompany, filter, false));
			Assert.Equal("KA-4000-20", oid);
			Assert.False(dialog.Visible);
		}

		[Fact]
		public void ReloadReadsTheHierarchiesAgain()
		{
			var dialog = new TSelectCCHierarchyForm();
			CostingHierarchy reporting = CostingHierarchy.GetCostingHierarchy("KH-CC2");
			int before = 0, after = 0;
			OnShown(dialog, () =>
			{
				before = dialog.TreeView1.Nodes.Count;
				// KH-CC2 is deleted while the dialog is open, so the reload sees 1 root instead of
				// 2.
				ObjectStore.Delete(reporting);
				dialog.ActionReload.DoExecute();
				after = dialog.TreeView1.Nodes.Count;
				dialog.DialogResult = DialogResult.Cancel;
			});
			dialog.ShowCostCentreForm(mCompany, null);
			// Runs outside the action, so the deleted hierarchy is committed back whether or not
			// the action failed.
			ObjectStore.Commit(reporting);
			AssertNoFailure();
			Assert.Equal(2, before);
			Assert.Equal(1, after);
		}

		[Fact]
		public void ExpandAndCollapseAllLoadsTheWholeTree()
		{
			var dialog = new TSelectCCHierarchyForm();
			int expanded = 0;
			bool collapsed = false;
			OnShown(dialog, () =>
			{
				// VRadioButton1 switches to the tree view. The expand-all handler is then called
				// by name on its menu item.
				dialog.VRadioButton1.PerformClick();
				Call(dialog, "Allesaufklappen1Click", dialog.Allesaufklappen1, EventArgs.Empty);
				TreeNode standard = dialog.TreeView1.Nodes.Cast<TreeNode>().First(n => n.Text == "KST-STD");
				// The first child of the second group under KST-STD; after expand-all it should
				// already hold its one item.
				TreeNode assembly = standard.Nodes[1].Nodes[0];
				expanded = assembly.Nodes.Count;
				Call(dialog, "Alleszuklappen1Click", dialog.Alleszuklappen1, EventArgs.Empty);
				// Only the top-level nodes are checked for the collapsed state.
				collapsed = dialog.TreeView1.Nodes.Cast<TreeNode>().All(n => !n.IsExpanded);
				dialog.DialogResult = DialogResult.Cancel;
			});
			dialog.ShowCostCentreForm(mCompany, null);
			AssertNoFailure();
			Assert.Equal(1, expanded);
			Assert.True(collapsed);
		}

		[Fact]
		public void SwitchTreeAndFlatMarksUsedItemsInTheTree()
		{
			var dialog = new TSelectCCHierarchyForm();
			// KS-1100 is the used item; in the tree it should get image 7 while its unused sibling
			// 1000 gets image 4.
			var used = new List<CostCentreBase> { CostCentreBase.GetCostCentreBase("KS-1100") };
			int usedImage = -1, freeImage = -1;
			bool treeShown = false, gridShown = false;
			OnShown(dialog, () =>
			{
				dialog.VRadioButton1.PerformClick();
				treeShown = dialog.TreeView1.Visible && !dialog.VGrid1.Visible;
				TreeNode adm = Expand(Expand(dialog.TreeView1.Nodes, "KST-STD").Nodes, "ADM");
				freeImage = adm.Nodes[0].ImageIndex;
				usedImage = adm.Nodes[1].ImageIndex;
				dialog.VRadioButton2.PerformClick();
				// After switching back, the flat grid's first cell must read 1000, so the grid is
				// showing again.
				gridShown = dialog.VGrid1.Visible && dialog.VGrid1.GetCellValueAsString(0, 0) == "1000";
				dialog.DialogResult = DialogResult.Cancel;
			});
			dialog.ShowCostCentreForm(mCompany, used);
			AssertNoFailure();
			Assert.True(treeShown);
			Assert.Equal(4, freeImage);
			Assert.Equal(7, usedImage);
			Assert.True(gridShown);
		}

		[Fact]
		public void TypedCostCentreCodeIsResolvedOrSearched()
		{
			var panel = new MAEditPanelCCOn();
			panel.Company = mCompany;
			panel.Text = "20";
			// Marks the text as edited before the exit handler runs, as typing would. The partial
			// code "20" then resolves to 2000 and the text is rewritten to the full code.
			panel.SetChanged(true);
			panel.VEditExit(panel);
			Assert.Equal("2000", panel.CostCentre.Code);
			Assert.Equal("2000", panel.Text);

			// The panel's private search dialog is fetched before the button click so OnShown can
			// attach to it first.
			var search = Field<TVTinyCCForm>(panel, "mDialog");
			string searchedFor = null;
			OnShown(search, () =>
			{
				searchedFor = search.CodeFrom;
				search.DialogResult = DialogResult.Cancel;
			});
			panel.Text = "7";
			panel.VButtonClick(panel);
			AssertNoFailure();
			// The typed "7" reaches the search as CodeFrom, and cancelling leaves the earlier cost
			// centre 2000 in place.
			Assert.Equal("7", searchedFor);
			Assert.Equal("2000", panel.CostCentre.Code);
		}

		[Fact]
		public void CostingGroupFieldTakesTheGroupPickedInTheTree()
		{
			var field = new CostingGroupField();
			field.SetCompanyShort(mCompany);
			field.SetGroupsOnly(true);
			int changes = 0;
			// Counts change notifications; picking one group must raise exactly one.
			field.OnBoChange += (s, e) => changes++;
			// The field's private hierarchy dialog, taken before VButtonClick shows it.
			var dialog = Field<TSelectCCHierarchyForm>(field, "mDialog");
			OnShown(dialog, () =>
			{
				TreeNode root = Expand(dialog.TreeView1.Nodes, "KST-STD");
				dialog.TreeView1.SelectedNode = root.Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("PRD"));
				dialog.OkButton.Enabled = true;
				dialog.OkButton.PerformClick();
			});
			Call(field, "VButtonClick", field);
			AssertNoFailure();
			Assert.Equal(1, changes);
			Assert.Equal("PRD", field.GetCostingGroup().Code);
			Assert.Equal("PRD", field.Text);
		}

		[Fact]
		public void SearchCostingGroupsByCodeAndDepth()
		{
			var dialog = new TVSelectGroupForm();
			dialog.CompanyOid = mCompany.ObjectID;
			dialog.HierarchyType = HierarchyTypeEnum.CostCentre;
			dialog.MultiSelect = true;
			OnShown(dialog, () =>
			{
				// Searching for code PRD at depth 1 gives PRD-M as the selected group.
				dialog.CodeFrom = "PRD";
				dialog.Depth = "1";
				dialog.Button1.PerformClick();
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowForm(true));
			AssertNoFailure();
			Assert.Equal("PRD-M", dialog.GetSelectedHierarchy().Code);
		}

		[Fact]
		public void PickGroupFromOneHierarchysTreeGrid()
		{
			var dialog = new TSelectCostingGroupDialog(mCompany, "KH-CC1");
			int rowsBefore = 0, rowsAfter = 0;
			OnShown(dialog, () =>
			{
				rowsBefore = dialog.GridGroup.Rows.Count;
				// CurrentCell is set to the cell named in the event args, as a real click would,
				// before the handler is called. The click grows the grid from 2 rows to 4.
				dialog.GridGroup.CurrentCell = dialog.GridGroup[0, 1];
				Call(dialog, "GridGroup_CellClick", dialog.GridGroup, new DataGridViewCellEventArgs(0, 1));
				rowsAfter = dialog.GridGroup.Rows.Count;
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			AssertNoFailure();
			Assert.Equal("KST-STD", dialog.CCHierarchyEdit.Text);
			Assert.Equal(2, rowsBefore);
			Assert.Equal(4, rowsAfter);
			Assert.Equal("PRD", dialog.GetSelectedCostingGroup().Code);
		}

		[Fact]
		public void ShowBudgetByHierarchyTotalsTheSubtrees()
		{
			var dialog = new TVBudgetHierarchyForm();
			Dictionary<string, decimal> amounts = null;
			OnShown(dialog, () =>
			{
				// Reads each row's code and amount. ADM and PRD carry the totals of their
				// subtrees, and 2100 keeps a zero row flagged by IsRowExistsByZeroTotal.
				amounts = dialog.Functions.Items.ToDictionary(e => e.Code, e => e.Amount);
				dialog.DialogResult = DialogResult.Cancel;
			});
			dialog.ShowForm(mCompany, "KB-1", CostingHierarchy.GetCostingHierarchy("KH-CC1"));
			AssertNoFailure();
			Assert.Equal(20000m, amounts["ADM"]);
			Assert.Equal(30000m, amounts["PRD"]);
			Assert.Equal(0m, amounts["2100"]);
			Assert.True(dialog.Functions.Items.First(e => e.Code == "2100").IsRowExistsByZeroTotal);
		}

		[Fact]
		public void ChooseCostingAreaYearAndPlanVariant()
		{
			var dialog = new TSelectCostingAreaDlg();
			dialog.SetCompany(mCompany);
			OnShown(dialog, () =>
			{
				// Index 1 in both combos gives the Plan area, year 2026 and plan variant
				// KP-2026-2.
				dialog.VComboBoxAreas.SelectedIndex = 1;
				dialog.ComboBoxPlanVariants.SelectedIndex = 1;
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			AssertNoFailure();
			Assert.Equal(CostingAreaTypeEnum.Plan, dialog.GetSelectedArea());
			Assert.Equal("2026", dialog.GetSelectedYear().Code);
			Assert.Equal("KP-2026-2", dialog.GetSelectedPlanVariant().ObjectID);
		}

		[Fact]
		public void EditMeasureSettingsOfABudgetRow()
		{
			var dialog = new TEditMeasuresDlg();
			dialog.SetCompany(mCompany);
			// The action only changes the quantity code. Area, year and variant are asserted as
			// the dialog holds them after SetCompany and SetDatas.
			dialog.SetDatas(ObjectStore.Get<BudgetRow>("KB-1-1"));
			OnShown(dialog, () =>
			{
				dialog.FindQuantityCode("KWH");
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			AssertNoFailure();
			Assert.Equal(CostingAreaTypeEnum.Plan, dialog.GetSelectedArea());
			Assert.Equal("2026", dialog.GetSelectedYear().Code);
			Assert.Equal("KP-2026-2", dialog.GetSelectedPlanVariantOid());
			Assert.Equal("KWH", dialog.GetSelectedCostingQuantity().Code);
			Assert.Equal(CostingBudgetQuantityValuationStyleEnum.Quantity, dialog.GetSelectedQuantityValuation());
		}

		[Fact]
		public void HostGridFallsBackToHierarchyDialog()
		{
			var grid = new DataGridView();
			grid.AllowUserToAddRows = false;
			grid.Columns.Add("code", "code");
			grid.Columns.Add("description", "description");
			var functions = new MADialogCCGrid(grid, mCompany);
			// mDialog is the search and mDialogOld the hierarchy dialog. The search's button2
			// hands over to the hierarchy dialog, so both need an action.
			var search = Field<TVTinyCCForm>(functions, "mDialog");
			var hierarchy = Field<TSelectCCHierarchyForm>(functions, "mDialogOld");
			OnShown(search, () => search.button2.PerformClick());
			OnShown(hierarchy, () =>
			{
				hierarchy.VGrid1.SelectAll();
				Call(hierarchy, "VGrid1_KeyPress", hierarchy.VGrid1, new KeyPressEventArgs('\r'));
			});
			functions.AddFromDialog();
			AssertNoFailure();
			// All six seed centres are added, and column 1 of the first row holds the description
			// of 1000.
			Assert.Equal(new List<string> { "1000", "1100", "2000", "2100", "3000", "9000" }, Codes(functions.Items, cc => cc.Code));
			Assert.Equal("Administration", grid[1, 0].Value);
		}

		[Fact]
		public void ManagerListOffersOnlyManagersNotYetListed()
		{
			var grid = new VGrid();
			grid.Columns.Add("code", "code");
			grid.Columns.Add("manager", "manager");
			var messages = new TTntStringList();
			var helper = new EditControllerVGrid(grid, mCompany.ObjectID, messages, false);
			// After SetItems, the current row's own manager stays first in the combo list,
			// followed by the managers not yet listed.
			helper.SetItems(new List<string> { "weber" });
			grid.SelectRow(0);
			TEditorType editor = TEditorType.NormalEditor;
			// Asking for the editor of that column on row 0 switches it to a combo box and fills
			// mShowList.
			helper.StateControllerVGridGetEditorType(grid, Module1.DESC_COL, 0, ref editor);
			Assert.Equal(TEditorType.ComboBoxEditor, editor);
			Assert.Equal(new List<string> { "weber", "mueller", "schmidt" }, helper.mShowList.Strings);
			Assert.Equal(new List<string> { "weber" }, helper.GetItems());
		}

		[Fact]
		public void CostTypeTypeListReplacesTheLastTypeAndIgnoresAnEmptyPickOnTheNewRow()
		{
			var grid = new VGrid();
			grid.Columns.Add("code", "code");
			grid.Columns.Add("type", "type");
			var helper = new EditCTTypeVGrid(grid, new TVTranslator(), new TTntStringList());
			helper.SetItems(new List<CTBTypeEnum> { CTBTypeEnum.ctbtUse });
			grid.SelectRow(0);
			// Picking on a row that already holds a value replaces it: Use becomes Statistic.
			helper.AddItem("Statistical");
			Assert.Equal(new List<CTBTypeEnum> { CTBTypeEnum.ctbtStatistic }, helper.GetItems());
			helper.Add();
			grid.SelectRow(1);
			// On the new row added by Add, an empty pick adds nothing.
			helper.AddItem("");
			Assert.Equal(new List<CTBTypeEnum> { CTBTypeEnum.ctbtStatistic }, helper.GetItems());
		}

		[Fact]
		public void StateListReplacesTheLastStateAndIgnoresAnEmptyPickOnTheNewRow()
		{
			var grid = new VGrid();
			grid.Columns.Add("code", "code");
			grid.Columns.Add("state", "state");
			var helper = new EditStateVGrid(grid, new TVTranslator(), new TTntStringList());
			helper.SetItems(new List<KtrStateEnum> { KtrStateEnum.Planned, KtrStateEnum.Open });
			grid.SelectRow(1);
			// Row 1 holds Open, so picking Finished replaces it while Planned stays.
			helper.AddItem("Finished");
			Assert.Equal(new List<KtrStateEnum> { KtrStateEnum.Planned, KtrStateEnum.Finished }, helper.GetItems());
			helper.Add();
			grid.SelectRow(2);
			// The empty pick on the new third row leaves the list at two states.
			helper.AddItem("");
			Assert.Equal(new List<KtrStateEnum> { KtrStateEnum.Planned, KtrStateEnum.Finished }, helper.GetItems());
		}

		[Fact]
		public void GroupGridWithADepthColumnShowsTheGroupsPicked()
		{
			// This grid is never placed on a form, so it is given its own BindingContext for the
			// data source to bind.
			var grid = new VWE.Framework.Base.Controls.DBGrid { AllowUserToAddRows = false, BindingContext = new BindingContext() };
			grid.Columns.Add("code", "code");
			grid.Columns.Add(new VWE.Framework.Base.Controls.DBGridViewNumericColumn { Name = "depth" });
			grid.Columns.Add("description", "description");
			grid.Columns.Add("hierarchy", "hierarchy");
			var functions = new MADialogGroupGrid(grid, mCompany);
			functions.ActivateTable();
			// mTable goes in by ref, with the column names from the helper, so grid and helper
			// share one table.
			grid.SetDataSource(ref functions.mTable, functions.GetColumnNames().ToArray());
			functions.RemoveDoubleItems(false, new List<CostingGroup> { CostingGroup.GetCostingGroup("KG-ADM") });
			// The depth cell holds the group's Depth as a decimal, matching the numeric column.
			Assert.Equal(new object[] { "ADM", (decimal)CostingGroup.GetCostingGroup("KG-ADM").Depth, "Administration", "KST-STD" }, functions.mTable.Rows[0].ItemArray);
		}

		[Fact]
		public void CostCentreGridRebuiltForOtherItemsShowsOnlyTheirGroups()
		{
			var grid = new DataGridView();
			grid.AllowUserToAddRows = false;
			grid.Columns.Add("code", "code");
			grid.Columns.Add("description", "description");
			grid.Columns.Add("group", "group");
			var functions = new MADialogCCGrid(grid, mCompany);
			// KS-1000 belongs to group ADM; KS-3000 has none, so after the rebuild its group cell
			// is an empty string.
			functions.Items = new List<CostCentreBase> { CostCentreBase.GetCostCentreBase("KS-1000") };
			functions.BuildGrid();
			Assert.Equal("ADM", grid[2, 0].Value);
			functions.Items = new List<CostCentreBase> { CostCentreBase.GetCostCentreBase("KS-3000") };
			functions.BuildGrid();
			Assert.Equal("", grid[2, 0].Value);
			// Empty clears every row of the grid.
			functions.Empty();
			Assert.Equal(0, grid.Rows.Count);
		}

		[Fact]
		public void ManagerListDeleteWithNoRowSelectedKeepsTheList()
		{
			var grid = new VGrid();
			grid.Columns.Add("code", "code");
			grid.Columns.Add("manager", "manager");
			var helper = new EditControllerVGrid(grid, mCompany.ObjectID, new TTntStringList(), false);
			helper.SetItems(new List<string> { "weber" });
			// With no current cell, Delete removes nothing.
			grid.CurrentCell = null;
			helper.Delete();
			Assert.Equal(new List<string> { "weber" }, helper.GetItems());
		}

		[Fact]
		public void DialogOptionsAreKeptPerUserAndDialog()
		{
			// Each option is set and its click handler called. New instances of both forms then
			// show the saved values, so the options are stored per dialog type.
			var ccForm = new TVTinyCCForm();
			ccForm.IsWithDescriptionCheckBox.Checked = true;
			Call(ccForm, "IsLongDescriptionCheckBox_Click", ccForm, EventArgs.Empty);
			var cuForm = new TVTinyCUForm();
			cuForm.WithDescriptionCheckBox.Checked = false;
			Call(cuForm, "WithDescriptionCheckBox_Click", cuForm, EventArgs.Empty);
			Assert.True(new TVTinyCCForm().IsWithDescriptionCheckBox.Checked);
			Assert.False(new TVTinyCUForm().WithDescriptionCheckBox.Checked);
		}

		/// <summary>Clicks a node's image, the tree's check box, as the mouse does.</summary>
		private static void ClickImage(TreeView tree, TreeNode node)
		{
			// The x position is half the image width plus 2 pixels left of the node's text,
			// centred vertically; for example, Bounds.Left 40 with 16-pixel images gives x = 30.
			// The tree's ImageList must be set.
			var click = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.Left - tree.ImageList.ImageSize.Width / 2 - 2, node.Bounds.Top + node.Bounds.Height / 2, 0);
			// OnMouseDown is protected, so it is invoked through reflection. Invoking the virtual
			// method from Control dispatches to the tree's override.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { click });
		}

		[Fact]
		public void CheckingAFolderChecksItemsAlreadyCheckedInIt()
		{
			var dialog = new TSelectCCHierarchyForm();
			OnShown(dialog, () =>
			{
				dialog.VRadioButton1.PerformClick();
				TreeNode adm = Expand(Expand(dialog.TreeView1.Nodes, "KST-STD").Nodes, "ADM");
				// Item 1000 is checked first and then its folder ADM; the selection becomes both
				// 1000 and 1100.
				ClickImage(dialog.TreeView1, adm.Nodes[0]);
				ClickImage(dialog.TreeView1, adm);
				dialog.OkButton.PerformClick();
			});
			Assert.Equal(DialogResult.OK, dialog.ShowCostCentreForm(mCompany, null));
			AssertNoFailure();
			Assert.Equal(new List<string> { "1000", "1100" }, Codes(dialog.GetSelectedCostCentreBases(), cc => cc.Code));
		}

		[Fact]
		public void GroupSearchAfterAnEmptyFirstSearchEnablesOk()
		{
			var dialog = new TVTinyCTForm();
			dialog.CompanyOid = mCompany.ObjectID;
			dialog.HierarchyType = HierarchyTypeEnum.CostType;
			OnShown(dialog, () =>
			{
				dialog.SelectCostcenterCodeFromEdit.Text = "PERS";
				dialog.Button1.PerformClick();
				// If OK stays disabled the dialog is cancelled, so the test fails on the result
				// instead of leaving the modal loop waiting.
				if (dialog.OkButton.Enabled)
					dialog.OkButton.PerformClick();
				else
					dialog.DialogResult = DialogResult.Cancel;
			});
			// The starting code ZZZ makes the first search come up empty, before PERS is searched.
			Assert.Equal(DialogResult.OK, dialog.ShowForm("ZZZ", true));
			AssertNoFailure();
			Assert.Equal("KG-PERS", dialog.GetSelectedHierarchyOid());
		}

		[Fact]
		public void ItemDialogAfterGroupDialogShowsItemsAgain()
		{
			var dialog = new TSelectCCHierarchyForm();
			// The same instance is shown twice; OnShown is registered again because each handler
			// removes itself.
			OnShown(dialog, () => dialog.DialogResult = DialogResult.Cancel);
			dialog.ShowCostCentreGroupForm(mCompany, new List<CostingGroup>());
			int items = -1;
			OnShown(dialog, () =>
			{
				items = Expand(Expand(dialog.TreeView1.Nodes, "KST-STD").Nodes, "ADM").Nodes.Count;
				dialog.DialogResult = DialogResult.Cancel;
			});
			dialog.ShowCostCentreForm(mCompany, null);
			AssertNoFailure();
			Assert.Equal(2, items);
		}

		[Fact]
		public void ChoosingAHierarchyRootGivesAnEmptyGroup()
		{
			var dialog = new TSelectCCHierarchyForm();
			string oid = "", oidHierarchy = "";
			bool isGroup = false;
			OnShown(dialog, () =>
			{
				// A root node is chosen; the call returns an empty oid with isGroup set to true.
				dialog.TreeView1.SelectedNode = dialog.TreeView1.Nodes[0];
				dialog.OkButton.Enabled = true;
				dialog.OkButton.PerformClick();
			});
			Assert.True(dialog.GetSingleSelection(ref oid, ref isGroup, mCompany, HierarchyTypeEnum.CostCentre, true, ref oidHierarchy));
			AssertNoFailure();
			Assert.Equal("", oid);
			Assert.True(isGroup);
		}

		[Fact]
		public void HierarchyRequestDoesNotStickToTheNextSearch()
		{
			var dialog = new TVTinyCCForm();
			dialog.DefaultParameter("", mCompany.ObjectID);
			// button2 is made visible because PerformClick needs a visible button.
			dialog.button2.Visible = true;
			OnShown(dialog, () => dialog.button2.PerformClick());
			dialog.ShowForm(true);
			AssertNoFailure();
			Assert.True(dialog.IsCallHierarchyDialog);
			// DefaultParameter clears the hierarchy request left over from the earlier show.
			dialog.DefaultParameter("", mCompany.ObjectID);
			Assert.False(dialog.IsCallHierarchyDialog);
		}
	}
}
