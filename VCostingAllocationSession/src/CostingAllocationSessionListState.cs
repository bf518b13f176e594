/*
 * Drives a grid list of cost allocation runs for the current company. GetCallback fetches the
 * sessions that match the filter GetFilter builds from the frame's year, period, area type, plan
 * variant and state combo boxes. FillData writes the session at row mPos into thirteen grid
 * columns. ClearFilter resets those combo boxes to the current costing year and rebuilds the
 * period lists; CompanySelectionChanged runs it before rebuilding the plan variants. The close,
 * repeat and delete actions move mPos across the selected rows and save or reload afterwards.
 * SetRemoteFilter sets the controller's mIsRemoteControl, which skips the automatic period
 * defaults and makes Finished advance to the next state.
 */
namespace VCostingAllocationSession
{
	using BaseWrapper;
	using BasicCostingWrapper;
	using CostingStringLists;
	using FrameworkStringLists;
	using FrameworkWrapper;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Windows.Forms;
	using VarCom10;
	using VCostingHelper;

	public class CostingAllocationSessionListState : NewCallbackListState<CostAllocationSession, CostAllocationSessionCallback, EmptyData>
	{
		/// <summary>
		/// Assigned in the static constructor and returned by GetId.
		/// </summary>
		public static string STATE_ID;
		private TVCostingAllocationSessionListFrame mFrame;
		private CostingAllocationSessionController mController;
		/// <summary>
		/// The order of the Add calls fixes the indexes the actions use: 0 is the close prompt, 1
		/// the delete prompt, 2 the partial delete failure and 3 the repeat prompt.
		/// </summary>
		private TTntStringList mMsg;
		private AreaTypeStringList mAreaTypes;
		private PlanVariantStringList mPlanVariants;
		private CostUnitAllocationStateStringList mStateStringList;
		/// <summary>
		/// From and To years use separate lists so each combo box has its own item source, even
		/// though both are built from the same company.
		/// </summary>
		private CostingYearStringList mFromYears;
		private CostingYearStringList mToYears;
		/// <summary>
		/// Rebuilt by FillFromPeriodsComboBox whenever the from-year changes; the previous list is
		/// disposed first.
		/// </summary>
		private CostingYearPeriodStringList mFromPeriodStringList;
		private CostingYearPeriodStringList mToPeriodStringList;
		
		/// <summary>
		/// mFrame must be assigned before the first GetTranslator call, because GetTranslator reads
		/// the frame's ListTranslator.
		/// </summary>
		public CostingAllocationSessionListState(TVCostingAllocationSessionListFrame frame, CostingAllocationSessionController controller)
			: base(frame.Grid, controller)
		{
			mFrame = frame;
			mController = controller;
			mAreaTypes = new AreaTypeStringList(true);
			GetTranslator().Register(mAreaTypes, "areatypesstringlist");
			mStateStringList = new CostUnitAllocationStateStringList();
			GetTranslator().Register(mStateStringList, "stateStringList");
			mMsg = new TTntStringList();
			mMsg.Add("Close the selected committed allocation runs?");
			mMsg.Add("Delete the selected allocation runs?");
			mMsg.Add("Not every selected allocation run could be deleted.");
			mMsg.Add("Repeat the selected allocation runs?");
			GetTranslator().Register(mMsg, "CostingAllocationSessionListStateMessages");
		}
		
		/// <summary>
		/// For an explicit dispose, DisposeState runs first and base.Dispose(true) sits in finally,
		/// so the base always disposes even if DisposeState throws.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!disposing) {
				base.Dispose(false);
				return;
			}

			try {
				this.DisposeState();
			}
			finally {
				base.Dispose(true);
			}
		}
				
		private void DisposeState()
		{
			// Of the string lists, only mAreaTypes is disposed here.
			mFrame.SetState(null);
			if (mAreaTypes != null)
				mAreaTypes.Dispose();
		}
		
		public override TVTranslator GetTranslator()
		{
			// The as cast yields null when ListTranslator is not a TVTranslator.
			return mFrame.ListTranslator as TVTranslator;
		}
		
		/// <summary>
		/// Clears remote mode on every initialize, so SetRemoteFilter must set the flag after
		/// calling this.
		/// </summary>
		public override void Initialize()
		{
			mController.mIsRemoteControl = false;
			if (HasData())
				FillData();
			
			if(!this.IsValid()) {
				// With no valid selection, mPos is set to -1 and an empty business object
				// interface is installed, so the document actions have nothing to act on.
				mPos = -1;
				mDocumentController.SetBoInterface(new EmptyBoInterface());
			} else {
				mDocumentController.SetBoInterface(this.GetSelected() as BWBoInterface);
			}
			mDocumentController.UpdateActions();
		}
		
		/// <summary>
		/// Refreshes only the grid row at mPos. If the costing year or setup lookup throws, the
		/// error is shown and the row stays unchanged; the guard is still disposed by the finally
		/// block. Columns: 0 code, 1 year code, 2 period, 3 transaction date, 4 area type, 5 plan
		/// variant, 6 creator, 7 allocated, 8 to 10 totals, 11 description, 12 state.
		/// </summary>
		public override void FillData()
		{
			if (this.IsValid()) {
				Guard guard = new Guard(mDocumentController);
				try
				{
					CostAllocationSession costAllocationSession = this.GetSelected();
                    CostAllocationSessionData costAllocationSessionData = costAllocationSession.CostAllocationSessionData;
					CostingYear costingYear = null;
					CostingSetup costingSetup = null;
					try
					{
						var dt = costAllocationSessionData.PeriodFrom;
						costingYear = new CostingYear(CostingYear.GetCostingYearForDate(mController.GetCurrentCompany().ObjectID, dt));
						costingSetup = new CostingSetup(CostingSetup.GetCostingSetup(mController.GetCurrentCompany().ObjectID, costingYear.ObjectID));
					}
					catch (VException ex)
					{
						mDocumentController.ShowException(ex);
						return;
					}
					mFrame.Grid.SetCellValue(0, this.mPos, costAllocationSessionData.Code);
					mFrame.Grid.SetCellValue(1, this.mPos, costingYear.Code);
                    List<Period> standardPeriods;
                    // Both dates are built from PeriodFrom, so the period lookup covers that
                    // single date, and only the first result's description is shown.
                    using (VDate to = new VDate(costAllocationSessionData.PeriodFrom))
					using (VDate from = new VDate(costAllocationSessionData.PeriodFrom))
                    {
						standardPeriods = Period.GetStandardPeriods(from, to, costingSetup.PeriodDistributionType);
                    }
                    if (standardPeriods.Count > 0)
					{
						mFrame.Grid.SetCellValue(2, this.mPos, standardPeriods[0].GetDescription().GetString());
						NetHelpers.delVec<Period>(ref standardPeriods);
					}
					else
					{
						IDisposable disposable = standardPeriods as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
                    var date = costAllocationSessionData.TransactionDate;
                    mFrame.Grid.SetCellValue(3, this.mPos, date);
					// The area type enum is turned into display text through its index in the
					// translated list.
					mFrame.Grid.SetCellValue(4, this.mPos, mAreaTypes.Strings[mAreaTypes.GetIndex(costAllocationSessionData.CostingAreaType)]);
					// The plan variant column is written only for Plan rows that carry a plan
					// variant id.
					if (costAllocationSessionData.CostingAreaType == CostingAreaTypeEnum.Plan)
					{
						string oidPlanVariant = costAllocationSessionData.OidPlanVariant;
						if (!string.IsNullOrEmpty(oidPlanVariant))
						{
							mFrame.Grid.SetCellValue(5, this.mPos, PlanVariant.GetPlanVariant(oidPlanVariant).Code);
						}
					}
					mFrame.Grid.SetCellValue(6, this.mPos, costAllocationSession.Creator);
					mFrame.Grid.SetCellValue(7, this.mPos, costAllocationSession.IsAllocated);
					decimal totalCosts = costAllocationSession.TotalCosts;
					mFrame.Grid.SetCellValue(8, this.mPos, totalCosts);
					decimal totalCostsFix = costAllocationSession.TotalCostsFix;
					mFrame.Grid.SetCellValue(9, this.mPos, totalCostsFix);
					decimal totalCostsVar = costAllocationSession.TotalCostsVar;
					mFrame.Grid.SetCellValue(10, this.mPos, totalCostsVar);
					mFrame.Grid.SetCellValue(11, this.mPos, costAllocationSessionData.Description);
					// The state enum is shown as the text from the translated state list.
					mFrame.Grid.SetCellValue(12, this.mPos, mStateStringList.GetString(costAllocationSession.State));
				}
				finally
				{
					if (guard != null)
					{
						((IDisposable)guard).Dispose();
					}
				}
			}
		}
		
		public override void RetrieveData()
		{
			if (!this.IsValid()) {
				return;
			}
		}
		
		public override string GetId()
		{
			return STATE_ID;
		}
		
		public override void UpdateActions()
		{
			mFrame.NewAction.Enabled = IsCreateable();
			mFrame.DeleteAction.Enabled = IsDeleteable();
			// Detail is enabled only when the next state can be reached.
			mFrame.DetailAction.Enabled = IsStateEnabled(StateNavigation.NEXT_STATE);
			mFrame.CloseAction.Enabled = IsCloseable();
		}
		
		public bool HasData()
		{
			// False both when no list has been loaded and when the list is empty.
			return this.mBos != null && this.mBos.Count > 0;
		}
		
		/// <summary>
		/// Runs on each load, so the fixed and variable total columns 9 and 10 follow the
		/// direct-costing setting of the company's current costing year before the filtered query
		/// runs.
		/// </summary>
		public override CostAllocationSessionCallback GetCallback()
		{
			CostingYear current = null;
			current = CostingYear.GetCurrentCostingYear(this.mController.GetCurrentCompany().ObjectID);
			if (VCostingHelper.CostingHelper.IsDirectCostingEnabled(this.mController.GetCurrentCompany().ObjectID, current.ObjectID))
			{
				this.mFrame.Grid.UnHideColumn(9);
				this.mFrame.Grid.UnHideColumn(10);
			}
			else
			{
				this.mFrame.Grid.HideColumn(9);
				this.mFrame.Grid.HideColumn(10);
			}
			return CostAllocationSession.GetCostAllocationSessionsWithFilter(this.GetFilter());
		}
		
		/// <summary>
		/// Columns not listed keep whatever format the caller passed in.
		/// </summary>
		public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
		{
			switch (col)
			{
                case 3: //КалДата
                    Format = VFormatType.DATE;
                    break;
                case 7: //Аллоцированно
                    Format = VFormatType.BOOLEAN;
                    break;
                case 8: //Сумма затрат (Итог)
                case 9: //Сумма затрат (постоянно)
                case 10: //Сумма затрат (переменных)
                    Format = VFormatType.NUMBER;
                    DecimalPlaces = 2;
                    break;
			}
		}
		
		public override bool GridIsCellEditable(int col, int row)
		{
			return false;
		}
		
		public override bool IsCompanySelectable()
		{
			return true;
		}
		
		/// <summary>
		/// In remote mode, once loading is finished, the list moves straight on to the detail
		/// state.
		/// </summary>
		public override void Finished()
		{
			base.Finished();
			mController.UpdateActions();
			
			if (mController.mIsRemoteControl)
				NextState(StateNavigation.NEXT_STATE);
		}
		
		/// <summary>
		/// After the base creates the new entry, the document switches to the detail state to edit
		/// it.
		/// </summary>
		public override void Create()
		{
			base.Create();
			mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
		}
		
		/// <summary>
		/// Asks with message 1; if the helper reports that not all deletes succeeded, message 2 is
		/// shown. The list is reloaded in both cases.
		/// </summary>
		public override void Delete()
		{
			if (TVMessageDialog.MessageDlg(mMsg.Strings[1], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.No)
				return;
			
			if (!NewCostingGenericHelper.DeleteSelectedWithProgressBar<CostAllocationSession, CostingAllocationSessionListState>(this.GetSelectedBos(), this))
				TVMessageDialog.MessageDlg(mMsg.Strings[2], MessageBoxIcon.Exclamation, MessageBoxButtons.OK, 0);

			Reload();
		}
		
		/// <summary>
		/// Refills the area and state combo boxes from the translated strings, which resets their
		/// selections to area index 1 and state index 0.
		/// </summary>
		public override void TranslationStarted()
		{
			mFrame.CostAreaVComboBox.Items.Clear();
			mFrame.CostAreaVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
			mFrame.CostAreaVComboBox.SelectedIndex = 1;
			mFrame.StateVComboBox.Items.Clear();
			mFrame.StateVComboBox.Items.AddRange(mStateStringList.Strings.ToArray());
			mFrame.StateVComboBox.SelectedIndex = 0;
		}
		
		/// <summary>
		/// ClearFilter runs first, so mFromYears belongs to the new company before the plan
		/// variants are built for the selected from-year. mFromYears is null only if ClearFilter
		/// returned early before it was ever built.
		/// </summary>
		public override void CompanySelectionChanged(int iIndex)
		{
			CostingYear current = null;
			ClearFilter();
			int yearIndex = mFrame.YearFromVComboBox.SelectedIndex;
			current = mFromYears == null ? null : mFromYears.GetObject(ref yearIndex);
			mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), current);
			mFrame.PlanVariantVComboBox.VItems = mPlanVariants;
			SetStdPlanVariant();
		}
		
		/// <summary>
		/// If the current costing year cannot be read, the error is shown and the filter is left as
		/// it was. Both year boxes select the current year, or index 0 if it is not listed. Filling
		/// the from-periods before the to-periods gives, outside remote mode, a range from the
		/// first period to the last period of that year.
		/// </summary>
		public void ClearFilter()
		{
			CostingYear current = null;
			try
			{
				var oidCompany = mController.GetCurrentCompany().ObjectID;
				current = CostingYear.GetCurrentCostingYear(oidCompany);
			}
			catch (VException ex)
			{
				mController.ShowException(ex);
				return;
			}
			mFromYears = new CostingYearStringList(mController.GetCurrentCompany());
			mToYears = new CostingYearStringList(mController.GetCurrentCompany());
			mFrame.YearFromVComboBox.VItems = mFromYears;
			mFrame.YearToVComboBox.VItems = mToYears;
			int index = mFromYears.GetIndex(current);
			if (index == -1)
			{
				index = 0;
			}
			mFrame.YearFromVComboBox.SelectedIndex = index;
			mFrame.YearToVComboBox.SelectedIndex = index;
			this.FillFromPeriodsComboBox();
			this.FillToPeriodsComboBox();
			mFrame.PeriodeFromVComboBox.SelectedIndex = 0;
			mFrame.CostAreaVComboBox.SelectedIndex = 1;
			this.SetStdPlanVariant();
			mFrame.StateVComboBox.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Expects every combo box to have a selection. The range runs from the start date of the
		/// from-period to the end date of the to-period, both passed as strings. Area type All
		/// leaves the area type cleared, and a plan variant id is set only for Plan with a
		/// selection; otherwise it is an empty string.
		/// </summary>
		public CostAllocationFilter GetFilter()
		{
			CostAllocationFilter allocFilter = null;
			allocFilter = new CostAllocationFilter();
			allocFilter.OidCompany = mController.GetCurrentCompany().ObjectID;
			int yearFromIndex = mFrame.YearFromVComboBox.SelectedIndex;
			CostingYear costingYear = mFromYears.GetObject(ref yearFromIndex);
			allocFilter.OidCostingYearFrom = costingYear.ObjectID;
			int yearToIndex = mFrame.YearToVComboBox.SelectedIndex;
			costingYear = mToYears.GetObject(ref yearToIndex);
			allocFilter.OidCostingYearTo = costingYear.ObjectID;
			int periodFromIndex = mFrame.PeriodeFromVComboBox.SelectedIndex;
			CostingPeriod costingPeriod = mFromPeriodStringList.GetObject(ref periodFromIndex);
			using (VDate from = new VDate(costingPeriod.StartDate))
			{
				allocFilter.PeriodFrom = from.ToString();
			}
			int periodToIndex = mFrame.PeriodeToVComboBox.SelectedIndex;
			costingPeriod = new CostingPeriod(mToPeriodStringList.GetObject(ref periodToIndex));
			using (VDate to = new VDate(costingPeriod.EndDate))
			{
				allocFilter.PeriodTo = to.ToString();
			}
			allocFilter.ClearAreaType();
			CostingAreaTypeEnum costingAreaTypeEnum = mAreaTypes.GetEnum(mFrame.CostAreaVComboBox.SelectedIndex);
			if (costingAreaTypeEnum != CostingAreaTypeEnum.All)
			{
				allocFilter.AreaType = costingAreaTypeEnum;
			}
			allocFilter.OidPlanVariant = "";
			if (costingAreaTypeEnum == CostingAreaTypeEnum.Plan && mFrame.PlanVariantVComboBox.SelectedIndex > -1)
			{
				int planVariantIndex = mFrame.PlanVariantVComboBox.SelectedIndex;
				PlanVariant planVariant = mPlanVariants.GetObject(ref planVariantIndex);
				allocFilter.OidPlanVariant = planVariant.ObjectID;
			}
			allocFilter.State = mStateStringList.GetEnum(mFrame.StateVComboBox.SelectedIndex);
			return allocFilter;
		}
		
		/// <summary>
		/// The plan variant box is enabled only for the Plan area type; for any other type its
		/// selection is cleared to -1. For Plan, the company's standard plan variant is selected
		/// when the list has entries.
		/// </summary>
		public void SetStdPlanVariant()
		{
			if (mFrame.CostAreaVComboBox.SelectedIndex < 0)
			{
				mFrame.PlanVariantVComboBox.Enabled = false;
				return;
			}
			bool enabled = mAreaTypes.GetEnum(mFrame.CostAreaVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan;
			mFrame.PlanVariantVComboBox.Enabled = enabled;
			if (!mFrame.PlanVariantVComboBox.Enabled)
			{
				mFrame.PlanVariantVComboBox.SelectedIndex = -1;
				return;
			}
			if (mPlanVariants == null || mPlanVariants.Count == 0)
				return;

			PlanVariant planVariantStandard = CostingSetup.GetPlanVariantStandard(mController.GetCurrentCompany().ObjectID);
			mFrame.PlanVariantVComboBox.SelectedIndex = mPlanVariants.GetIndex(planVariantStandard);
		}
		
		/// <summary>
		/// Outside remote mode, a to-year earlier than the from-year is first moved up to the
		/// from-year. The old period list is disposed before the new one is built. On failure, the
		/// error is shown and mToPeriodStringList stays null.
		/// </summary>
		public void FillToPeriodsComboBox()
		{
			CostingYear year = null;
			if (!mController.mIsRemoteControl && mFrame.YearToVComboBox.SelectedIndex < mFrame.YearFromVComboBox.SelectedIndex)
			{
				mFrame.YearToVComboBox.SelectedIndex = mFrame.YearFromVComboBox.SelectedIndex;
			}
			if (mToPeriodStringList != null)
			{
				IDisposable disposable = mToPeriodStringList as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				mToPeriodStringList = null;
			}
			int yearIndex = mFrame.YearToVComboBox.SelectedIndex;
			year = mToYears.GetObject(ref yearIndex);
			try
			{
				mToPeriodStringList = new CostingYearPeriodStringList(year, false, true);
			}
			catch (VException ex)
			{
				mController.ShowException(ex);
				return;
			}
			mFrame.PeriodeToVComboBox.VItems = mToPeriodStringList;
			if (!mController.mIsRemoteControl)
			{
				// Selects the last period of the to-year, so a fresh range ends at the year's end.
				mFrame.PeriodeToVComboBox.SelectedIndex = mFrame.PeriodeToVComboBox.Items.Count - 1;
			}
		}
		
		/// <summary>
		/// Outside remote mode, the first period is selected. If the to-year lies before the
		/// from-year, it is moved forward and its periods are reloaded; for example, from-year
		/// index 3 with to-year index 1 sets the to-year to 3 and selects its last period.
		/// </summary>
		public void FillFromPeriodsComboBox()
		{
			CostingYear year = null;
			if (mFromPeriodStringList != null)
			{
				IDisposable disposable = mFromPeriodStringList as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
				mFromPeriodStringList = null;
			}
			int yearIndex = mFrame.YearFromVComboBox.SelectedIndex;
			year = mFromYears.GetObject(ref yearIndex);
			try
			{
				mFromPeriodStringList = new CostingYearPeriodStringList(year, false, true);
			}
			catch (VException ex)
			{
				mController.ShowException(ex);
				return;
			}
			mFrame.PeriodeFromVComboBox.VItems = mFromPeriodStringList;
			if (!mController.mIsRemoteControl)
			{
				mFrame.PeriodeFromVComboBox.SelectedIndex = 0;
				if (mFrame.YearToVComboBox.SelectedIndex < mFrame.YearFromVComboBox.SelectedIndex)
				{
					mFrame.YearToVComboBox.SelectedIndex = mFrame.YearFromVComboBox.SelectedIndex;
					this.FillToPeriodsComboBox();
				}
			}
		}
		
		/// <summary>
		/// Compares only the period indexes, not the years: with from-period index 5 and to-period
		/// index 2, the to-period becomes 5.
		/// </summary>
		public void SyncPeriods()
		{
			if (mFrame.PeriodeToVComboBox.SelectedIndex < mFrame.PeriodeFromVComboBox.SelectedIndex)
			{
				mFrame.PeriodeToVComboBox.SelectedIndex = mFrame.PeriodeFromVComboBox.SelectedIndex;
			}
		}
		
		/// <summary>
		/// Executable means the selected session is valid, already saved and not yet allocated.
		/// </summary>
		public bool IsExecutable()
		{
			if (!IsValid()) {
				return false;
			}
			return this.GetSelected() != null && !this.GetSelected().IsNew() && !this.GetSelected().IsAllocated;
		}
		
		/// <summary>
		/// The wait cursor is disposed in finally, which also covers the early return for an
		/// unsaved session. A failing Execute shows the error and skips the row and action refresh.
		/// </summary>
		public void ExecuteCostAllocationSession()
		{
			VWaitCursor vWaitCursor = null;
			try
			{
				vWaitCursor = new VWaitCursor();
				CostAllocationSession selected = this.GetSelected();
				if (selected.IsNew())
				{
					return;
				}
				try
				{
					selected.Execute();
					this.FillData();
					this.mController.UpdateActions();
				}
				catch (VException ex)
				{
					mDocumentController.ShowException(ex);
				}
			}
			finally
			{
				if (vWaitCursor != null)
				{
					((IDisposable)vWaitCursor).Dispose();
				}
			}
		}
		
		/// <summary>
		/// Asks with message 0. Each selected grid row is mapped to its data index in mPos, so
		/// IsCloseable, GetSelected and Save act on that row. Only Committed runs become Closed. A
		/// VException ends the loop for the remaining rows, and mPos is left on the last row
		/// processed.
		/// </summary>
		public void CloseActionState()
		{
			IEnumerator enumerator = null;
			VWaitCursor vWaitCursor = null;
			if (TVMessageDialog.MessageDlg(mMsg.Strings[0], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.No)
				return;
			
			try
			{
				vWaitCursor = new VWaitCursor();
				enumerator = mFrame.Grid.SelectedRows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DataGridViewRow dataGridViewRow = (DataGridViewRow)enumerator.Current;
						this.mPos = mFrame.Grid.CellToDataRowIndex(dataGridViewRow.Index);
						if (this.IsCloseable())
						{
							GetSelected().State = CostUnitAllocationStateEnum.Closed;
							SetChanged(true);
							Save();
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			catch (VException ex)
			{
				mDocumentController.ShowException(ex);
			}
			finally
			{
				if (vWaitCursor != null)
				{
					((IDisposable)vWaitCursor).Dispose();
				}
			}
		}
		
		/// <summary>
		/// Asks with message 3. Rows whose data index is out of range are skipped.
		/// </summary>
		public void RepeatActionState()
		{
			CostAllocationSession csa;
			if (TVMessageDialog.MessageDlg(mMsg.Strings[3], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) == DialogResult.No)
				return;
			
			using (VWaitCursor vWaitCursor = new VWaitCursor()) {
				for (int index = 0; index < mGrid.SelectedRows.Count; index++) {
					int row = mGrid.ViewToDataRowIndex(mGrid.SelectedRows[index].Index);
					if (row >= 0 && row < mBos.Count) {
						mPos = row;
						if (!GetSelected().IsNew() && IsRepeatable()) {
							// The save and delete prompts are turned off so Delete and DoSave do
							// not ask once per row. Because the catch is inside, they are restored
							// after each row even when a VException occurs.
							bool askSaveState = IsAskSave();
							bool askDeleteState = IsAskDelete();
							SetAskDelete(false);
							SetAskSave(false);
							try {
								csa = GetSelected();
								// An allocated run is deleted, cleared, reset to Open and not
								// allocated, saved and then executed again. Otherwise it is
								// deleted, cleared and saved without being executed.
								if (csa.IsAllocated) {
									csa.Delete();
									csa.ClearBo();
									csa.IsAllocated = false;
									csa.State = CostUnitAllocationStateEnum.Open;
									this.SetChanged(true);
									this.DoSave();
									csa.Execute();
									this.FillData();
								} else {
									csa.Delete();
									csa.ClearBo();
									this.SetChanged(true);
									this.DoSave();
									this.FillData();
								}
							} catch (VException ex) {
								mDocumentController.ShowException(ex);
							}
							this.SetAskDelete(askDeleteState);
							this.SetAskSave(askSaveState);
						}
					}
				}

				mDocumentController.UpdateActions();
				Reload();
			}
		}
		
		/// <summary>
		/// Repeatable means allocated, a loaded list, and a state of Committed or Open.
		/// </summary>
		public bool IsRepeatable()
		{
			if (!this.IsValid()) {
				return false;
			}
			return this.GetSelected().IsAllocated && this.HasData() && (this.GetSelected().State == CostUnitAllocationStateEnum.Committed || this.GetSelected().State == CostUnitAllocationStateEnum.Open);
		}
		
		public bool IsCloseable()
		{
			if (!this.IsValid()) {
				return false;
			}
			return this.GetSelected().State == CostUnitAllocationStateEnum.Committed;
		}
		
		/// <summary>
		/// Initialize clears the remote flag, so the flag is set after it; ClearFilter then runs in
		/// remote mode, so the period fills skip their default selections. The period argument is
		/// one-based: "3" selects index 2. The plan variant box is enabled explicitly because
		/// SetStdPlanVariant may have disabled it. After Reload, Finished advances to the detail
		/// state.
		/// </summary>
		public void SetRemoteFilter(string cc, string year, string period, string area, string plan)
		{
			this.mController.mCostCentre = cc;
			this.Initialize();
			this.mController.mIsRemoteControl = true;
			this.ClearFilter();
			this.mFrame.StateVComboBox.SelectedIndex = this.mStateStringList.GetIndex(CostUnitAllocationStateEnum.Committed);
			this.mFrame.YearFromVComboBox.SelectedIndex = this.mFromYears.GetIndex(year);
			this.mFrame.YearToVComboBox.SelectedIndex = this.mToYears.GetIndex(year);
			this.mFrame.CostAreaVComboBox.SelectedIndex = this.mAreaTypes.GetIndex(area);
			if (!string.IsNullOrEmpty(plan))
			{
				this.mFrame.PlanVariantVComboBox.Enabled = true;
				this.mFrame.PlanVariantVComboBox.SelectedIndex = this.mPlanVariants.GetIndex(plan);
			}
			this.mFrame.PeriodeFromVComboBox.SelectedIndex = MAStringHelper.ToInt(period) - 1;
			this.mFrame.PeriodeToVComboBox.SelectedIndex = MAStringHelper.ToInt(period) - 1;
			this.FillFromPeriodsComboBox();
			this.FillToPeriodsComboBox();
			this.Reload();
		}
		
		static CostingAllocationSessionListState()
		{
			STATE_ID = "CostingAllocationSessionListState";
		}
	}
}
