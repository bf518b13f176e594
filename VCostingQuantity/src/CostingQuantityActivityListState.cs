/*
 * Lists the activity bookings for the distribution key of the costing quantity selected in the
 * data source, shows them in a grid, and lets the user filter them by transaction dates, sending
 * and receiving cost centre and cost unit. Initialize names the analysis-code columns, may preset
 * the filter from values left in the parent detail state, and then lets the base class load.
 * GetBos turns the frame's filter fields into a CostActivityFilter with makeFilter, fetches the
 * activities and reads the decimal places that the quantity column is formatted with. The three
 * Select methods fill the cost centre and cost unit fields that makeFilter reads. The
 * property-name array in FillData sets the column positions that the grid event handlers switch
 * on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BaseWrapper;
using BasicCostingWrapper;
using CostingEditDialogs;
using CostingStringLists;
using FrameworkStringLists;
using FrameworkWrapper;
using MAStates;
using MACache;
using VarCom10;
using VCostingHelper;
using VFrameworkComponents;
using VWE.Framework.Base.Data;

using Activity = BasicCostingWrapper.Activity;

namespace VCostingQuantity
{
    public class CostingQuantityActivityListState : MADBListState<Activity, EmptyData>
    {
        public static string STATE_ID = "CostingQuantityActivityListState";

        /// <summary>
        /// Detail state this list was opened from: it supplies the shadow object used on save and
        /// the default dates, cost centre, cost unit and the flag read in Initialize.
        /// </summary>
        CostingQuantityDetailState mParent;

        AnalysisCodeCategoryHelper mCategoryHelper = null;

        private CostCentreBase mCostCentreFrom = null;
        private CostCentreBase mCostCentreTo = null;
        /// <summary>
        /// Filter selections made through the dialogs or taken from the parent; makeFilter uses
        /// each one only while its edit panel still has text.
        /// </summary>
        private CostUnitShort mCostUnit = null;

        private TVTinyCUForm mCUDialog = null;
        /// <summary>
        /// One cost centre dialog serves both the "from" and the "to" selection.
        /// </summary>
        private TVTinyCCForm mCCDialog = null;

        TVCostingQuantityActivityListFrame mFrame = null;
        CostingQuantityController mController = null;

        /// <summary>
        /// Set in GetBos from the quantity unit of the selected costing quantity and used to build
        /// the quantity column's number format.
        /// </summary>
        int mDecimalPlaces = 0;

        DataSource<CostingQuantity, EmptyData> mDataSource = null;
        AreaTypeStringList mAreaTypes = null;
        ActCostingTypeEnumStringList mActCostingTypes = null;
        /// <summary>
        /// Turns object IDs into display codes in FillFields.
        /// </summary>
        private readonly KoreCache mCache;

        public override TVTranslator GetTranslator()
        {
            return mFrame.ListTranslator;
        }

        /// <summary>
        /// Commits the selected activity against the distribution key of the parent's shadow
        /// costing quantity, then sets the controller's IsEdit flag.
        /// </summary>
        public override void SaveImpl()
        {
            CostingQuantity bo = null;
            bo = mParent.GetShadowBo();
            GetSelected().Commit(bo.DistributionKey.ObjectID);
            mController.IsEdit = true;
            return;
        }

        public override void FillData()
        {
            string[] PropertyNames = null;
            using (Guard initGuard = new Guard(mDocumentController))
            {
                PropertyNames = new string[] {
                    "TransactionDate", 
                    "DBCCFromCode",
                    "DBCCToCode",
                    "DBCUCode",
                    "Quantity",
                    "ReferenceNumber",

                    "DocumentDate",
                    "SequenceNumber",
                    "Description",
                    "IsForValuation",
                    "", //Area Type
                    "DBPlanCode",
                    "ManuallyEdited",
                    "IsEvaluated",
                    "", //TDActCostingType
                    "ImportApplication",
                    "OrderNumber",
                    "InternalOrder",
                    "Article",
                    "Resource",
                    "WorkStep",

                    "CostRateNumber",
                    "AlternateCostRate",
                    "Debitor",
                    "ManuallyEdited",
                    
                    "DBAC1",
                    "DBAC2",
                    "DBAC3",
                    "DBAC4",
                    "DBAC5",
                    "DBAC6",
                    "DBAC7",
                    "DBAC8",
                    "DBAC9",
                    "DBAC10"
                };
                // Grid columns follow this array's order, so the handlers' column numbers come
                // from it: 0 transaction date, 4 quantity, 6 document date, 10 and 14 have no
                // property and get their text in Grid_CellValueNeeded, and the analysis codes
                // DBAC1 to DBAC10 sit at 25 to 34.
                this.mGrid.SetDataSource(ref mBos, PropertyNames);

                // The header fields show the code and description of the costing quantity whose
                // activities are listed.
                mFrame.CodeEdit.Text = mDataSource.GetSelected().CostingQuantityShort.Code;
                mFrame.DescriptionEdit.Text = mDataSource.GetSelected().CostingQuantityShort.Description.GetString();
            }
        }

        public override void RetrieveData()
        {
            if (IsValid())
            {
                if (mChanged)
                {
                }
                else
                {
                }
            }
            return;
        }

        /// <summary>
        /// Sets nothing; the frame, controller, data source and parent stay null until the other
        /// constructor is used.
        /// </summary>
        public CostingQuantityActivityListState()
        {

        }

        /// <summary>The activities of the data source's quantity, opened from its detail state (the parent).</summary>
        public CostingQuantityActivityListState(TVCostingQuantityActivityListFrame frame, CostingQuantityController controller,
            DataSource<CostingQuantity, EmptyData> dataSource, CostingQuantityDetailState parent)
            : base(controller)
        {
            mFrame = frame;
            mController = controller;
            mDataSource = dataSource;
            mParent = parent;
            SetGrid(frame.Grid);
            mAreaTypes = new AreaTypeStringList();
            mActCostingTypes = new ActCostingTypeEnumStringList();
            mCache = new KoreCache();
            mCUDialog = new TVTinyCUForm();
            mCCDialog = new TVTinyCCForm();
        }

        /// <summary>Names the analysis code columns and loads the bookings of the quantity's current key.</summary>
        public override void Initialize()
        {
            FillHeaderAnalyseCodes();
            // Opened by a double-click on a period cell: that period and that row's cost centre (as receiver) or cost unit.
            if (mParent.mSetDefault)
            {
                // Clearing the flag makes the preset apply only once, so later loads keep whatever
                // filter the user enters.
                mParent.mSetDefault = false;
                // Empties every filter field first, so only the parent's dates and its one cost
                // centre or cost unit filter the list.
                ClearFilter();
                SetTransactionDate();
                if (!string.IsNullOrEmpty(mParent.mOidCC))
                {
                    mCostCentreTo = new CostCentreBase(CostCentreBase.GetCostCentreBase(mParent.mOidCC));
                    mFrame.CCToEditPanel.Text = mCostCentreTo.Code;
                }
                if (!string.IsNullOrEmpty(mParent.mOidCU))
                {
                    mCostUnit = new CostUnitShort(CostUnitShort.GetCostUnitShort(mParent.mOidCU));
                    mFrame.CUEditPanel.Text = mCostUnit.Code;
                }
            }
            SetLoaded(false);
            base.Initialize();
        }
        public override string GetId()
        {
            string ret = STATE_ID;

            return ret;
        }

        public override SortableBindingList<Activity> GetBos()
        {
            QuantityUnit qu;
            string code;
            VException e = null;
            code = null;
            qu = null;

            try
            {
                // A VException goes to the general handler, and the method still goes on to read
                // the decimal places and return SetmBos.
                this.DataFromServer = BasicCostingWrapper.Activity.GetActivitiesForDistributionKeyWithFilter(makeFilter());
            }
            catch (VException ex)
            {
                e = ex;
                GeneralExceptionHandler(e);
            }

            code = mDataSource.GetSelected().CostingQuantityShort.OidQuantityUnit;
            qu = QuantityUnit.GetQuantityUnit(code);
            // Math.Abs turns a negative setting into a positive count, so -2 and 2 both give the
            // format "N2" for the quantity column.
            mDecimalPlaces = Math.Abs(qu.DecimalPlaces);



            return SetmBos();


        }

        public override void UpdateActions()
        {
            this.mFrame.NewAction.Enabled = this.IsCreateable();
            this.mFrame.DeleteAction.Enabled = this.IsDeleteable();
            // The detail action is enabled exactly when navigating to the next state is allowed.
            this.mFrame.DetailAction.Enabled = this.IsStateEnabled(StateNavigation.NEXT_STATE);

        }

        public override bool IsCompanySelectable()
        {
            bool blRet = false;

            return blRet;
        }

        /// <summary>
        /// Resolves the booking's cost centre, cost unit and plan variant IDs to codes through the
        /// cache and stores them in the DB…Code properties bound to grid columns 1 to 3 and 11.
        /// </summary>
        public override void FillFields()
        {
            this.mBo.DBCCFromCode = mCache.GetCCCode(mBo.OidCostCentreFrom);
            this.mBo.DBCCToCode = mCache.GetCCCode(mBo.OidCostCentreTo);
            this.mBo.DBCUCode = mCache.GetCUCode(mBo.OidCostUnit);
            this.mBo.DBPlanCode = mCache.GetPlanCode(mBo.OidPlanVariant);
        }

        #region Event Handler

        /// <summary>
        /// Rows below zero are skipped. Columns 10 and 14 have empty property names, so their text
        /// comes from the area type and costing type string lists for that row's enum value.
        /// </summary>
        public void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            int col;
            string strSearchCode = null;
            if (e.RowIndex < 0)
            {
                return;
            }

            strSearchCode = "";
            col = e.ColumnIndex;
            switch (col)
            {
                case 10:
                    e.Value = mAreaTypes.GetString(mBos[e.RowIndex].AreaType);
                    break;

                case 14:
                    e.Value = mActCostingTypes.GetString(mBos[e.RowIndex].ActCostingType);
                    break;
            }
        }

        public void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int col;

            col = e.ColumnIndex;
            switch (col)
            {

                // Dates for which CostingHelper.OneOfDefines returns true are shown as empty
                // cells, and null values are left as they are.
                case 0: //TRANSACTION DATE
                    e.CellStyle.Format = "d";
                    if (e.Value == null)
                    {

                    }
                    else if (CostingHelper.OneOfDefines(MAStringHelper.ToDateTime(e.Value)))
                    {
                        e.Value = "";
                    }
                    break;


                case 4: //QUANTITY
                    // For example, with 3 decimal places the format is "N3", so 1234.5 shows as
                    // 1,234.500 under the current culture.
                    e.CellStyle.Format = "N" + mDecimalPlaces;
                    break;

                case 6: //DOCUMENTDATE
                    e.CellStyle.Format = "d";
                    if (e.Value == null)
                    {

                    }
                    else if (CostingHelper.OneOfDefines(MAStringHelper.ToDateTime(e.Value)))
                    {
                        e.Value = "";
                    }
                    break;
            }
        }

        /// <summary>
        /// A double-click anywhere on the grid moves to the next state, the same navigation the
        /// detail action is tied to.
        /// </summary>
        public void Grid_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NextState(StateNavigation.NEXT_STATE);
        }

        /// <summary>
        /// Handles only the two columns with no bound property, sorting by the enum properties
        /// behind them; any other column returns without doing anything.
        /// </summary>
        public void SortGrid(DataGridViewCellMouseEventArgs e)
        {
            string orderBy = null;
            ListSortDirection direction = default(ListSortDirection);
            orderBy = "";
            switch (e.ColumnIndex)
            {
                case 10:
                    orderBy = "AreaType";
                    break;

                case 14:
                    orderBy = "ActCostingType";
                    break;

                default:
                    return;
            }

            direction = ListSortDirection.Ascending;
            // The header glyph holds the current direction: Ascending switches to Descending, and
            // None or Descending switches to Ascending.
            if (this.mGrid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
            {
                this.mGrid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                direction = ListSortDirection.Descending;
            }
            else
            {
                this.mGrid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                direction = ListSortDirection.Ascending;
            }

            this.mBos.ApplySort(orderBy, direction);
        }

        /// <summary>
        /// Builds the server filter from the current distribution key, the two date fields and the
        /// selected cost centres and cost unit.
        /// </summary>
        public CostActivityFilter makeFilter()
        {
            CostActivityFilter ret = null;


            ret = new CostActivityFilter();

            ret.OidDistributionKey = mController.GetOidCurrentDistributionKey();
            // An empty date field gives DateTime.MinValue; ClearFilter empties their text, so
            // they need to be set again before the next load.
            ret.TransactionDateFrom = mFrame.TransactionFromDateField.GetDate();
            ret.TransactionDateTo = mFrame.TransactionToDateField.GetDate();



            // A selected object only counts while its panel has text; if the user empties the
            // panel, the filter gets an empty ID even though the field still holds the old
            // selection.
            if (!string.IsNullOrEmpty(mFrame.CCFromEditPanel.Text) && mCostCentreFrom != null)
            {
                ret.OidCostCentreFrom = mCostCentreFrom.ObjectID;
            }
            else
            {
                ret.OidCostCentreFrom = "";
            }

            if (!string.IsNullOrEmpty(mFrame.CCToEditPanel.Text) && mCostCentreTo != null)
            {
                ret.OidCostCentreTo = mCostCentreTo.ObjectID;
            }
            else
            {
                ret.OidCostCentreTo = "";
            }

            if (!string.IsNullOrEmpty(mFrame.CUEditPanel.Text) && mCostUnit != null)
            {
                ret.OidCostUnit = mCostUnit.ObjectID;
            }
            else
            {
                ret.OidCostUnit = "";
            }


            return ret;
        }

        /// <summary>
        /// Opens the cost unit dialog, preset with the panel text and the current company, and
        /// stores the chosen cost unit.
        /// </summary>
        public void SelectCostUnit([MarshalAs(UnmanagedType.U1)] bool showForced)
        {
            DialogResult dlgRes;
            VException e = null;

            // A panel the user has just emptied stays empty, and no dialog is shown.
            if (string.IsNullOrEmpty(mFrame.CUEditPanel.Text) && mFrame.CUEditPanel.IsChanged())
            {
                return;
            }
            // Without showForced, the dialog only opens when the panel text has changed.
            if (!showForced && (!mFrame.CUEditPanel.IsChanged()))
            {
                return;
            }

            mCUDialog.DefaultParameter(mFrame.CUEditPanel.Text, mController.GetCurrentCompany().ObjectID);

            // Starting at Cancel means an exception from ShowForm leaves the earlier selection and
            // panel text unchanged.
            dlgRes = DialogResult.Cancel;


            try
            {
                dlgRes = mCUDialog.ShowForm(showForced);
            }
            catch (VException ex)
            {
                e = ex;
                LoadExceptionHandler(e);
            }

            if (dlgRes == DialogResult.OK)
            {
                // The chosen cost unit replaces the field, and the panel text is set to its code.
                mCostUnit = new CostUnitShort(mCUDialog.GetSelectedCU());
                mFrame.CUEditPanel.Text = mCostUnit.Code;
            }
        }

        /// <summary>
        /// Opens the shared cost centre dialog for the receiving cost centre, following the same
        /// rules as SelectCostUnit, and then refreshes the document's actions.
        /// </summary>
        public void SelectCostCentreTo([MarshalAs(UnmanagedType.U1)] bool showForced)
        {
            DialogResult dlgRes = default(DialogResult);
            VException e = null;

            if (string.IsNullOrEmpty(this.mFrame.CCToEditPanel.Text) && this.mFrame.CCToEditPanel.IsChanged())
            {
                return;
            }
            if (!showForced && (!this.mFrame.CCToEditPanel.IsChanged()))
            {
                return;
            }

            mCCDialog.DefaultParameter(mFrame.CCToEditPanel.Text, mController.GetCurrentCompany().ObjectID);

            dlgRes = DialogResult.Cancel;


            try
            {
                dlgRes = mCCDialog.ShowForm(showForced);
            }
            catch (VException ex)
            {
                e = ex;
                LoadExceptionHandler(e);
            }

            if (dlgRes == DialogResult.OK)
            {
                mCostCentreTo = new CostCentreBase(mCCDialog.GetSelectedCC());
                mFrame.CCToEditPanel.Text = mCostCentreTo.Code;
            }

            mDocumentController.UpdateActions();
        }

        /// <summary>
        /// Same flow as SelectCostCentreTo, but it fills mCostCentreFrom and its panel.
        /// </summary>
        public void SelectCostCentreFrom([MarshalAs(UnmanagedType.U1)] bool showForced)
        {
            DialogResult dlgRes;
            VException e = null;

            if (string.IsNullOrEmpty(this.mFrame.CCFromEditPanel.Text) && this.mFrame.CCFromEditPanel.IsChanged())
            {
                return;
            }
            if (!showForced && (!this.mFrame.CCFromEditPanel.IsChanged()))
            {
                return;
            }

            mCCDialog.DefaultParameter(mFrame.CCFromEditPanel.Text, mController.GetCurrentCompany().ObjectID);

            dlgRes = DialogResult.Cancel;


            try
            {
                dlgRes = mCCDialog.ShowForm(showForced);
            }
            catch (VException ex)
            {
                e = ex;
                LoadExceptionHandler(e);
            }

            if (dlgRes == DialogResult.OK)
            {
                mCostCentreFrom = new CostCentreBase(mCCDialog.GetSelectedCC());
                mFrame.CCFromEditPanel.Text = mCostCentreFrom.Code;
            }

            mDocumentController.UpdateActions();
        }

        /// <summary>
        /// After this, makeFilter sends empty IDs for all three selections; the date fields also
        /// need to be set again before the next load.
        /// </summary>
        public void ClearFilter()
        {
            mFrame.TransactionFromDateField.Text = "";
            mFrame.TransactionToDateField.Text = "";
            mCostCentreTo = null;
            mCostCentreFrom = null;
            mCostUnit = null;
            mFrame.CCFromEditPanel.Text = "";
            mFrame.CCToEditPanel.Text = "";
            mFrame.CUEditPanel.Text = "";
        }

        /// <summary>
        /// Copies the parent's date range into the transaction date filter.
        /// </summary>
        public void SetTransactionDate()
        {
            mFrame.TransactionFromDateField.SetDate(new VDate(mParent.mDateFrom));
            mFrame.TransactionToDateField.SetDate(new VDate(mParent.mDateTo));
        }

        /// <summary>
        /// Gives columns 25 to 34 the default names "AC 1" to "AC 10", then replaces the first ones
        /// with the activity category's code names. For example, with 3 category names, columns 25
        /// to 27 take those names and 28 to 34 keep "AC 4" to "AC 10".
        /// </summary>
        public void FillHeaderAnalyseCodes()
        {
            int i;
            mCategoryHelper = new AnalysisCodeCategoryHelper(AnalysisCodeCategory.GetAnalysisCodeCategory(mDocumentController.GetCurrentCompany(), AnalysisCodeCategoryEnum.ACTIVITY));

            i = 0;
            while (i < 10)
            {
                mGrid.Columns[i + 25].HeaderText = "AC " + MAStringHelper.ToString(i + 1);
                i += 1;
            }
            i = 0;
            while (i < mCategoryHelper.Size())
            {
                mGrid.Columns[i + 25].HeaderText = mCategoryHelper.GetCodeName(i);
                i += 1;
            }
        }

        /// <summary>
        /// Detaches this state from the frame, then disposes the two string lists and any cost
        /// centre or cost unit still selected.
        /// </summary>
        void eh()
        {
            mFrame.SetState(null);
            if (mActCostingTypes != null) { mActCostingTypes.Dispose(); }
            if (mAreaTypes != null) { mAreaTypes.Dispose(); }
            if (mCostCentreFrom != null) { mCostCentreFrom.Dispose(); }
            if (mCostCentreTo != null) { mCostCentreTo.Dispose(); }
            if (mCostUnit != null) { mCostUnit.Dispose(); }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool drive)
        {

            // Releases owned objects only when called with true, and the finally block runs the
            // base Dispose even if that release throws.
            try
            {
                if (drive)
                {
                    eh();
                }
            }
            finally
            {
                base.Dispose(drive);
            }

        }
        #endregion
    }
}
