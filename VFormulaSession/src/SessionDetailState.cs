/*
 * Drives the detail screen of a formula session. The constructor builds three child list states
 * for the result, sums and sum-details sub-frames. Initialize loads or creates the session object
 * and enables editing only for new sessions. Formulas for a session come either from one variant
 * picked in a dialog (mFormulaList) or from an ordered list moved between two grids (mFormulas to
 * mSelectFormulas). MakeResultOrders turns that choice into result orders, and
 * ResultOrdersToFormulaList turns orders back into it. The DoEmpty flag carries state between tab
 * changes in PageControlChanging.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseWrapper;
using VarCom10;
using BasicCostingWrapper;
using CostingDialogs;
using CostingStringLists;

namespace VFormulaSession {

public partial class SessionDetailState : VNewDetailState<FormulaSession, EmptyData>
{
	/// <summary>
	/// Hides the base class's static id. GetId returns this value.
	/// </summary>
	public static new string STATE_ID = "SessionDetailState";

	/// <summary>
	/// The three child states are created in the constructor and disposed in DisposeMembers.
	/// NextState and PageControlChanging drive them.
	/// </summary>
	public ResultListState mResultListState;
	public SumListState mSumListState;
	public SumDetailListState mSumDetailListState;

	/// <summary>
	/// Backs DoEmpty. It is set true by the constructor and when the result tab is reloaded, and
	/// false when the amount details tab is reloaded. While it is true, activating the amounts tab
	/// turns the sum list's filter button green.
	/// </summary>
	bool mDoEmpty = false;

	private TVSessionDetailFrame mFrame;
	private SessionController mController;

	private TVSelectFormulaForm mSelectFormula;
	private OpenCostingYearStringList mFromYears = null;
	private CostingYearPeriodStringList mFromPeriodStringList = null;
	private CostingYearPeriodStringList mToPeriodStringList = null;
	private AreaTypeStringList mAreaTypes = null;
	private PlanVariantStringList mPlanVariants = null;

	/// <summary>
	/// The single chosen formula variant. When it is non-null, MakeResultOrders builds one order
	/// from it and ignores mSelectFormulas.
	/// </summary>
	private FormulaList mFormulaList = null;

	/// <summary>
	/// mFormulas backs VariantVGrid (available formulas) and mSelectFormulas backs SelectionVGrid
	/// (chosen formulas). Grid row indexes are used directly as list indexes, so each list must
	/// stay in step with its grid's rows.
	/// </summary>
	private List<FormulaSessionResultOrder> mResultOrders = null;
	private List<FormulaList> mFormulas = null;
	private List<FormulaList> mSelectFormulas = null;
	/// <summary>
	/// Every field is nulled before the try block. If any setup step throws, the base part is
	/// disposed and the exception is rethrown.
	/// </summary>
	public SessionDetailState(TVSessionDetailFrame frame, SessionController controller, DataSource<FormulaSession, EmptyData> __unnamed002) : base((VDocumentController )(controller), __unnamed002)
	{
		mResultListState = null;
		mSumListState = null;
		mSumDetailListState = null;
		mFrame = frame;
		mController = controller;
		mSelectFormula = null;
		mFromYears = null;
		mFromPeriodStringList = null;
		mToPeriodStringList = null;
		mAreaTypes = null;
		mPlanVariants = null;
		mFormulaList = null;
		mResultOrders = null;
		mFormulas = null;
		mSelectFormulas = null;
		try
		{
			// Each sub-frame is paired with its own child state, so the sub-frame calls back into
			// that state.
			mResultListState = new ResultListState(mFrame.VResultListFrame1, mController);
			mSumListState = new SumListState(mFrame.VSumListFrame1, mController);
			mSumDetailListState = new SumDetailListState(mFrame.VSumDetailListFrame1, mController);
			mFrame.VResultListFrame1.SetState(mResultListState);
			mFrame.VSumListFrame1.SetState(mSumListState);
			mFrame.VSumDetailListFrame1.SetState(mSumDetailListState);
			IsWritingTranslation();
			mSelectFormula = new TVSelectFormulaForm();
			mFrame.RemoveTntBitBtn.Enabled = false;
			mFrame.DownTntSpeedButton.Enabled = false;
			mFrame.UpTntSpeedButton.Enabled = false;
			mAreaTypes = new AreaTypeStringList(false);
			mFrame.AreasComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			// Items must be added before index 0 can be selected; on an empty list this assignment
			// would be out of range.
			mFrame.AreasComboBox.SelectedIndex = 0;
			// Registering the list lets TranslationStarted rebuild the combo's texts after a
			// language change.
			GetTranslator().Register(mAreaTypes, "AreaTypes");
			try
			{
				// A VException from SetDirectCosting is swallowed, so construction goes on without
				// it.
				mController.SetDirectCosting();
			}
			catch (VException)
			{
			}
			mFrame.FormulaVariantVEditPanel.EditControl.ReadOnly = true;
			DoEmpty = true;
		}
		catch
		{
			base.Dispose(true);
			throw;
		}
	}
	/// <summary>
	/// Detaches this state from the frame first, then disposes each owned string list and child
	/// state that was created. Null members are skipped.
	/// </summary>
	private void DisposeMembers()
	{
		mFrame.SetState(null);
		IsWritingTranslation();
		if (mSelectFormula != null)
		{
			mSelectFormula.Dispose();
		}
		if (mFromYears != null)
		{
			mFromYears.Dispose();
		}
		if (mFromPeriodStringList != null)
		{
			mFromPeriodStringList.Dispose();
		}
		if (mToPeriodStringList != null)
		{
			mToPeriodStringList.Dispose();
		}
		if (mAreaTypes != null)
		{
			mAreaTypes.Dispose();
		}
		if (mPlanVariants != null)
		{
			mPlanVariants.Dispose();
		}
		if (mResultListState != null)
		{
			mResultListState.Dispose();
		}
		if (mSumListState != null)
		{
			mSumListState.Dispose();
		}
		if (mSumDetailListState != null)
		{
			mSumDetailListState.Dispose();
		}
	}
	protected override void Dispose(bool A_0)
	{
		// On the disposing path, the base class is disposed in the finally block even if disposing
		// a member throws.
		if (A_0)
		{
			try
			{
				DisposeMembers();
			}
			finally
			{
				base.Dispose(true);
			}
		}
		else
		{
			base.Dispose(false);
		}
	}
	public TVSessionDetailFrame GetFrame()
	{
		return mFrame;
	}
	public override TVTranslator GetTranslator()
	{
		return mFrame.DetailTranslator;
	}
	public override void NextState(int stateId)
	{
		// Leaving for the previous state makes the result list state run DoDelBos before the base
		// class navigates.
		if (stateId == StateNavigation.PREVIOUS_STATE)
		{
			mResultListState.DoDelBos();
		}
		base.NextState(stateId);
	}
	public override void Initialize()
	{
		mFrame.VPageControl1.ActivePage = mFrame.TntTabSheetDetails;
		// While the controller reports a save exception, mBo is neither reloaded nor
		// reinitialised, so the object being edited stays in place.
		if (!mController.GetSaveException())
		{
			mBo = mDataSource.GetSelected();
			mDocumentController.SetBoInterface(mBo);
		}
		if (mBo.IsNew() && !mController.GetSaveException())
		{
			InitBo();
			mFrame.VPageControl1.ActivePage = mFrame.TntTabSheetDetails;
		}
		mFrame.FormulaVariantVEditPanel.Text = "";
		// Header fields and the formula buttons can be edited only on a new session; a saved one
		// is shown read-only.
		bool enabled = this.IsNew();
		mFrame.NameVEdit.Enabled = enabled;
		mFrame.YearFromVComboBox.Enabled = enabled;
		mFrame.PeriodFromVComboBox.Enabled = enabled;
		mFrame.PeriodToVComboBox.Enabled = enabled;
		mFrame.AreasComboBox.Enabled = enabled;
		mFrame.PlanVariantsVComboBox.Enabled = enabled;
		mFrame.FormulaVariantVEditPanel.Enabled = enabled;
		mFrame.ReferenceNoVEdit.Enabled = enabled;
		mFrame.BookingTextVEdit.Enabled = enabled;
		mFrame.BookingVCheckBox.Enabled = enabled;
		mFrame.AddTntBitBtn.Enabled = enabled;
		mFrame.RemoveTntBitBtn.Enabled = enabled;
		mFrame.UpTntSpeedButton.Enabled = enabled;
		mFrame.DownTntSpeedButton.Enabled = enabled;
		if (mController.IsCreateTemplate())
		{
			FillFromTemplate();
		}
		else
		{
			// Showing the session is no change of it (a new one is unsaved).
			using (new Guard(mDocumentController))
			{
				FillData();
			}
			// A new session counts as changed right after it is shown, while a loaded one does
			// not.
			mChanged = IsNew();
		}
		mController.SetSelectedSession(mBo);
		mDocumentController.UpdateActions();
		if (mController.IsRemoteControl)
		{
			// Under remote control the result tab is opened instead of the details tab.
			mFrame.VPageControl1.ActivePage = mFrame.TntTabSheetResult;
		}
	}
	public override string GetId()
	{
		return STATE_ID;
	}
	public override void Save()
	{
		// IsNew is read before base.Save. Booking then runs only when the session was new before
		// this save, the booking box is checked, and the save raised no exception.
		bool isNewOld = this.IsNew();
		base.Save();
		if (mFrame.BookingVCheckBox.Checked && isNewOld && !mController.GetSaveException())
		{
			mBo.Execute();
			UpdateActions();
		}
	}
	public override void TranslationStarted()
	{
		// The selected index is kept across refilling the items with translated texts. This works
		// because the item count does not change.
		int ai = mFrame.AreasComboBox.SelectedIndex;
		mFrame.AreasComboBox.Items.Clear();
		mFrame.AreasComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
		mFrame.AreasComboBox.SelectedIndex = ai;
	}
	public override void UpdateActions()
	{
		// A new session has no results or amounts yet, so the three result tabs are hidden until
		// it exists.
		if (IsNew())
		{
			mFrame.VPageControl1.HidePage(mFrame.TntTabSheetAmountsDetails);
			mFrame.VPageControl1.HidePage(mFrame.TntTabSheetResult);
			mFrame.VPageControl1.HidePage(mFrame.TntTabSheetAmounts);
		}
		else
		{
			mFrame.VPageControl1.ShowPage(mFrame.TntTabSheetAmountsDetails);
			mFrame.VPageControl1.ShowPage(mFrame.TntTabSheetResult);
			mFrame.VPageControl1.ShowPage(mFrame.TntTabSheetAmounts);
		}
	}
	/// <summary>
	/// Resets the selected object to the defaults of a new session: current company, empty codes
	/// and ids, zero sums, Actual area type and working-version state. Its result orders are set to
	/// a copy of a fresh empty list.
	/// </summary>
	public void InitBo()
	{
		mBo = mDataSource.GetSelected();
		mBo.OidCompany = mController.GetCurrentCompany().ObjectID;
		mBo.CodeSession = "";
		mBo.Description = "";
		mBo.CreationDate = DateTime.Now;
		mBo.CostUnitStateEnum = CostUnitAllocationStateEnum.InPreparation;
		mBo.State = CostRateStatusEnum.WORKING_VERSION;
		mBo.SessionSum = 0;
		mBo.SessionSumFix = 0;
		mBo.SessionSumVar = 0;
		mBo.Quantity = 0;
		mBo.ReferenceNumber = "";
		mBo.Note = "";
		mBo.IsWithBooking = false;
		mBo.OidCostingYear = "";
		mBo.OidCostingPeriodFrom = "";
		mBo.OidCostingPeriodTo = "";
		mBo.CostingAreaType = CostingAreaTypeEnum.Actual;
		mBo.OidPlanVariant = "";
		mFrame.FormulaVariantVEditPanel.Text = "";
		NetHelpers.delVec<FormulaSessionResultOrder>(ref mResultOrders);
		mResultOrders = new List<FormulaSessionResultOrder>();
		mBo.FormulaSessionResultOrder = new List<FormulaSessionResultOrder>(mResultOrders);
		mBo.IsAllocated = false;
		mBo.Creator = "";
	}
	public void LoadYears()
	{
		CompanyShort company = null;
		company = mDocumentController.GetCurrentCompany();
		// The year list is kept in mFromYears, because both period fillers map the combo's
		// selected index back to a year through it.
		mFromYears = new OpenCostingYearStringList(company);
		mFrame.YearFromVComboBox.VItems = mFromYears;
	}
	/// <summary>
	/// Uses the costing year selected in the year combo. If the period list cannot be built, the
	/// error is shown and the combo's items stay as they were.
	/// </summary>
	public void FillFromPeriodsComboBox()
	{
		VException error = null;
		CostingYear year = null;
		int selection = mFrame.YearFromVComboBox.SelectedIndex;
		year = mFromYears.GetObject(ref selection);
		try
		{
			mFromPeriodStringList = new CostingYearPeriodStringList(year, false, true);
		}
		catch (VException ex)
		{
			error = ex;
			mController.ShowException(error);
			return;
		}
		mFrame.PeriodFromVComboBox.Items.Clear();
		mFrame.PeriodFromVComboBox.Items.AddRange(mFromPeriodStringList.Strings.ToArray());
	}
	public void FillToPeriodsComboBox()
	{
		VException error = null;
		CostingYear year = null;
		// The "to" periods are also taken from the year-from combo, so both period lists cover the
		// same costing year.
		int selection = mFrame.YearFromVComboBox.SelectedIndex;
		year = mFromYears.GetObject(ref selection);
		try
		{
			mToPeriodStringList = new CostingYearPeriodStringList(year, false, true);
		}
		catch (VException ex)
		{
			error = ex;
			mController.ShowException(error);
			return;
		}
		mFrame.PeriodToVComboBox.Items.Clear();
		mFrame.PeriodToVComboBox.Items.AddRange(mToPeriodStringList.Strings.ToArray());
	}
	/// <summary>
	/// Plan variants come from the company's current costing year, not the year selected in the
	/// combo. The combo and its label are shown only while the area type Plan is selected.
	/// </summary>
	public void FillPlanVariants()
	{
		CostingYear costingYear = null;
		VException error = null;
		costingYear = null;
		try
		{
			costingYear = CostingYear.GetCurrentCostingYear(mController.GetCurrentCompany().ObjectID);
		}
		catch (VException ex)
		{
			error = ex;
			mController.ShowException(error);
			return;
		}
		if (mPlanVariants != null)
		{
			mPlanVariants.Dispose();
		}
		mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), costingYear);
		mFrame.PlanVariantsVComboBox.Items.Clear();
		mFrame.PlanVariantsVComboBox.Items.AddRange(mPlanVariants.Strings.ToArray());
		mFrame.PlanVariantsVComboBox.Visible = (mAreaTypes.GetEnum(mFrame.AreasComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan);
		mFrame.PlanVariantsVLabel.Visible = mFrame.PlanVariantsVComboBox.Visible;
	}
	public void SelectFormulaVariant()
	{
		// The dialog is created on demand and disposed after every use, with the field reset to
		// null, so each call gets a fresh form. On OK the chosen formula becomes mFormulaList and
		// its code is shown.
		if (mSelectFormula == null)
		{
			mSelectFormula = new TVSelectFormulaForm();
		}
		if (mSelectFormula.ShowForm("", mController.GetCurrentCompany(), true) == DialogResult.OK)
		{
			mFormulaList = new FormulaList();
			mFormulaList = mSelectFormula.GetSelectedFormula();
			mFrame.FormulaVariantVEditPanel.Text = mFormulaList.Code;
		}
		if (mSelectFormula != null)
		{
			mSelectFormula.Dispose();
		}
		mSelectFormula = null;
	}
	/// <summary>
	/// An empty variant text means no single variant, so mFormulaList is cleared and the order tab
	/// for building a formula list is shown. Any text hides that tab.
	/// </summary>
	public void SelectFormulaVariantExit()
	{
		if (string.IsNullOrEmpty(mFrame.FormulaVariantVEditPanel.Text))
		{
			mFormulaList = null;
			mFrame.VPageControl1.ShowPage(mFrame.TntTabSheetOrder);
			mFrame.VPageControl1.Refresh();
		}
		else
		{
			mFrame.VPageControl1.HidePage(mFrame.TntTabSheetOrder);
			mFrame.VPageControl1.Refresh();
		}
	}
	public void LoadVariantGrid()
	{
		int i;
		FormulaList formL = null;
		VException error = null;
		// Both lists are reset, so any earlier selection is lost and every formula starts out in
		// the variant grid.
		mFormulas = new List<FormulaList>();
		mSelectFormulas = new List<FormulaList>();
		mFrame.VariantVGrid.Empty();
		mFrame.SelectionVGrid.Empty();
		mFrame.RemoveTntBitBtn.Enabled = false;
		mFrame.DownTntSpeedButton.Enabled = false;
		mFrame.UpTntSpeedButton.Enabled = false;
		try
		{
			mFormulas = FormulaList.GetFormulaLists(mController.GetCurrentCompany().ObjectID);
			for (i = 0; i < mFormulas.Count; i++)
			{
				// The grid already holds one empty row, so rows are appended only from the second
				// formula on. For 3 formulas, rows are appended at i = 1 and i = 2, and only the
				// append at i = 2 passes true.
				if (i > 0)
				{
					mFrame.VariantVGrid.AppendRow(i == mFormulas.Count - 1);
				}
				formL = mFormulas[i];
				mFrame.VariantVGrid.SetCellValue(0, i, formL.Code);
				mFrame.VariantVGrid.SetCellValue(1, i, formL.Description);
			}
		}
		catch (VException ex)
		{
			error = ex;
			TVMessageForm.ShowException(error);
		}
	}
	public void UpTntSpeedButtonClick()
	{
		if (mSelectFormulas.Count < 2)
		{
		}
		else
		{
			// Maps the current grid row to its data index. Index 0 is already at the top, so it
			// returns. For i = 2, entries 2 and 1 are swapped and the selection moves up one row.
			int i = mFrame.SelectionVGrid.CellToDataRowIndex(mFrame.SelectionVGrid.CurrentRow.Index);
			if (i < 1)
			{
				return;
			}
			if (mSelectFormulas.Count > 1)
			{
				NetHelpers.SwapList<FormulaList>(ref mSelectFormulas, i, i - 1);
			}
			mFrame.SelectionVGrid.SelectRow(mFrame.SelectionVGrid.CurrentRow.Index - 1);
			AktGridSelect(mFrame.SelectionVGrid.CurrentRow.Index);
		}
	}
	public void DownTntSpeedButtonClick()
	{
		if (mSelectFormulas.Count < 2)
		{
		}
		else
		{
			int i = mFrame.SelectionVGrid.CellToDataRowIndex(mFrame.SelectionVGrid.CurrentRow.Index);
			// The last row cannot move further down.
			if (i >= mSelectFormulas.Count - 1)
			{
				return;
			}
			NetHelpers.SwapList<FormulaList>(ref mSelectFormulas, i, i + 1);
			mFrame.SelectionVGrid.SelectRow(mFrame.SelectionVGrid.CurrentRow.Index + 1);
			AktGridSelect(mFrame.SelectionVGrid.CurrentRow.Index);
		}
	}
	/// <summary>
	/// The first pass appends each selected row's formula as a copy to the end of the available
	/// list. The second pass removes rows in descending order so earlier indexes stay valid. With
	/// rows 1 and 3 selected, row 3 is removed first, then row 1.
	/// </summary>
	public void RemoveTntBitBtnClick()
	{
		int i;
		for (i = 0; i < mFrame.SelectionVGrid.RowCount; i++)
		{
			if (mFrame.SelectionVGrid.IsSelected(0, i))
			{
				mFormulas.Add(new FormulaList(mSelectFormulas[i]));
			}
		}
		for (i = mFrame.SelectionVGrid.RowCount - 1; i >= 0; i--)
		{
			if (mFrame.SelectionVGrid.IsSelected(0, i))
			{
				mSelectFormulas.RemoveAt(i);
			}
		}
		AktGridSelect(mFrame.SelectionVGrid.CurrentRow.Index);
		AktGridVariant(mFrame.VariantVGrid.CurrentRow.Index);
	}
	public void AddTntBitBtnClick()
	{
		// An empty first cell means the variant grid shows no formulas, so nothing is moved.
		if (string.IsNullOrEmpty(mFrame.VariantVGrid.GetCellValueAsString(0, 0)))
		{
		}
		else
		{
			int i;
			for (i = 0; i < mFrame.VariantVGrid.RowCount; i++)
			{
				if (mFrame.VariantVGrid.IsSelected(0, i))
				{
					// Selected formulas are appended to the end of the chosen list in grid order.
					// They are then removed from the available list from the bottom up, so the
					// indexes of earlier rows stay valid.
					mSelectFormulas.Add(mFormulas[i]);
				}
			}
			for (i = mFrame.VariantVGrid.RowCount - 1; i >= 0; i--)
			{
				if (mFrame.VariantVGrid.IsSelected(0, i))
				{
					mFormulas.RemoveAt(i);
				}
			}
			AktGridSelect(mFrame.SelectionVGrid.CurrentRow.Index);
			AktGridVariant(mFrame.VariantVGrid.CurrentRow.Index);
		}
	}
	/// <summary>
	/// Rebuilds the selection grid from mSelectFormulas and selects one row, clamped to the last
	/// row. With 2 rows and rowselected 3, row 1 is selected. A grid with no rows is left
	/// untouched.
	/// </summary>
	public void AktGridSelect(int rowselected)
	{
		int n;
		if (mFrame.SelectionVGrid.RowCount == 0)
		{
		}
		else
		{
			mFrame.SelectionVGrid.Empty();
			for (n = 0; n < mSelectFormulas.Count; n++)
			{
				if (n > 0)
				{
					mFrame.SelectionVGrid.AppendRow(n == mSelectFormulas.Count - 1);
				}
				mFrame.SelectionVGrid.SetCellValue(0, n, mSelectFormulas[n].Code);
				mFrame.SelectionVGrid.SetCellValue(1, n, mSelectFormulas[n].Description);
			}
			if (rowselected >= mFrame.SelectionVGrid.RowCount)
			{
				rowselected = mFrame.SelectionVGrid.RowCount - 1;
			}
			mFrame.SelectionVGrid.ClearSelection();
			mFrame.SelectionVGrid.SelectRow(rowselected);
			mFrame.SelectionVGrid.Refresh();
		}
	}
	/// <summary>
	/// Like AktGridSelect, but for the variant grid and mFormulas. It also marks the clamped row
	/// through SelectRows.
	/// </summary>
	public void AktGridVariant(int rowselected)
	{
		int n;
		if (mFrame.VariantVGrid.RowCount == 0)
		{
		}
		else
		{
			mFrame.VariantVGrid.Empty();
			for (n = 0; n < mFormulas.Count; n++)
			{
				if (n > 0)
				{
					mFrame.VariantVGrid.AppendRow(n == mFormulas.Count - 1);
				}
				mFrame.VariantVGrid.SetCellValue(0, n, mFormulas[n].Code);
				mFrame.VariantVGrid.SetCellValue(1, n, mFormulas[n].Description);
			}
			if (rowselected >= mFrame.VariantVGrid.RowCount)
			{
				rowselected = mFrame.VariantVGrid.RowCount - 1;
			}
			mFrame.VariantVGrid.ClearSelection();
			mFrame.VariantVGrid.SelectRow(rowselected);
			mFrame.VariantVGrid.SelectRows(rowselected, 1);
			mFrame.VariantVGrid.Refresh();
		}
	}
	/// <summary>
	/// Selection sort on Code. Each pass finds the smallest remaining code with string.Compare and
	/// moves a copy of it to tmp. Strict less-than keeps the first of equal codes. Codes B, A, C
	/// become A, B, C. The result is copied back into a new mFormulas.
	/// </summary>
	public void SortVariantGrid()
	{
		int i;
		int j;
		int n;
		List<FormulaList> tmp = null;
		if (mFormulas == null || mFormulas.Count == 0)
		{
		}
		else
		{
			tmp = new List<FormulaList>();
			do
			{
				i = 0;
				for (j = 0; j < mFormulas.Count; j++)
				{
					if (string.Compare(mFormulas[j].Code, mFormulas[i].Code) < 0)
					{
						i = j;
					}
				}
				tmp.Add(new FormulaList(mFormulas[i]));
				mFormulas.RemoveAt(i);
			}
			while (!(mFormulas.Count == 0));
			NetHelpers.delVec<FormulaList>(ref mFormulas);
			mFormulas = new List<FormulaList>();
			for (n = 0; n < tmp.Count; n++)
			{
				mFormulas.Add(new FormulaList(tmp[n]));
			}
			NetHelpers.delVec<FormulaList>(ref tmp);
			AktGridVariant(1);
		}
	}
	/// <summary>
	/// True when no formula has been moved to the selection list yet, including before
	/// LoadVariantGrid has created it.
	/// </summary>
	public bool NoSelectedDatas()
	{
		return (mSelectFormulas == null || mSelectFormulas.Count < 1);
	}
	/// <summary>
	/// Builds a fresh list of orders for the current session id. A single variant gives one order
	/// at position 0. Otherwise each chosen formula gets its list index as position, so selected
	/// codes X, Y give X at 0 and Y at 1.
	/// </summary>
	public void MakeResultOrders()
	{
		int i;
		FormulaSessionResultOrder resultOrder;
		FormulaSessionResultOrder tmpResultOrder = null;
		resultOrder = null;
		mResultOrders = new List<FormulaSessionResultOrder>();
		if (mFormulaList != null)
		{
			tmpResultOrder = new FormulaSessionResultOrder();
			tmpResultOrder.OidFormulaSession = mBo.ObjectID;
			tmpResultOrder.PositionInOrderList = 0;
			tmpResultOrder.OidFormulaList = mFormulaList.ObjectID;
			mResultOrders.Add(new FormulaSessionResultOrder(tmpResultOrder));
		}
		else
		{
			for (i = 0; i < mSelectFormulas.Count; i++)
			{
				resultOrder = new FormulaSessionResultOrder();
				resultOrder.OidFormulaSession = mBo.ObjectID;
				resultOrder.PositionInOrderList = i;
				resultOrder.OidFormulaList = mSelectFormulas[i].ObjectID;
				mResultOrders.Add(new FormulaSessionResultOrder(resultOrder));
			}
		}
	}
	/// <summary>
	/// Scans for the first formula with the given id and stops there. It removes that entry unless
	/// it is the same object as the last entry of the list.
	/// </summary>
	public void DeleteFromFormulas(string oid)
	{
		int i;
		for (i = 0; i < mFormulas.Count; i++)
		{
			if (mFormulas[i].ObjectID == oid)
			{
				if (mFormulas[i] != mFormulas[mFormulas.Count - 1])
				{
					mFormulas.RemoveAt(i);
				}
				break;
			}
		}
	}
	/// <summary>
	/// Rebuilds the formula choice from the stored result orders. Exactly one order is shown as a
	/// single variant. Any other count, including zero, fills the selection list in order position,
	/// takes each formula out of the available list, and redraws both grids.
	/// </summary>
	public void ResultOrdersToFormulaList()
	{
		int i;
		FormulaList fL;
		FormulaSessionResultOrder resultOrder = null;
		string oid = null;
		FormulaList formula = null;
		resultOrder = null;
		fL = null;
		LoadVariantGrid();
		mSelectFormulas = new List<FormulaList>();
		if (mResultOrders.Count == 1)
		{
			resultOrder = mResultOrders[0];
			oid = resultOrder.OidFormulaList;
			formula = new FormulaList(FormulaList.GetFormulaList(oid));
			mFormulaList = new FormulaList(formula);
			mFrame.FormulaVariantVEditPanel.Text = mFormulaList.Code;
		}
		else
		{
			for (i = 0; i < mResultOrders.Count; i++)
			{
				resultOrder = mResultOrders[i];
				fL = new FormulaList(FormulaList.GetFormulaList(resultOrder.OidFormulaList));
				mSelectFormulas.Add(new FormulaList(fL));
				DeleteFromFormulas(fL.ObjectID);
			}
			AktGridVariant(0);
			AktGridSelect(0);
		}
	}
	/// <summary>
	/// A session is bookable only if it is valid, already saved and not yet allocated.
	/// </summary>
	public bool IsBookable()
	{
		bool temp;
		if (IsValid() == false)
		{
			return false;
		}
		temp = !(mBo == null || mBo.IsNew());
		if (temp)
		{
			temp = !mBo.IsAllocated;
		}
		return temp;
	}
	public void PageControlChanging()
	{
		// The result tab is reloaded only when its list holds no data, and reloading sets DoEmpty.
		if (mFrame.VPageControl1.ActivePage == mFrame.TntTabSheetResult && mResultListState != null && mResultListState.HasData() == false)
		{
			mResultListState.SetLoaded(false);
			mResultListState.Initialize();
			DoEmpty = true;
		}
		if (mFrame.VPageControl1.ActivePage == mFrame.TntTabSheetAmounts && mSumListState != null)
		{
			// The sum grid gets focus only if it can take it; Focus on a control that cannot
			// receive it does nothing useful.
			if (mSumListState.GetGrid().CanFocus)
			{
				mSumListState.GetGrid().Focus();
			}
			if (DoEmpty)
			{
				mSumListState.FilterButtonGreen();
			}
		}
		if (mFrame.VPageControl1.ActivePage == mFrame.TntTabSheetAmountsDetails && mSumDetailListState != null)
		{
			// The amount details list is reloaded every time its tab is opened, and DoEmpty is
			// cleared.
			mSumDetailListState.SetLoaded(false);
			mSumDetailListState.Initialize();
			DoEmpty = false;
		}
	}
	public void Booking()
	{
		// The controller books the list's selected rows: the row of the session shown is selected first.
		SessionListState list = (SessionListState)mDataSource;
		list.GetGrid().SelectRow(list.GetPos());
		mController.Booking();
	}
	public bool DoEmpty
	{
		get
		{
			return mDoEmpty;
		}
		set
		{
			mDoEmpty = value;
		}
	}
};

} // end of namespace VFormulaSession
