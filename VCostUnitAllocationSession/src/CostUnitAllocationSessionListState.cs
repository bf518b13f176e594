/*
 * Drives a list screen of cost unit allocation sessions: it builds the filter combo boxes (years,
 * periods, area type, plan variant, allocation list variant, state), turns their choices into a
 * CostUnitAllocationFilter, and runs bulk actions on the rows selected in the grid. Company
 * change, ClearFilter and Initialize rebuild the filter lists. Periods for each costing year are
 * cached in one dictionary shared by the From and To sides. The mStateChanged flag, set by
 * NextState, lets Initialize keep the user's filters when coming back from the detail state. The
 * mNoCallbackRunning value selects which server callback GetPrintCallback hands to the print
 * helper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using CostingStringLists;
using VarCom10;
using VCostingHelper;

namespace VCostUnitAllocationSession
{
    public partial class CostUnitAllocationSessionListState
        : NewCallbackListState<CostUnitAllocationSession, CostUnitAllocationSessionCallback, EmptyData>
    {
        /// <summary>
        /// Set to true only when CreateSessionParamsDlg had no session to copy from and called
        /// Create instead; SaveImpl reads it after the commit to open the copy dialog.
        /// </summary>
        public bool mCopiesFromNewBo;

        /// <summary>
        /// The list frame that holds the grid, the filter combo boxes and the actions enabled in
        /// UpdateActions.
        /// </summary>
        private TVCostUnitAllocationSessionListFrame mFrame;
        private CostUnitAllocationSessionController mController;
        private AreaTypeStringList mAreaTypes;
        private PlanVariantStringList mPlanVariants;
        /// <summary>
        /// Maps the state combo box index to a CostUnitAllocationStateEnum in GetFilter and
        /// supplies its translated strings.
        /// </summary>
        private CostUnitAllocationStateStringList mStateStringList;
        /// <summary>
        /// The From and To year combos each get their own CostingYearStringList, so their indexes
        /// are read from separate lists.
        /// </summary>
        private CostingYearStringList mFromYears;
        private CostingYearStringList mToYears;
        /// <summary>
        /// The period lists shown in the From and To period combos; both come from the
        /// mCostingYearPeriodList cache.
        /// </summary>
        private CostingYearPeriodStringList mFromPeriodStringList;
        private CostingYearPeriodStringList mToPeriodStringList;
        /// <summary>
        /// Decimal places for the currency columns, applied by GridGetFormat to the debit, credit
        /// and difference columns.
        /// </summary>
        private int mCurrencyDecPlaces;
        /// <summary>
        /// Set by NextState and cleared at the end of Initialize; while it is set,
        /// CompanySelectionChanged does not rebuild the filter lists.
        /// </summary>
        private bool mStateChanged;
        private TVCUASCopyDialog mCUASCopyDialog;
        private TTntStringList mMsg;
        /// <summary>
        /// Selects the callback returned by GetPrintCallback: 0 create, 1 execute, 2 delete.
        /// </summary>
        private int mNoCallbackRunning;
        private VStateHelper mStateHelper;
        private ErrorTextStringList mErrorTextEnum;
        /// <summary>
        /// Cache of period lists keyed by the costing year ObjectID, filled on demand by
        /// GetCostingYearPeriods.
        /// </summary>
        private Dictionary<string, CostingYearPeriodStringList> mCostingYearPeriodList;
        /// <summary>
        /// When set, Finished selects the session whose Code equals mName and whose ListCode equals
        /// mVariant, then opens the next state.
        /// </summary>
        internal bool mIsRemoteControl;
        internal string mName;
        internal string mVariant;
        internal string mStep;
        internal string mStepdown;
        
        /// <summary>
        /// Returned by GetId to identify this state.
        /// </summary>
        public static string STATE_ID
            = "CostUnitAllocationSessionListState";
        /// <summary>
        /// Releases what this state owns; called from Dispose only when disposing is true.
        /// </summary>
        private void eh()
        {
            // The frame is detached from this state before the lists it displays are disposed.
            mFrame.SetState(null);
            if (mAreaTypes != null)
            {
                mAreaTypes.Dispose();
            }
            if (mStateStringList != null)
            {
                mStateStringList.Dispose();
            }
            (mMsg as IDisposable)?.Dispose();
            mCUASCopyDialog?.Dispose();
            mFromYears?.Dispose();
            mToYears?.Dispose();
            mFromPeriodStringList?.Dispose();
            mToPeriodStringList?.Dispose();
            mPlanVariants?.Dispose();
            mStateHelper?.Dispose();
            (mCostingYearPeriodList as IDisposable)?.Dispose();
        }

        public override TVTranslator GetTranslator()
        {
            // The frame's list translator is used for this state.
            return mFrame.ListTranslator;
        }

        public override void RetrieveData()
        {
            if (IsValid())
            {
                if (mChanged)
                {
                }
            }
        }

        public override string GetId()
        {
            return STATE_ID;
        }

        /// <summary>
        /// Enables each frame action from the matching Is... rule for the current selection.
        /// </summary>
        public override void UpdateActions()
        {
            mFrame.NewAction.Enabled = IsCreateable();
            mFrame.DeleteAction.Enabled = IsDeleteable();
            mFrame.DetailAction.Enabled = IsStateEnabled( StateNavigation.NEXT_STATE );
            mFrame.RepeatActionUnit.Enabled = IsRepeatable();
            mFrame.CloseActionUnit.Enabled = IsCloseable();
            mFrame.NewFromTemplateAction.Enabled = true;
            // Booking is enabled only when a row is selected and its session is not yet allocated,
            // the same rule as IsExecutable.
            if (mBos.Count == 0 || mPos < 0)
                mFrame.BookingActionUnit.Enabled = false;
            else mFrame.BookingActionUnit.Enabled = !GetSelected().Allocated;
        }

        /// <summary>
        /// Prepares the list each time the state becomes active: hides fixed columns, sets up the
        /// filters if needed and binds the selected session to the document controller.
        /// </summary>
        public override void Initialize()
        {
            string aCompany;
            var aCostingYear = default(CostingYear);
            string aCostingYearOid = null;
            aCompany = null;
            aCostingYear = null;
            aCostingYearOid = null;
            aCompany = null;
            aCostingYear = null;
            // Column 4 is hidden every time, whatever the company settings are.
            mFrame.Grid.HideColumn(4);
            // Any failure reading the company or its current costing year is shown to the user,
            // and initialization stops before the grid or filters are changed.
            try
            {
                aCompany = mController.GetCurrentCompany().ObjectID;
                aCostingYear = CostingYear.GetCurrentCostingYear(aCompany);
            }
            catch (BaseWrapper.VException aException)
            {
                mController.ShowException(aException);
                return;
            }
            aCostingYearOid = aCostingYear.ObjectID;
            // Columns 7 and 8 appear only when direct costing is enabled for the current company
            // and costing year.
            var aHideColumn = ! VCostingHelper.CostingHelper.IsDirectCostingEnabled(aCompany, aCostingYearOid);
            if (aHideColumn)
            {
                mFrame.Grid.HideColumn(7);
                mFrame.Grid.HideColumn(8);
            }
            else
            {
                mFrame.Grid.UnHideColumn(7);
                mFrame.Grid.UnHideColumn(8);
            }
            // mStateChanged is set by NextState. On returning from the detail state the filters
            // are kept and not reset to the defaults. It is cleared here, so a later company
            // change rebuilds the filter lists again.
            if (!mStateChanged)
            {
                CompanySelectionChanged(0);
                // The area type combo starts on the index of the enum's default value, and the
                // state filter starts on index 1, not on the 0 that ClearFilter uses.
                mFrame.CostAreaVComboBox.SelectedIndex
                    = mAreaTypes.GetIndex(default(CostingAreaTypeEnum));
                mFrame.StateVComboBox.SelectedIndex = 1;
            }
            mStateChanged = false;
            // On the first call the session list is created empty; on later calls FillData reloads
            // it with the current filter.
            if (mBos == null)
            {
                mBos = new List<CostUnitAllocationSession>();
            }
            else
            {
                FillData();
            }
            // With no valid selection, mPos is reset to -1 and the document controller gets an
            // empty business object, so no stale session stays bound.
            if (!IsValid())
            {
                mPos = -1;
                mDocumentController.SetBoInterface(new EmptyBoInterface());
            }
            else
            {
                mDocumentController.SetBoInterface(GetSelected());
            }
        }

        /// <summary>
        /// After the base work, a remote controlled open finds the requested row by code and list
        /// code and moves straight to the detail state.
        /// </summary>
        public override void Finished()
        {
            int aRow;
            CostUnitAllocationSessionData aBo = null;
            base.Finished();
            if (mIsRemoteControl)
            {
                // The flag is cleared while searching and set again before NextState, so the next
                // state still sees a remote controlled call.
                mIsRemoteControl = false;
                if (mBos.Count != 0)
                {
                    aRow = 0;
                    // Linear search; the loop stops at the first matching row, and if none matches
                    // the current grid selection stays unchanged.
                    while (aRow < mBos.Count)
                    {
                        aBo = mBos[aRow].CostUnitAllocationSessionDataObject;
                        if (aBo.Code == mName && aBo.ListCode == mVariant)
                        {
                            mGrid.SelectRow(aRow);
                            break;
                        }
                        else
                            ++aRow;
                    }
                    mIsRemoteControl = true;
                    NextState(StateNavigation.NEXT_STATE);
                }
            }
        }

        /// <summary>
        /// Sets the cell format from col - 5, so grid column 5 is the code, columns 6 to 8 are
        /// amounts, and column 12 is a date and time; for example col 7 gives case 2, a NUMBER with
        /// mCurrencyDecPlaces decimals.
        /// </summary>
        public override void GridGetFormat(int col, int row, ref VFormatType Format, ref int DecimalPlaces)
        {
            switch (col - 5)
            {
                case 0:
                    // code
                    Format = VFormatType.STRING;
                    break;
                case 1:
                case 2:
                case 3:
                    // Debet
                    // Credit
                    // Diff
                    Format = VFormatType.NUMBER;
                    DecimalPlaces = mCurrencyDecPlaces;
                    break;
                // Columns 9 to 11, and any column outside 5 to 12, keep the format and decimal
                // places passed in by the caller.
                case 4:
                    break;
                case 5:
                    break;
                case 6:
                    break;
                case 7:
                    Format = VFormatType.DATETIME;
                    break;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool GridIsCellEditable(int col, int row)
        {
            // Every cell of this list is read only.
            return false;
        }

        /// <summary>
        /// Rebuilds all filter choices for the newly selected company, unless the state is
        /// returning from the detail state.
        /// </summary>
        public override void CompanySelectionChanged(int iIndex)
        {
            int aYearIndex;
            List<CostUnitAllocationList> aVariantList;
            CompanyShort aCompanyShort = null;
            string aCompanyOid = null;
            CostingYear aSelectedYear = null;
            BaseWrapper.VException aVException = null;
            aVariantList = null;
            aCompanyShort = mDocumentController.GetCurrentCompany();
            // Nothing is rebuilt when the state helper rejects the company; otherwise the helper
            // stores it first.
            if (mStateHelper.CheckCompany(aCompanyShort))
            {
                mStateHelper.SetCompanyShort(aCompanyShort);
                if (!mStateChanged)
                {
                    // The old year lists are dropped before the new ones are built from the
                    // current company.
                    mFromYears = null;
                    mToYears = null;
                    aCompanyOid = "";
                    aSelectedYear = null;
                    try
                    {
                        aCompanyOid = mController.GetCurrentCompany().ObjectID;
                        aSelectedYear = CostingYear.GetCurrentCostingYear(aCompanyOid);
                    }
                    catch (BaseWrapper.VException aException)
                    {
                        aVException = aException;
                        mController.ShowException(aVException);
                        return;
                    }

                    mFromYears = new CostingYearStringList(mController.GetCurrentCompany());
                    mToYears = new CostingYearStringList(mController.GetCurrentCompany());
                    mFrame.YearFromVComboBox.VItems = mFromYears;
                    mFrame.YearToVComboBox.VItems = mToYears;
                    // Both year combos start on the company's current costing year; if that year
                    // is not in the list, index 0 is used instead.
                    aYearIndex = mFromYears.GetIndex(aSelectedYear);
                    if (aYearIndex == -1)
                        aYearIndex = 0;
                    mFrame.YearFromVComboBox.SelectedIndex = aYearIndex;
                    mFrame.YearToVComboBox.SelectedIndex = aYearIndex;
                    // The From periods are filled before the To periods so both period combos
                    // match the selected years.
                    FillFromPeriodsComboBox();
                    FillToPeriodsComboBox();
                    // Plan variants are loaded for the current costing year, and the standard one
                    // is selected only if the area type is Plan.
                    mPlanVariants = new PlanVariantStringList(mController.GetCurrentCompany(), aSelectedYear);
                    mFrame.PlanVariantVComboBox.VItems = mPlanVariants;
                    SetStdPlanVariant();
                    aVariantList = CostUnitAllocationList.GetCUAllocationLists(mController.GetCurrentCompany()
                        .ObjectID);
                    mFrame.VariantFromVComboBox.Clear();
                    mFrame.VariantToVComboBox.Clear();
                    // Each variant combo gets a first " | " entry, then one "Code|Description"
                    // entry per allocation list.
                    mFrame.VariantFromVComboBox.Items.Add(" | ");
                    mFrame.VariantToVComboBox.Items.Add(" | ");
                    for (var aIndex = 0; aIndex < aVariantList.Count; ++aIndex)
                    {
                        mFrame.VariantFromVComboBox.Items.Add(aVariantList[aIndex].Code + "|" +
                                                              aVariantList[aIndex].Description);
                        mFrame.VariantToVComboBox.Items.Add(aVariantList[aIndex].Code + "|" +
                                                            aVariantList[aIndex].Description);
                    }
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]


        public override bool IsCompanySelectable()
        {
            return true;
        }

        public override void Create()
        {
            mCopiesFromNewBo = false;
            base.Create();
            mDocumentController.SetState(GetState(StateNavigation.NEXT_STATE));
        }

        /// <summary>
        /// Loads the periods of the selected From year and selects the first period.
        /// </summary>
        public void FillFromPeriodsComboBox()
        {
            BaseWrapper.VException aVException = null;
            CostingYear aYear = null;
            aVException = null;
            mFromPeriodStringList = null;
            int aYearIndex = mFrame.YearFromVComboBox.SelectedIndex;
            // GetObject takes the index by ref; the selected combo index picks the year.
            aYear = mFromYears.GetObject(ref aYearIndex);
            try
            {
                // The period list comes from the per-year cache, so choosing the same year again
                // does not build a new list.
                mFromPeriodStringList = GetCostingYearPeriods(aYear);
            }
            catch (BaseWrapper.VException aException)
            {
                aVException = aException;
                mController.ShowException(aVException);
                return;
            }

            mFrame.PeriodeFromVComboBox.VItems = mFromPeriodStringList;
            mFrame.PeriodeFromVComboBox.SelectedIndex = 0;
            // If the To year now lies before the From year, the To year is moved up to the From
            // year and its periods are reloaded; for example, From index 3 with To index 1 sets To
            // to 3.
            if (mFrame.YearToVComboBox.SelectedIndex < mFrame.YearFromVComboBox.SelectedIndex)
            {
                mFrame.YearToVComboBox.SelectedIndex = mFrame.YearFromVComboBox.SelectedIndex;
                FillToPeriodsComboBox();
            }
        }

        /// <summary>
        /// Loads the periods of the selected To year and selects the last period, so the range
        /// covers the whole year by default.
        /// </summary>
        public void FillToPeriodsComboBox()
        {
            BaseWrapper.VException aVException = null;
            CostingYear aYear = null;
            aVException = null;
            // The To year is first clamped so it is never before the From year.
            if ( mFrame.YearToVComboBox.SelectedIndex
                < mFrame.YearFromVComboBox.SelectedIndex )
            {
                mFrame.YearToVComboBox.SelectedIndex = mFrame.YearFromVComboBox.SelectedIndex;
            }
            mToPeriodStringList = null;
            int aYearIndex = mFrame.YearToVComboBox.SelectedIndex;
            aYear = mToYears.GetObject( ref aYearIndex );
            try
            {
                mToPeriodStringList = GetCostingYearPeriods( aYear );
            }
            catch ( BaseWrapper.VException aException )
            {
                aVException = aException;
                mController.ShowException( aVException );
                return;
            }
            mFrame.PeriodeToVComboBox.VItems = mToPeriodStringList;
            // Selecting Items.Count - 1 picks the last period; on an empty list this is -1, no
            // selection.
            mFrame.PeriodeToVComboBox.SelectedIndex = mFrame.PeriodeToVComboBox.Items.Count - 1;
        }

        /// <summary>
        /// The plan variant combo is enabled only when the selected area type is Plan; for other
        /// area types its selection is cleared to -1.
        /// </summary>
        public void SetStdPlanVariant()
        {
            PlanVariant aVariant = null;
            // With no area type selected, the plan variant combo is disabled and its selection is
            // left as it is.
            if ( mFrame.CostAreaVComboBox.SelectedIndex < 0 )
            {
                mFrame.PlanVariantVComboBox.Enabled = false;
            }
            else
            {
                mFrame.PlanVariantVComboBox.Enabled = mAreaTypes.GetEnum(mFrame.CostAreaVComboBox.SelectedIndex) == CostingAreaTypeEnum.Plan;
                if ( !mFrame.PlanVariantVComboBox.Enabled )
                {
                    mFrame.PlanVariantVComboBox.SelectedIndex = -1;
                }
                else
                {
                    if ( mPlanVariants != null && mPlanVariants.Count != 0 )
                    {
                        // The standard plan variant from the costing setup is selected when plan
                        // variants are loaded.
                        aVariant = CostingSetup.GetPlanVariantStandard( mController.GetCurrentCompany().ObjectID );
                        mFrame.PlanVariantVComboBox.SelectedIndex = mPlanVariants.GetIndex( aVariant );
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the period range in order: if the To period index is below the From index it is
        /// raised to match, for example From 4 and To 2 give To 4.
        /// </summary>
        public void SyncPeriods()
        {
            if ( mFrame.PeriodeToVComboBox.SelectedIndex
                < mFrame.PeriodeFromVComboBox.SelectedIndex )
            {
                mFrame.PeriodeToVComboBox.SelectedIndex = mFrame.PeriodeFromVComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Marks that the state is left for another one, so Initialize keeps the current filters on
        /// return.
        /// </summary>
        public  override void NextState(int iStateId)
        {
            mStateChanged = true;
            base.NextState(iStateId);
        }

        /// <summary>
        /// Opens the copy dialog filled with the values of the selected session; with an empty list
        /// it creates a new session instead and shows the dialog after that session is saved.
        /// </summary>
        public  void CreateSessionParamsDlg()
        {
            CostUnitAllocationSessionData aBo = null;
            string aOidPlanVariant;
            CostingYearPeriodStringList aPeriods;
            string aSelected = null;
            string aOidCostingYear = null;
            List<CostUnitAllocationList> aVariantList;
            CostingYear aYear = null;
            aPeriods = null;
            aVariantList = null;
            aOidPlanVariant = null;
            if (!IsValid() && mBos != null && mBos.Count != 0)
                return;
            mCopiesFromNewBo = false;
            if (mBos == null || mBos.Count == 0)
            {
                // Create clears mCopiesFromNewBo, so the flag is set after it returns; SaveImpl
                // then opens this dialog again after the commit.
                Create();
                mCopiesFromNewBo = true;
                return;
            }
            mCUASCopyDialog = new TVCUASCopyDialog();
            aBo = GetSelected().CostUnitAllocationSessionDataObject;
            mCUASCopyDialog.SetCompany(mController.GetCurrentCompany());
            aOidCostingYear = aBo.OidCostingYear;
            mCUASCopyDialog.SetCostingYears(mFromYears, aOidCostingYear);
            // The periods of the session's costing year come from the cache, and the session's
            // PeriodFrom picks the preselected period; if it is not found, an empty ObjectID is
            // passed.
            aYear = CostingYear.GetCostingYear(aOidCostingYear);
            aPeriods = GetCostingYearPeriods(aYear);
            aSelected = string.Empty;
            var aPeriodIndex = aPeriods.GetIndexOfPeriod(aBo.PeriodFrom);
            if (aPeriodIndex >= 0)
                aSelected = aPeriods.GetObject(ref aPeriodIndex).ObjectID;
            // The dialog's year change handler is called directly, with this state as sender and
            // no event arguments, before SetPeriods picks the period.
            mCUASCopyDialog.YearVComboBoxChange(this, null);
            mCUASCopyDialog.SetPeriods(aSelected);
            aVariantList = CostUnitAllocationList.GetCUAllocationLists(mController.GetCurrentCompany().ObjectID);
            mCUASCopyDialog.SetVariantLadder(aVariantList,
                GetSelected().CostUnitAllocationSessionDataObject.ListCode);
            // For a plan session the display text joins the area type name and the plan variant
            // code; other area types show only the area type name and pass an empty variant code.
            if (aBo.CostingAreaType == CostingAreaTypeEnum.Plan)
            {
                aOidPlanVariant = aBo.OidPlanVariant;
                if (aOidPlanVariant != "")
                {
                    mCUASCopyDialog.SetDisplay(mAreaTypes.GetString(aBo.CostingAreaType) + " - " +
                                               PlanVariant.GetPlanVariant(aOidPlanVariant).Code);
                }

                mCUASCopyDialog.SetIndex((int) aBo.CostingAreaType, PlanVariant.GetPlanVariant(aOidPlanVariant).Code);
            }
            else
            {
                mCUASCopyDialog.SetDisplay(mAreaTypes.GetString(aBo.CostingAreaType));
                mCUASCopyDialog.SetIndex((int) aBo.CostingAreaType, "");
            }

            // The booking check box starts from whether the selected session is already allocated.
            mCUASCopyDialog.IsBooking_VCheckBox.Checked = GetSelected().Allocated;
            mCUASCopyDialog.SetCopyDelegate(CopySelection);
            // Shown modally; the copy work runs through the CopySelection delegate set above.
            mCUASCopyDialog.ShowDialog();
        }

        /// <summary>
        /// Commits the selected session; when it was created by CreateSessionParamsDlg on an empty
        /// list, the copy dialog then opens for it.
        /// </summary>
        public override void SaveImpl()
        {
            if (mCopiesFromNewBo)
            {
                // The flag is cleared before the dialog call so a later save commits normally.
                mCopiesFromNewBo = false;
                GetSelected().Commit();
                CreateSessionParamsDlg();
            }
            else
            {
                GetSelected().Commit();
            }
        }

        /// <summary>
        /// For a new session that still waits for its create callback, runs that callback through
        /// the print helper instead of a plain commit.
        /// </summary>
        public void SaveImplNew()
        {
            if (GetSelected().CreateCallback && GetSelected().IsNew())
            {
                GetSelected().CreateCallback = false;
                // Value 0 makes GetPrintCallback return the create callback for the selected
                // session.
                mNoCallbackRunning = 0;
                base.GetPrintHelper().Print();
            }
            else
            {
                GetSelected().Commit();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsRepeatable()
        {
            var aRC = false;
            if (IsValid())
            {
                if (mPos > -1)
                {
                    if (GetSelected().State == CostUnitAllocationStateEnum.Open ||
                        GetSelected().State == CostUnitAllocationStateEnum.Committed)
                        aRC = true;
                    else aRC = false;
                }
                else aRC = false;
            }
            else aRC = false;
            return aRC;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsCloseable()
        {
            var aRC = false;
            if (IsValid())
            {
                if (GetSelected().State == CostUnitAllocationStateEnum.Committed)
                    aRC = true;
                else aRC = false;
            }
            else aRC = false;
            return aRC;
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsNewCopyable()
        {
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsExecutable()
        {
            var aRC = false;
            if ((mBos.Count == 0) || (mPos < 0))
                aRC = false;
            else aRC = !GetSelected().Allocated;
            return aRC;
        }

        /// <summary>
        /// After confirmation, deletes each selected saved session's result and saves it again;
        /// sessions that were allocated are reopened, executed again and reloaded.
        /// </summary>
        public void RepeatActionState()
        {
            int aRow, aPos;
            CostUnitAllocationSession aSession = null;
            VWaitCursor aWaitCursor = null;
            aSession = null;
            BaseWrapper.VException aVException = null;
            CostUnitAllocationSessionData aBo = null;
            aVException = null;
            if (TVMessageDialog.MessageDlg(mMsg.Strings[2], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) ==
                DialogResult.No)
            {
                return;
            }

            using (aWaitCursor = new VWaitCursor())
            {
                // Selected rows are given in view order and mapped to data indexes; rows outside
                // mBos are skipped.
                for (aRow = 0; aRow < mGrid.SelectedRows.Count; ++aRow) // for all items
                {
                    aPos = mGrid.ViewToDataRowIndex(mGrid.SelectedRows[aRow].Index);
                    if (aPos >= 0 && aPos < mBos.Count)
                    {
                        mPos = aPos;
                        // New, unsaved sessions are skipped.
                        if (!GetSelected().IsNew())
                        {
                            // Datensatz gewaehlt
                            bool aAskSave, aAskDelete;
                            aAskSave = IsAskSave();
                            aAskDelete = IsAskDelete();
                            // The save and delete prompts are switched off so the delete and save
                            // below run without asking for each row.
                            SetAskDelete(false);
                            SetAskSave(false);
                            try
                            {
                                aSession = GetSelected();
                                // The data object is kept before ClearBo and put back after the
                                // reset, so the session is saved again with its own parameters.
                                aBo = aSession.CostUnitAllocationSessionDataObject;
                                if (aSession.Allocated)
                                {
                                    aSession.Delete();
                                    aSession.ClearBo();
                                    aSession.Allocated = false;
                                    // The allocated session is reset to Open and not allocated,
                                    // saved, then executed again.
                                    aSession.State = CostUnitAllocationStateEnum.Open;
                                    aSession.CreateCallback = false;
                                    aSession.CostUnitAllocationSessionDataObject = aBo;
                                    SetChanged(true);
                                    DoSave();
                                    aSession.Execute();
                                    FillData();
                                }
                                else
                                {
                                    aSession.Delete();
                                    aSession.ClearBo();
                                    aSession.CreateCallback = false;
                                    SetChanged(true);
                                    DoSave();
                                    FillData();
                                }
                            }
                            catch (BaseWrapper.VException aException)
                            {
                                aVException = aException;
                                mDocumentController.ShowException(aVException);
                            }

                            SetAskDelete(aAskDelete);
                            SetAskSave(aAskSave);
                        }
                    }
                }

                // After all rows the actions are updated and the list is reloaded to show the new
                // states.
                mDocumentController.UpdateActions();
                Reload();
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsReloadable()
        {
            return true;
        }

        /// <summary>
        /// After confirmation, sets every selected Committed session to Closed and saves it.
        /// </summary>
        public void CloseActionState()
        {
            int aRow;
            VWaitCursor aWaitCursor = null;
            BaseWrapper.VException aVException = null;
            aVException = null;
            if (TVMessageDialog.MessageDlg(mMsg.Strings[3], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) ==
                DialogResult.No)
            {
                return;
            }

            using (aWaitCursor = new VWaitCursor())
            {
                try
                {
                    // For each grid row the data index becomes mPos, so IsCloseable and
                    // GetSelected work on that row.
                    for (aRow = 0; aRow < mBos.Count; ++aRow) // for all items
                    {
                        mPos = mFrame.Grid.CellToDataRowIndex(aRow);
                        if (mFrame.Grid.IsSelected(0, aRow) && IsCloseable())
                        {
                            GetSelected().State = CostUnitAllocationStateEnum.Closed;
                            SetChanged(true);
                            // The create callback is turned off so Save only stores the new state.
                            GetSelected().CreateCallback = false;
                            Save();
                        }
                    }
                }
                catch (BaseWrapper.VException aException)
                {
                    aVException = aException;
                    mDocumentController.ShowException(aVException);
                }
            }
        }

        /// <summary>
        /// After confirmation, deletes all selected sessions with a progress bar, shows a message
        /// if the helper reports failure, and always reloads the list.
        /// </summary>
        public override void Delete()
        {
            if (TVMessageDialog.MessageDlg(mMsg.Strings[4], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) ==
                DialogResult.No)
            {
                return;
            }

            if (!NewCostingGenericHelper.DeleteSelectedWithProgressBar<CostUnitAllocationSession,
                CostUnitAllocationSessionListState>(GetSelectedBos(), this))
            {
                TVMessageDialog.MessageDlg(mMsg.Strings[7], MessageBoxIcon.Exclamation, MessageBoxButtons.OK, 0);
            }

            Reload();
        }

        /// <summary>
        /// After confirmation, executes the allocation of every selected row, then reloads the
        /// list.
        /// </summary>
        public void Booking()
        {
            int aRow;
            VWaitCursor aWaitCursor = null;
            BaseWrapper.VException aVException = null;
            aVException = null;
            if (TVMessageDialog.MessageDlg(mMsg.Strings[6], MessageBoxIcon.Question, MessageBoxButtons.YesNo, 0) ==
                DialogResult.No)
            {
                return;
            }

            using (aWaitCursor = new VWaitCursor())
            {
                try
                {
                    for (aRow = 0; aRow < mBos.Count; ++aRow) // for all items
                    {
                        if (mFrame.Grid.IsSelected(0, aRow))
                        {
                            mPos = mFrame.Grid.CellToDataRowIndex(aRow);
                            GetSelected().Execute();
                        }
                    }
                }
                catch (BaseWrapper.VException aException)
                {
                    aVException = aException;
                    mDocumentController.ShowException(aVException);
                }

                Reload();
            }
        }

        /// <summary>
        /// Resets all filters to their defaults: current costing year, its full period range, first
        /// area type and state entries, empty name range and empty variants.
        /// </summary>
        public void ClearFilter()
        {
            List<CostUnitAllocationList> aVariantList;
            int aYearIndex;
            string aCompany = null;
            CostingYear aSelectedYear = null;
            BaseWrapper.VException aVException = null;
            aVariantList = null;
            aCompany = null;
            aSelectedYear = null;
            try
            {
                // If the current company or costing year cannot be read, the error is shown and no
                // filter is changed.
                aCompany = mController.GetCurrentCompany().ObjectID;
                aSelectedYear = CostingYear.GetCurrentCostingYear(aCompany);
            }
            catch (BaseWrapper.VException aException)
            {
                aVException = aException;
                mController.ShowException(aVException);
                return;
            }

            mFromYears = new CostingYearStringList(mController.GetCurrentCompany());
            mToYears = new CostingYearStringList(mController.GetCurrentCompany());
            mFrame.YearFromVComboBox.VItems = mFromYears;
            mFrame.YearToVComboBox.VItems = mToYears;
            // As in CompanySelectionChanged, a current year missing from the list falls back to
            // index 0.
            aYearIndex = mFromYears.GetIndex(aSelectedYear);
            if (aYearIndex == -1)
                aYearIndex = 0;
            mFrame.YearFromVComboBox.SelectedIndex = aYearIndex;
            mFrame.YearToVComboBox.SelectedIndex = aYearIndex;
            FillFromPeriodsComboBox();
            FillToPeriodsComboBox();
            mFrame.PeriodeFromVComboBox.SelectedIndex = 0;
            // Index 0 is the first area type entry, and SetStdPlanVariant then sets the plan
            // variant combo for it.
            mFrame.CostAreaVComboBox.SelectedIndex = 0;
            SetStdPlanVariant();
            mFrame.NameFromVEdit.Clear();
            mFrame.NameToVEdit.Clear();
            aVariantList = CostUnitAllocationList.GetCUAllocationLists(mController.GetCurrentCompany().ObjectID);
            mFrame.VariantFromVComboBox.Clear();
            mFrame.VariantToVComboBox.Clear();
            mFrame.VariantFromVComboBox.Items.Add(" | ");
            mFrame.VariantToVComboBox.Items.Add(" | ");
            for (var aIndex = 0; aIndex < aVariantList.Count; ++aIndex)
            {
                mFrame.VariantFromVComboBox.Items.Add(aVariantList[aIndex].Code + "|" + aVariantList[aIndex].Description);
                mFrame.VariantToVComboBox.Items.Add(aVariantList[aIndex].Code + "|" + aVariantList[aIndex].Description);
            }

            mFrame.StateVComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the list query from the filter controls; periods become date strings and empty
        /// choices leave a criterion unset.
        /// </summary>
        public CostUnitAllocationFilter GetFilter()
        {
            CostUnitAllocationFilter aRC = null;
            string aVariant;
            CostingPeriod aPeriod;
            CostingYear aYear = null;
            aPeriod = null;
            CostingAreaTypeEnum aAreaTypeEnum;
            VDate aDate;
            PlanVariant aVariantObject = null;
            int aIndex;
            aVariant = null;
            aRC = new CostUnitAllocationFilter();
            aRC.OidCompany = mController.GetCurrentCompany().ObjectID;
            aIndex = mFrame.YearFromVComboBox.SelectedIndex;
            aYear = mFromYears.GetObject(ref aIndex);
            aRC.OidCostingYearFrom = aYear.ObjectID;
            aIndex = mFrame.YearToVComboBox.SelectedIndex;
            aYear = mToYears.GetObject(ref aIndex);
            aRC.OidCostingYearTo = aYear.ObjectID;
            aIndex = mFrame.PeriodeFromVComboBox.SelectedIndex;
            // The range starts at the start date of the From period and ends at the end date of
            // the To period, so whole periods are included.
            aPeriod = mFromPeriodStringList.GetObject(ref aIndex);
            using (aDate = new VDate(aPeriod.StartDate))
                aRC.PeriodFrom = aDate.ToString();
            aIndex = mFrame.PeriodeToVComboBox.SelectedIndex;
            aPeriod = new CostingPeriod(mToPeriodStringList.GetObject(ref aIndex));
            using (aDate = new VDate(aPeriod.EndDate))
                aRC.PeriodTo = aDate.ToString();
            // The area type is cleared first and set only when a specific type other than All is
            // chosen, so All leaves the area type unset.
            aRC.ClearAreaType();
            aAreaTypeEnum = mAreaTypes.GetEnum(mFrame.CostAreaVComboBox.SelectedIndex);
            if (aAreaTypeEnum != CostingAreaTypeEnum.All)
                aRC.AreaType = aAreaTypeEnum;
            // The plan variant stays empty unless the area type is Plan and a plan variant is
            // selected.
            aRC.OidPlanVariant = "";
            if (aAreaTypeEnum == CostingAreaTypeEnum.Plan && mFrame.PlanVariantVComboBox.SelectedIndex > -1)
            {
                aIndex = mFrame.PlanVariantVComboBox.SelectedIndex;
                aVariantObject = mPlanVariants.GetObject(ref aIndex);
                aRC.OidPlanVariant = aVariantObject.ObjectID;
            }

            aRC.CodeFrom = mFrame.NameFromVEdit.Text;
            aRC.CodeTo = mFrame.NameToVEdit.Text;
            aVariant = mFrame.VariantFromVComboBox.Text;
            // The list code range is read from field 1 of each variant combo's text, split at the
            // "|" used when the combos were filled.
            aRC.CodeListFrom = mFrame.VariantFromVComboBox.GetField(aVariant, 1);
            aVariant = mFrame.VariantToVComboBox.Text;
            aRC.CodeListTo = mFrame.VariantToVComboBox.GetField(aVariant, 1);
            aRC.State = mStateStringList.GetEnum(mFrame.StateVComboBox.SelectedIndex);
            return aRC;
        }
        /// <summary>
        /// Get the callback object for the running operation
        /// </summary>
        /// <returns>Instance of an object implementing the VPrintCallback interface</returns>
        public override VPrintCallback GetPrintCallback()
        {
            // Any other value of mNoCallbackRunning gives null.
            VPrintCallback aRC = null;
            aRC = null;
            switch (mNoCallbackRunning)
            {
                case 0:
                    aRC = CostUnitAllocationSession.GetCreateCostUnitAllocationSessionViaCallback(GetSelected());
                    break;
                case 1:
                    aRC = CostUnitAllocationSession.ExecuteCostUnitAllocationViaCallback(GetSelected());
                    break;
                case 2:
                    aRC = CostUnitAllocationSession.DeleteCostUnitAllocationViaCallback(GetSelected());
                    break;
            }

            return aRC;
        }

        /// <summary>
        /// Fills the area type and state combos again with their translated strings and keeps the
        /// selected index, so a language change does not lose the filter.
        /// </summary>
        public override void TranslationStarted()
        {
            int aSelection = mFrame.CostAreaVComboBox.SelectedIndex;
            mFrame.CostAreaVComboBox.Items.Clear();
            mFrame.CostAreaVComboBox.Items.AddRange(mAreaTypes.Strings.ToArray());
            mFrame.CostAreaVComboBox.SelectedIndex = aSelection;
            aSelection = mFrame.StateVComboBox.SelectedIndex;
            mFrame.StateVComboBox.Items.Clear();
            mFrame.StateVComboBox.Items.AddRange(mStateStringList.Strings.ToArray());
            mFrame.StateVComboBox.SelectedIndex = aSelection;
        }

        /// <summary>
        /// Reads the base currency decimal places from the costing setup of the current company and
        /// current costing year.
        /// </summary>
        private void SetupDecimalPlaces(string iCostingYearOid)
        {
            string aCompanyOid = null;
            CostingSetup aSetup;
            BaseWrapper.VException aVException = null;
            aSetup = null;
            aCompanyOid = null;
            try
            {
                aCompanyOid = mController.GetCurrentCompany().ObjectID;
                // The costing year passed in is replaced by the company's current costing year
                // before the setup is read.
                iCostingYearOid = CostingYear.GetCurrentCostingYear(aCompanyOid).ObjectID;
            }
            catch (BaseWrapper.VException aException)
            {
                aVException = aException;
                mController.ShowException(aVException);
                return;
            }

            aSetup = CostingSetup.GetCostingSetup(aCompanyOid, iCostingYearOid);
            mCurrencyDecPlaces = -aSetup.BaseCurrency.DecimalPlaces;
        }

        /// <summary>
        /// Returns the cached period list for the year, building it on first use; the From and To
        /// combos share one instance when the same year is chosen.
        /// </summary>
        private CostingYearPeriodStringList GetCostingYearPeriods(CostingYear iYear)
        {
            if (!mCostingYearPeriodList.ContainsKey((iYear).ObjectID))
                mCostingYearPeriodList.Add((iYear).ObjectID,
                    new CostingYearPeriodStringList(iYear, false, true));
            return mCostingYearPeriodList[(iYear).ObjectID];
        }

        /// <summary>
        /// With disposing true, eh releases the owned objects, and the finally block makes sure
        /// base.Dispose(true) runs even if eh throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool iDisposing)
        {
            if (iDisposing)
            {
                try
                {
                    this.eh();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Without disposing, only the base class cleanup runs and the owned objects are
                // left alone.
                base.Dispose(false);
            }
        }
    }
}
